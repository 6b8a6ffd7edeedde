/*
 * Builds a collapsible pet copy panel: a title, a tip label formatted with the current wave, and
 * one reward icon per ID in the scene config's "rewards" list. rUpdate_PetCopyPanel receives a
 * msg.PetPanel through the mediator. It refreshes the label and the first two icons' counts, then
 * passes every item to GameCopyUtil.setStatementsID. Icon counts only rise: lastCount1 and
 * lastCount2 hold the highest values shown so far.
 */
using AssemblyCSharp;
using PureMVC.Interfaces;
using System.Collections.Generic;
using UnityEngine;

public class faqiInfoPanel: BaseCopyInfoPanel
{
    GameObject infoParent;
    UISprite btnExpand;
    UILabel copyAims;
    string copyAimsLabel;
    UILabel titleLabel;
    /// <summary>
    /// High-water marks for lsGoods[0] and lsGoods[1]; a count at or below these is ignored.
    /// </summary>
    int lastCount1 = 0;
    int lastCount2 = 0;
    List<ToolImage> lsGoods;
    protected override void registerMediator()
    {
        AppFacade.getInstance().RegisterMediator(new faqiInfoMediator(this));
    }
    protected override void removeMediator()
    {
        AppFacade.getInstance().RemoveMediator("faqiInfoMediator");
    }

    protected override void initUI()
    {
        base.initUI();
        infoParent = new GameObject();
        infoParent.name = "infoParent";
        infoParent.transform.parent = gameObject.transform;
        infoParent.transform.localPosition = Vector3.zero;
        infoParent.transform.localScale = Vector3.one;
        spTitleBg = UICreate.createUISprite(infoParent, "renwulan_Btn4", MainPanel.bottomLeft.transform.localPosition.x + 15f, 34f, null, MyUISettings.atlas2);
        spTitleBg.SetDimensions(30, 167);
        titleLabel = UICreate.createLabelType(spTitleBg.gameObject, JsonUtil.getString(data, "name"), 107, -12, 0, 40, 200, 22);
        UISprite board = UICreate.createUISprite(spTitleBg.gameObject, "renwuzhuizong", 130f, 16f, null, null);
        board.depth = 1;
        board.SetDimensions(230, 170);
        BoxCollider boxCollider = board.gameObject.AddComponent<BoxCollider>();
        boxCollider.size = new Vector3(260, 188);
        copyAims = UICreate.createLabelType(board.gameObject, "", 101, 0, 0, 1, 1, 18);
        copyAims.pivot = UIWidget.Pivot.TopLeft;
        copyAims.transform.localPosition = new Vector3(-110, 80);
        copyAims.depth = 2;
        copyAims.spacingY = 6;
        copyAimsLabel = JsonUtil.getString(data, "tips");
        // Icons are spaced 70 apart starting at x -50, so two rewards sit at -50 and 20.
        List<object> goodIDs = data["rewards"] as List<object>;
        lsGoods = new List<ToolImage>();
        for (int i = 0; i < goodIDs.Count; i++)
        {
            // lsGoods keeps the order of "rewards". updateCopyAimsLabel writes lsGoods[1] whenever
            // goods2 exceeds 0, which needs at least two rewards.
            createToolImg(board.gameObject, -50 + i * 70, goodIDs[i].ToString());
        }
        btnExpand = UICreate.createUISprite(spTitleBg.gameObject, "renwulan_Btn1", 0, 95, onArrowChange, MyUISettings.atlas2);
        btnExpand.depth = 2;
        btnExpand.SetDimensions(30, 50);
        // Zero counts change no icon here, because 0 > 0 is false; this call only sets the label.
        updateCopyAimsLabel(0,0,0);
    }

    void createToolImg(GameObject parent,int x,string id)
    {
        ToolImage toolImg = UICreate.create<ToolImage>(parent, 0f, 0f, 0f);
        toolImg.setDepth(2);
        ToolVO toolVo = MoreUtil.PackVo(id);
        // Starts the icon at zero until the first progress message raises it.
        toolVo.counts = 0;
        toolImg.Value = toolVo;
        // The y position is the negated "posY" value, so a posY of 40 places icons at y -40.
        toolImg.transform.localPosition = new Vector3(x, -int.Parse(data["posY"].ToString()));
        toolImg.usePackSize = true;
        toolImg.isCountLabelShow = true;
        toolImg.w = 50;
        toolImg.h = 50;
        toolImg.cellType = PackConfig.cellClickType.DEFAULT;
        // The 50 by 50 cell is scaled to 0.7, so it takes about 35 units on screen.
        toolImg.gameObject.transform.localScale = new Vector3(0.7f, 0.7f);
        lsGoods.Add(toolImg);
    }

    /// <summary>
    /// Collapsing moves infoParent to x -300 and the arrow's local x to 300, which cancel out and
    /// leave the arrow in place to expand again.
    /// </summary>
    void onArrowChange(GameObject go)
    {
        UISprite arrow = go.GetComponent<UISprite>();
        if (arrow.spriteName == "renwulan_Btn1")
        {
            arrow.spriteName = "renwulan_Btn4right";
            TweenPosition tp = TweenPosition.Begin(infoParent, 0.1f, new Vector3(-300, 0, 0));
            tp.method = UITweener.Method.EaseIn;
            TweenPosition tp1 = TweenPosition.Begin(arrow.gameObject, 0.1f, new Vector3(300, 95, 0));
            tp1.method = UITweener.Method.EaseIn;
        }
        else
        {
            arrow.spriteName = "renwulan_Btn1";
            TweenPosition tp = TweenPosition.Begin(infoParent, 0.1f, new Vector3(0, 0, 0));
            tp.method = UITweener.Method.EaseIn;
            TweenPosition tp1 = TweenPosition.Begin(arrow.gameObject, 0.1f, new Vector3(0, 95, 0));
            tp1.method = UITweener.Method.EaseIn;
        }
    }

    void updateCopyAimsLabel(int monsterNum, int goods1, int goods2)
    {
        // Only monsterNum reaches the format string, as {0}; the goods counts go to the icons.
        copyAims.text = string.Format(copyAimsLabel, monsterNum);
        // A smaller count from the server is ignored; for example, with 3 shown, a message
        // carrying 2 leaves the icon at 3.
        if (goods1 > lastCount1)
        {
            lsGoods[0].counts = goods1;
            lastCount1 = goods1;
        }
        if (goods2 > lastCount2)
        {
            lsGoods[1].counts = goods2;
            lastCount2 = goods2;
        }

    }

    internal void rUpdate_PetCopyPanel(object body)
    {
        // Needs a msg.PetPanel with at least two itemList entries; any other body type gives null
        // here and fails on the next line.
        msg.PetPanel val = body as msg.PetPanel;
        updateCopyAimsLabel(val.wave, val.itemList[0].count, val.itemList[1].count);
        // Every item is passed on, not just the two that are shown.
        for (int i = 0; i < val.itemList.Count; i++)
        {
            GameCopyUtil.setStatementsID(val.itemList[i]);
        }
    }
}
