/*
 * Builds a collapsible copy-info panel with a title, background, expand arrow and one objective
 * label filled from a format string in the copy data. xilianInfoMediator delivers msg.XiLianPanel
 * bodies to rUpdate_PetCopyPanel. That method re-renders the label and hands every listed item to
 * GameCopyUtil.setStatementsID.
 */
using UnityEngine;
using PureMVC.Patterns;
using LuaInterface;

public class xilianInfoPanel : BaseCopyInfoPanel
{
    private GameObject infoParent;
    private UISprite btnExpand;
    private UILabel copyAims;
    private string copyAimsLabel;

    protected override void registerMediator()
    {
        //注册任务消息
        AppFacade.getInstance().RegisterMediator(new xilianInfoMediator(this));
    }

    protected override void removeMediator()
    {
        AppFacade.getInstance().RemoveMediator(xilianInfoMediator.NAME);
    }

    protected override void initUI()
    {
        base.initUI();
        infoParent = new GameObject();
        infoParent.name = "infoParent";
        infoParent.transform.parent = this.gameObject.transform;
        infoParent.transform.localPosition = Vector3.zero;
        infoParent.transform.localScale = Vector3.one;

        spTitleBg = UICreate.createUISprite(infoParent, "renwulan_Btn4", MainPanel.bottomLeft.transform.localPosition.x + 15f, 34f, null, MyUISettings.atlas2);
        spTitleBg.SetDimensions(40, 237);

        UILabel lblTitle = UICreate.createLabelType(spTitleBg.gameObject, JsonUtil.getString(data, "name"), 107, -11, 0, 26, 200, 24);
        UISprite infoBG = UICreate.createUISprite(spTitleBg.gameObject, "renwuzhuizong", 150f, 7, null, null);
        infoBG.SetDimensions(260, 218);
        infoBG.depth = 1;
        // The collider matches the 260x218 background, so the whole panel area receives clicks.
        BoxCollider box = infoBG.gameObject.AddComponent<BoxCollider>();
        box.size = new Vector3(260, 218, 0);

        copyAims = UICreate.createLabelType(infoBG.gameObject, "", 101, 0, 0, 1, 1, 20);
        copyAims.pivot = UIWidget.Pivot.TopLeft;
        copyAims.transform.localPosition = new Vector3(-100 - 20, 88 + 8);
        copyAimsLabel = JsonUtil.getString(data, "tips");
        copyAims.depth = 2;

        btnExpand = UICreate.createUISprite(spTitleBg.gameObject, "renwulan_Btn1", 0f, 100, onArrowChange, MyUISettings.atlas2);
        btnExpand.depth = 2;
        btnExpand.SetDimensions(40, 57);

        // Renders the format string with zeros until the first update arrives.
        updateCopyAimsLabel(0, 0, 0);
    }

    /// <summary>
    /// Collapsing moves infoParent to x -300 and the arrow, its descendant, to local x 294 so it
    /// stays reachable; expanding returns both to 0.
    /// </summary>
    void onArrowChange(GameObject go)
    {
        UISprite sprite = go.GetComponent<UISprite>();
        if (sprite.spriteName == "renwulan_Btn1")
        {
            sprite.spriteName = "renwulan_Btn4right";

            TweenPosition position = TweenPosition.Begin(infoParent, 0.1f, new Vector3(-300f, 0f, 0f));
            position.method = UITweener.Method.EaseIn;
            TweenPosition positionBtn = TweenPosition.Begin(sprite.gameObject, 0.1f, new Vector3(294f, 100f, 0f));
            positionBtn.method = UITweener.Method.EaseIn;
        }
        else
        {
            sprite.spriteName = "renwulan_Btn1";

            TweenPosition position = TweenPosition.Begin(infoParent, 0.1f, new Vector3(0, 0f, 0f));
            position.method = UITweener.Method.EaseIn;
            TweenPosition positionBtn = TweenPosition.Begin(sprite.gameObject, 0.1f, new Vector3(0, 100f, 0f));
            positionBtn.method = UITweener.Method.EaseIn;
        }
    }

    #region 更新文本 Label
    private void updateCopyAimsLabel(int monsterNum, double goods1, int goods2)
    {
        // {0} is monsterNum, {1} is goods1 formatted as a double, and {2} is goods2.
        copyAims.text = string.Format(copyAimsLabel, monsterNum, goods1, goods2);
    }
    #endregion

    internal void rUpdate_PetCopyPanel(object body)
    {
        msg.XiLianPanel xilianPanel = body as msg.XiLianPanel;
        // Fills the label from evil, exp and the first item's count, so an empty itemList throws
        // here. A body that is not a msg.XiLianPanel becomes null and throws as well.
        updateCopyAimsLabel(xilianPanel.evil, xilianPanel.exp, xilianPanel.itemList[0].count);
        // Every item, including the first, is passed on.
        for (int i = 0; i < xilianPanel.itemList.Count;i++ )
        {
            GameCopyUtil.setStatementsID(xilianPanel.itemList[i]);
        }
    }
}
