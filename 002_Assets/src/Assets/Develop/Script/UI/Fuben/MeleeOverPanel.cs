/*
 * Shows a copy's win panel with kill count and exp, and handles leaving it. init stores its
 * arguments and builds the layout at once through initUI, so info must be non-null and data must
 * hold "name". The exp is drawn as the text of a single fixed item icon. onExit sends "sFubenExit"
 * and only asks for "MeleeWindow" from a callback queued on the "default" frame timer, so the
 * window request follows the exit notification.
 */
using AssemblyCSharp;
using msg;
using System.Collections.Generic;
using UnityEngine;

public class MeleeOverPanel : MonoBehaviour
{
    private List<string> goodsID = new List<string>();
    private GameObject Parent;
    private Dictionary<string, object> data;
    private UIAtlas atlas;
    private msg.CopyWinResult info;

    public void init(GameObject p, Dictionary<string, object> data, UIAtlas atlas, msg.CopyWinResult info)
    {
        this.Parent = p;
        this.data = data;
        this.atlas = atlas;
        this.info = info;

        initUI();
    }

   

    private void initUI()
    {
        SimpleBg winBg = UICreate.createSimpleBg(Parent.gameObject, UrlManager.GetImagesPath("bg/bgjs_win.png"), 0, 0, 1000, 380);
        winBg.depth = 0;

        UIEffect shengliEffect = 
           UICreate.createEffect(winBg.gameObject, UrlManager.ModelPath("GUI_shengli"), 0, 0, -300, loadfish);

        UILabel titile = UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181006) + data["name"], 101, 0, 0, 1, 1, 20);
        titile.fontSize = 24;
        titile.transform.localPosition = new Vector3(0, 65, -250);

        UILabel ltLabel = UICreate.createLabelType(Parent.gameObject,
               "[b4c8d2]" + LanUtil.getValue(181023) + "[-]" + "[00be00]" + info.kill + "[-]",
               101, 0, 0, 1, 1, 20);
        ltLabel.fontSize = 22;
        ltLabel.pivot = UIWidget.Pivot.TopLeft;
        ltLabel.transform.localPosition = new Vector3(-265 + 150, -5, -250);


        UILabel tLable = UICreate.createLabelType(Parent.gameObject,
        "[b4c8d2]" + LanUtil.getValue(181008) + "[-]", 101, 0, 0, 1, 1, 20);
        tLable.fontSize = 22;
        tLable.pivot = UIWidget.Pivot.TopLeft;
        tLable.transform.localPosition = new Vector3(-265 + 150, -55, -250);
        // Slot 0 gets count 0 with the formatted exp as text, so createItem hides the count label.
        createItem(0, "3990040000004", 0, NumberUtil.FormatCount((long)info.exp));
    }

    /// <summary>
    /// Slots start at x=35 and are 90 units apart; only slot 0 is used here, so the icon sits at
    /// x=35. A non-empty str shows that text instead of count.
    /// </summary>
    private void createItem(int i, string id, long count, string str = "")
    {
        ToolImage icon = UICreate.create<ToolImage>(Parent.gameObject, 0, 0, 0);
        icon.Value = MoreUtil.PackVo(id);
        icon.transform.localPosition = new Vector3(35 + i * 90, -90, -250);

        if (string.IsNullOrEmpty(str))
        {
            icon.counts = count;
        }
        else
        {
            icon.isCountLabelShow = false;
            icon.setCountByText(str);
        }

        icon.usePackSize = false;
        icon.w = icon.h = 72;
        icon.setDepth(2);
    }

    private void loadfish(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3590);
    }
    public void onExit(GameObject go)
    {
        #region 副本结束
        AppFacade.getInstance().SendNotification("sFubenExit");
        #endregion
        // menuOpen is queued on the timer instead of being sent right after the exit notification.
        FrameTimerManager.getTimer("default").add(0, 1, () =>
        {
            AppFacade.getInstance().SendNotification("menuOpen",
                                                    new ModuleParam("MeleeWindow", 0, 0, null, null));
        }, null);
        
    }

   
}
