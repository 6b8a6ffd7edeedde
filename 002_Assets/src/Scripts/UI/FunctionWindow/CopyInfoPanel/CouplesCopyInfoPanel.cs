/*
 * Builds the side panel for the couple copy, with a title, three localized text lines and a row of
 * reward icons from the "rewards" entry of data. The layout matches the other copy panels, with a
 * collapse arrow that slides infoParent out of view. The panel sends sChangeSitState with 1 when
 * it removes its mediator, and onButtonChange sends it with 0.
 */
using System.Collections.Generic;
using System.Timers;
using UnityEngine;
using System.Linq.Expressions;
using AssemblyCSharp;


/// <summary>
/// 情侣法阵
/// </summary>
public class CouplesCopyInfoPanel:BaseCopyInfoPanel
{
    GameObject infoParent;
    UILabel titleLabel;

    UISprite btnExpand;
    UISprite expBoll;
    UILabel expLabel;
    UILabel doubleExpLabel;
    UILabel doubleExpLabel1;
    List<ToolImage> lsGoods;
    private UILabel doubleExpLabel2;

    protected override void registerMediator()
    {
        AppFacade.getInstance().RegisterMediator(new CouplesCopyInfoMediator(this));
    }

    protected override void removeMediator()
    {
        // Sends sit state 1 on teardown, before the mediator is removed.
        AppFacade.getInstance().SendNotification("sChangeSitState", 1);
        AppFacade.getInstance().RemoveMediator(CouplesCopyInfoMediator.NAME);
    }

    protected override void initUI()
    {
        base.initUI();

        infoParent = new GameObject();
        infoParent.name = "infoParent";
        infoParent.transform.parent = this.gameObject.transform;
        infoParent.transform.localPosition = Vector3.zero;
        infoParent.transform.localScale = Vector3.one;

        spTitleBg = UICreate.createUISprite(infoParent, "renwulan_Btn4",MainPanel.bottomLeft.transform.localPosition.x+15, 34,null, MyUISettings.atlas2);
        spTitleBg.SetDimensions(40, 237);

        titleLabel = UICreate.createLabelType(spTitleBg.gameObject, JsonUtil.getString(data, "name"), 107, -13, 0, 26, 200, 24);
	
	

        UISprite infoBG = UICreate.createUISprite(spTitleBg.gameObject, "renwuzhuizong", 150, 7);
        infoBG.SetDimensions(260, 218);
        infoBG.depth = 1;
        // Collider sized exactly to the background so clicks across the panel land on it.
        infoBG.gameObject.AddComponent<BoxCollider>().size = new Vector3(260, 218);
        

        btnExpand = UICreate.createUISprite(spTitleBg.gameObject, "renwulan_Btn1",0, 100, onArrowChange,MyUISettings.atlas2);
        btnExpand.depth = 2;
        btnExpand.SetDimensions(40, 57);

        // Three left-pivoted lines share x -128, so their left edges align, stacked at y 73, 26
        // and -86.
        doubleExpLabel = UICreate.createLabelType(infoBG.gameObject,LanUtil.getValue(310847) , 101,0, 0, 1, 1, 20);
        doubleExpLabel.pivot = UIWidget.Pivot.Left;
        doubleExpLabel.transform.localPosition = new Vector3(-128 ,73,0);

        doubleExpLabel1 = UICreate.createLabelType(infoBG.gameObject, LanUtil.getValue(310848), 101,0, 0, 1, 1, 20);
        doubleExpLabel1.pivot = UIWidget.Pivot.Left;
        doubleExpLabel1.transform.localPosition = new Vector3(-128, -86, 0);

        doubleExpLabel2 = UICreate.createLabelType(infoBG.gameObject, LanUtil.getValue(310849), 101, 0, 0, 1, 1, 20);
        doubleExpLabel2.pivot = UIWidget.Pivot.Left;
        doubleExpLabel2.transform.localPosition = new Vector3(-128, 26, 0);

        // Each reward id becomes one icon at x = -50 + i * 70, so three rewards sit at -50, 20 and
        // 90.
        List<object> rewards = data["rewards"] as List<object>;
        lsGoods = new List<ToolImage>();
        for (int i = 0; i < rewards.Count; i++)
        {
            createToolImg(infoBG.gameObject, -50 + i * 70, rewards[i].ToString());
        }

        rUpdateInfoPanel();
    }

    /// <summary>
    /// Icons show a count of 0. Their y is the "posY" entry of data negated, so a posY of 60 puts
    /// the row at -60. The 50x50 icon is scaled to 0.7, so it appears about 35 units wide.
    /// </summary>
    private void createToolImg(GameObject parent,int x,string id)
    {
        ToolImage img=UICreate.create<ToolImage>(parent, 0, 0, 0);
        img.setDepth(2);
        ToolVO vo = MoreUtil.PackVo(id);
        vo.counts = 0;
        img.Value = vo;
        img.transform.localPosition = new Vector3(x, -int.Parse(data["posY"].ToString()));
        img.usePackSize = true;
        img.isCountLabelShow = true;
        img.w = 50;
        img.h = 50;
        img.cellType = PackConfig.cellClickType.DEFAULT;
        img.gameObject.transform.localScale = new Vector3(0.7f, 0.7f);
        lsGoods.Add(img);
    }
    
    /// <summary>
    /// Collapsing slides infoParent to x -300 and the arrow under it to local x +294, so the arrow
    /// ends 6 units left of where it started; expanding returns both over 0.1 seconds.
    /// </summary>
    void onArrowChange(GameObject go)
    {
        UISprite spBtn = go.GetComponent<UISprite>();
        if (spBtn.spriteName == "renwulan_Btn1")
        {
            spBtn.spriteName = "renwulan_Btn4right";
            TweenPosition tp=TweenPosition.Begin(infoParent, 0.1f, new Vector3(-300, 0, 0));
            tp.method = UITweener.Method.EaseIn;

            TweenPosition tp1 = TweenPosition.Begin(spBtn.gameObject, 0.1f, new Vector3(294, 100, 0));
            tp1.method = UITweener.Method.EaseIn;
        }
        else
        {
            spBtn.spriteName = "renwulan_Btn1";
            TweenPosition tp = TweenPosition.Begin(infoParent, 0.1f, new Vector3(0, 0, 0));
            tp.method = UITweener.Method.EaseIn;

            TweenPosition tp1 = TweenPosition.Begin(spBtn.gameObject, 0.1f, new Vector3(0, 100, 0));
            tp1.method = UITweener.Method.EaseIn;

        }
    }

    internal void rUpdateInfoPanel()
    {
    }

    /// <summary>
    /// Sends sit state 0, the counterpart of the 1 sent in removeMediator.
    /// </summary>
    private void onButtonChange(GameObject go)
    {
        AppFacade.getInstance().SendNotification("sChangeSitState", 0);
    }
}
