/*
 * Flies item icons toward a target on screen, in two ways. The static CreateFlyItem builds a
 * temporary object under the main UI with its own panel at depth 169 and a BeastItemIcon, moves it
 * with iTween along a three-point path, and destroys it after 4 seconds. An instance of the
 * component instead polls the static flyList queue every 0.2 s and spawns one PackImage, driven by
 * a PlayFlyItem panel, for the item at the head of the queue. AddFlyItem only appends to that
 * queue.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;





public class FlyItemBackPack : MonoBehaviour
{

    public float g = -2.8f;
    public Vector3 speed = new Vector3(0.3f, 1.9f, 0);
    private Vector3 Gravity = Vector3.zero;
    public static float speedBeast = 3.25f;
    /// <summary>
    /// A new array is assigned on every CreateFlyItem call, so each call hands iTween its own path.
    /// </summary>
    static Vector3[] pointFly;
    public static void CreateFlyItem(BeastItemData vo, float x1 = 0, float y1 = 0, float x2 = -2, float y2 = -2)
    {
        GameObject gui = UICreate.createGameObject(DataUtils.getMainUIGo, 0, 0, 0);

        UIPanel vuip = gui.AddComponent<UIPanel>();
        vuip.depth = 169;

        FlyItemBackPack flyItem = gui.AddComponent<FlyItemBackPack>();
        // Path with the default arguments: (0, -0.2, -3), then (-0.2, 0.1, -3), then the end point
        // (-2, -2, -3); index 1 is filled after index 2, but all three are set before the tween
        // starts.
        pointFly = new Vector3[3];
        pointFly[0] = new Vector3(x1, y1 - 0.2f, -3);
        pointFly[2] = new Vector3(x2, y2, -3);
        pointFly[1] = new Vector3(x1 - 0.2f, y1 + 0.1f, -3);
        BeastItemIcon itemIcon = gui.AddComponent<BeastItemIcon>();
        itemIcon.Init(vo.m_itemId, 0, 84, 84, vo.m_start, 0, 1, -1, -1, "");
        gui.name = "flyItem";
        iTween tw = iTween.MoveTo(itemIcon.gameObject, iTween.Hash("path", pointFly, "movetopath", false, "time", 1.5f, "easetype", iTween.EaseType.easeInCirc, "speed", FlyItemBackPack.speedBeast));
        // The object is removed 4 seconds after creation, whether or not the tween has finished.
        Destroy(gui, 4);

    }

    /// <summary>
    /// Static, so every FlyItemBackPack instance adds to and drains this same queue.
    /// </summary>
    public static List<ToolVO> flyList = new List<ToolVO>();
    void Start()
    {
        // Polls immediately and then every 0.2 s, so one instance releases at most five items per
        // second.
        InvokeRepeating("StartPlay", 0, 0.2f);
    }

    /// <summary>
    /// 添加飞入物品
    /// </summary>
    /// <param name="vo">物品</param>
    public void AddFlyItem(ToolVO vo)
    {
        flyList.Add(vo);
    }

    private void StartPlay()
    {

        if (flyList.Count > 0)
        {
            PackImage pc = UICreate.create<PackImage>(gameObject, 0, -70);

            pc.gameObject.name = "MyFlyItem";
            // The head item is shown first and only then removed, so items fly in the order they
            // were added.
            pc.Value = flyList[0];
            PlayFlyItem pr = pc.gameObject.AddComponent<PlayFlyItem>();
            pr.depth = 500;
            pr.renderQueue = UIPanel.RenderQueue.StartAt;
            // An explicit render queue of 4050 together with depth 500 keeps the flying item drawn
            // above the normal UI.
            pr.startingRenderQueue = 4050;
            pr.sortingOrder = 1;
            flyList.RemoveAt(0);
        }
    }

    public float scaleSpeed = 0.02f;
}
