/*
 * Shows a battery indicator made of a background sprite and a left-pivoted bar whose sprite and
 * width follow the device battery level. Start builds both widgets, turns on battery monitoring
 * and schedules updateInfo to run 1 second later and then every 30 seconds. updateInfo reads the
 * level through UnityDeviceBridge and passes it to SetLevel. OnDestroy turns monitoring off again.
 */
using System;
using UnityEngine;


public class BatteryTips : MonoBehaviour
{

    private const int BatteryMaxLv = 6;
    UISlicedSprite pro;
    UISprite[] batteryLv = new UISprite[BatteryMaxLv];

    void Start()
    {
        gameObject.name = "BatteryTips";
        UISprite bg = UICreate.createUISprite(gameObject, "batteryBg", 0, 0);
        bg.name = "batteryBg";
        bg.transform.localPosition = new Vector3(0, 0, -10);

        pro = UICreate.createUISlicedSprite(gameObject, "batteryBg", MyUISettings.atlas2, 1.0F, 2.0F, -10, 1);
        // With a left pivot at x = -14, any change in width extends the bar to the right from a
        // fixed left edge.
        pro.pivot = UIWidget.Pivot.Left;
        pro.SetDimensions(1, 8);
        pro.transform.localPosition = new Vector3(-14, 0, -10);
        // InvokeRepeating looks the method up by its string name, so renaming updateInfo silently
        // stops all updates.
        InvokeRepeating("updateInfo", 1f, 30f);
        UnityDeviceBridge.Battery.IsMonitoringEnabled = true;
        
    }


    void SetLevel(float level)
    {
        // The level is read as a fraction: 0.3 gives battery1, 0.5 gives battery2 and 0.9 gives
        // battery3.
        int lv = level <= 0.3 ? 1 : level <= 0.7 ? 2 : 3;
        String show = String.Format("battery{0}", lv);
        pro.spriteName =show;
        // The width is truncated to an int, so 0.5 gives 12 and 1.0 gives 25. The height of 11
        // replaces the 8 set in Start.
        pro.SetDimensions((int)(25f * level), 11);
    }

    void OnDestroy()
    {
        UnityDeviceBridge.Battery.IsMonitoringEnabled = false;
    }

    /// <summary>
    /// Only the host object is built here. Its widgets appear when Unity later calls Start on the
    /// added component.
    /// </summary>
    public static BatteryTips create(GameObject parent, float x = 0, float y = 0, float z = 0)
    {
        GameObject gameObject = new GameObject();

        BatteryTips batteryTips = gameObject.AddComponent<BatteryTips>();
        gameObject.name = "BatteryTips";
        gameObject.transform.parent = parent.transform;
        gameObject.transform.localPosition = new Vector3(x, y, z);
        gameObject.transform.localScale = Vector3.one;

        batteryTips.gameObject.transform.localPosition = new Vector3(x, y, z);
        return batteryTips;
    }

    void updateInfo()
    {
       
        float level = 0f;
        UnityDeviceBridge.BatteryState state = UnityDeviceBridge.BatteryState.Unknown;
        UnityDeviceBridge.Battery.getLevelAndState(out level, out state);

        SetLevel(level);
    }
}
