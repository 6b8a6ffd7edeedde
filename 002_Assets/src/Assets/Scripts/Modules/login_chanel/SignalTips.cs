/*
 * Shows a network signal sprite whose name joins a connection-type prefix with a strength level: a
 * LAN connection at level 3 gives "wifi3". The prefix is read from
 * Application.internetReachability each time the name is built, in Start and in SetLevel. A change
 * of connection therefore shows only on the next SetLevel call.
 */
using UnityEngine;

/// <summary>
/// 信号强度的逻辑实现
/// </summary>
public class SignalTips : MonoBehaviour
{

    string[] signPrefix = new string[] { "nonet", "wifi", "shou" };
    UISprite signalLv;
    int level = 3;

    void Start()
    {
        int curSignIndex = curSignType;
        string spriteName = string.Format("{0}{1}", signPrefix[curSignIndex], level);
        signalLv = UICreate.createUISprite(gameObject, spriteName, 0, 0);
        signalLv.transform.localPosition = new Vector3(0, 0, -10);
    }

    /// <summary>
    /// Maps reachability to an index into signPrefix: LAN gives 1, carrier data gives 2, and
    /// anything else gives 0.
    /// </summary>
    private int curSignType
    {
        get
        {
            switch (Application.internetReachability)
            {
                case NetworkReachability.ReachableViaLocalAreaNetwork:
                    return 1;
                case NetworkReachability.ReachableViaCarrierDataNetwork:
                    return 2;
                case NetworkReachability.NotReachable:
                    return 0;
                default:
                    return 0;
            }
        }
    }

    void updateInfo()
    {
    }

    public void SetLevel(int level)
    {
        this.level = level;
        // Before Start has made the sprite, only the level is stored; Start then builds the sprite
        // with it.
        if (!signalLv)
            return;
        int curSignIndex = curSignType;
        string spriteName = string.Format("{0}{1}", signPrefix[curSignIndex], level);
        signalLv.spriteName = spriteName;
    }


    public static SignalTips create(GameObject parent, float x = 0, float y = 0, float z = 0)
    {
        GameObject obj = new GameObject();
        SignalTips st = obj.AddComponent<SignalTips>();
        obj.name = "SignalTips";
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = new Vector3(x, y, z);
        obj.transform.localScale = Vector3.one;

        st.gameObject.transform.localPosition = new Vector3(x, y, z);
        return st;
    }

}
