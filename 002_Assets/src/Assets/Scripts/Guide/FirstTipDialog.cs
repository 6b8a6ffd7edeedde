/*
 * Shows a one-off tip dialog for a numbered entry of the "firstTips" mini-JSON config. Show
 * destroys any current dialog, creates a new one under the anchor UI with the tip index, and sends
 * "hideAllMainPanel" with 2. Start then reads the entry and builds the background, title image,
 * description and optional illustration. The button click destroys the dialog and, unless
 * FactionFightingWindow.instance exists, sends "hideAllMainPanel" with 1. Destroy unloads both
 * loaded images before destroying the GameObject and clearing the static instance.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AssemblyCSharp;

public class FirstTipDialog : MonoBehaviour
{
    public static FirstTipDialog instance;

    //首次Tip提示框，需事先在ConfigTool/Config/client/firstTips.json配置
    public int index;
    SimpleBg title;
    SimpleBg illustration;
    static Dictionary<string, object> _config;
    /// <summary>
    /// Loaded on first use. If the lookup is not a string-keyed dictionary, the cast leaves it null
    /// and the next access tries again.
    /// </summary>
    private static Dictionary<string, object> config
    {
        get
        {
            if(_config == null)
                _config = ConfigManager.getInstance().getMiniJson("firstTips") as Dictionary<string, object>;
            return _config;
        }
    }

    public static bool IsNeedTip(int index)
    {
        // Config keys are strings, so the index is converted before the lookup.
        return config.ContainsKey(index + "");
    }

    public static void Show(int tipIndex)
    {
        // Destroy clears instance, so the creation branch below runs on every call.
        Destroy();

        if (instance == null)
        {
            instance = UICreate.create<FirstTipDialog>(DataUtils.getAnchorUIGo, 0, 0, 0);
            instance.gameObject.transform.localPosition = new Vector3(0,0,-500);
            // Start runs after this call returns and reads index, so the index must be set here,
            // before Start.
            instance.index = tipIndex;
        }

        AppFacade.getInstance().SendNotification("hideAllMainPanel", 2);
    }

    public static void Destroy()
    {
        if (instance != null)
        {
            if (instance.title != null)
            {
                instance.title.Unload();
            }
            if (instance.illustration != null)
            {
                instance.illustration.Unload();
            }
            UnityEngine.Object.Destroy(instance.gameObject);
			instance = null;
        }
    }

    void Start()
    {
        object itemObj;//不存在，考虑弹出提示告知策划
        // An unknown index shows the index in an alert and removes the dialog before any UI is
        // built.
        if (!config.TryGetValue(index + "", out itemObj))
        {
            OperateAlert.getInstance().show("firstTip no index:" + index);
            Destroy();
            return;
        }

        name = "FristTipDialog";
        UIPanel panel = gameObject.AddComponent<UIPanel>();
        // Draws the panel 100 above the next popup depth, with its render queue starting at 3585.
        panel.depth = PopupUtil.getNewDepth() + 100;
        panel.renderQueue = UIPanel.RenderQueue.StartAt;
        panel.startingRenderQueue = 3585;
        

        BoxCollider bdBoard = gameObject.AddComponent<BoxCollider>();
        // The screen-sized collider catches touches so clicks do not reach the UI under the
        // dialog.
        bdBoard.size = new Vector3(Screen.width, Screen.height, 1f);
        #region UI
        UISprite bg = UICreate.createUISprite(gameObject, "window_bg", 0, 0);
        bg.SetDimensions(600, 400);
        bg.depth = 0;

        UISprite baseBg = UICreate.createUISprite(gameObject, "defaultBaseboard5", 0, 0);
        baseBg.SetDimensions(540, 250);
        baseBg.depth = 1;

        UISprite titleBg = UICreate.createUISprite(gameObject, "firstTipTitleBg", 0, 155);
        titleBg.type = UISprite.Type.Sliced;
        titleBg.SetDimensions(441, 33);

        title = UICreate.createSimpleBg(gameObject, UrlManager.GetImagesPath("firstTips/" + index + ".png"), 0, 155, 230, 46);
        title.name = index + "";
        title.depth = 2;

        //40003的图片是wxqc而不是wxq 跟别的字体大小不一致，所以需要特殊处理
        if (index == 40003)
            title.setSize(148, 44);

        Button btn = UICreate.createButton(gameObject, LanUtil.getValue(11), 0, -160, 104, 56, 24);
        btn.onClick = OnIKnowClick;
        btn.setDepth(2);

        UILabel desc = UICreate.createLabel(gameObject, JsonUtil.getString(itemObj, "content"), 0, 0, 100, 30, 20);
        desc.depth = 2;
        desc.effectStyle = UILabel.Effect.None;
        desc.SetDimensions(500, 500);
        desc.overflowMethod = UILabel.Overflow.ResizeFreely;
        desc.spacingY = 3;
        desc.pivot = UIWidget.Pivot.TopLeft;
        desc.transform.localPosition = new Vector3(-250, 105);
        int fontSize = JsonUtil.getInt(itemObj, "fontSize");
        // A missing or zero fontSize falls back to 20.
        desc.fontSize = fontSize == 0 ? 20 : fontSize;

        // With an illustration, the picture sits on the left and the text moves right and narrows
        // from 500 to 300 wide.
        if (JsonUtil.getInt(itemObj, "illustration") == 1)
        {
            illustration = UICreate.createSimpleBg(gameObject, UrlManager.GetImagesPath("firstTips/" + index + "_illustration.png"), -146, 0, 220, 220);
            illustration.name = "illustration";
            illustration.depth = 2;
            desc.transform.localPosition = new Vector3(-30, 105);
            desc.SetDimensions(300, 500);
        }
        #endregion
    }

    void OnIKnowClick(GameObject go)
    {
        Destroy();
        if (FactionFightingWindow.instance == null)//如果是进入帮派战的第一个帮助,关闭该窗口后，显示被隐藏的页面组件
            AppFacade.getInstance().SendNotification("hideAllMainPanel", 1);
    }
}
