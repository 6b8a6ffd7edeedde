/*
 * Shows the side panel for the Peakedness Top copy. It has a title, a progress line built from a
 * format string, up to three reward icons, a collapse arrow, a help button and a short "entering
 * layer N" banner. initUI builds the widgets under infoParent and fills them from the info
 * FuBenManager already holds. After that, CopyPeakednessTopMediator pushes new info into
 * rUpdate_PetCopyPanel and layer numbers into DisplayIntoLayer. Both fill paths use the same slot
 * order: experience, then honor, then item rewards, stopping at three. The three ToolImage slots
 * are created once and are only rewritten and toggled afterwards.
 */
using UnityEngine;
using System.Linq.Expressions;
using System.Collections.Generic;
using AssemblyCSharp;

//巅峰之上面板
public class CopyPeakednessTopInfoPanel : BaseCopyInfoPanel
{
    /// <summary>
    /// Root of the panel's movable content; the collapse arrow tweens this object sideways, so
    /// everything created under it slides together.
    /// </summary>
    GameObject infoParent;

    UISprite btnExpand;
    //任务目标
    UILabel copyAims;
    /// <summary>
    /// Format string read from the "tips" entry of data; updateCopyAimsLabel fills {0} with the
    /// layer, {1} with current kills and {2} with the kill target, so a tips text of "Layer {0}:
    /// {1}/{2}" with 3, 5, 10 reads "Layer 3: 5/10".
    /// </summary>
    string copyAimsLabel;

    UILabel titleLabel;

    /// <summary>
    /// Holds the three reusable reward slots made in initUI; both fill paths index 0..2 directly,
    /// so the list must already hold three entries.
    /// </summary>
    List<ToolImage> lsGoods;
    int lastCount1 = 0;
    int lastCount2 = 0;
    //背景
    UISprite infoBG;

    long endTime = 0;
    /// <summary>
    /// Number of reward slots filled so far, which is also the index of the next free slot; reset
    /// to 0 before each refill and never raised past 3.
    /// </summary>
    int maxItemCount = 0;

    /// <summary>
    /// Item ids whose packed icons stand for the experience and honor rewards; the amounts shown
    /// come from Info.exp and Info.honor.
    /// </summary>
    string expId = "3990040000004";
    string honorId = "3990010000022";

    int layer;
	int curKill;
	int maxKill;
	int restTime;

    //巅峰之上图中信息面板
    msg.QinYunCopyPanelInfo Info;

    //进入层数提示
    UISprite nextLayer;
    /// <summary>
    /// Tens and units digit sprites for the layer banner, named "zlts_" plus one digit from the
    /// number atlas.
    /// </summary>
    UISprite spOnePower;
    UISprite spTwoPower;

    /// <summary>
    /// Lays the reward icons out 70 units apart; repositionNow is set after each fill so the grid
    /// re-lays the toggled slots.
    /// </summary>
    UIGrid myGrid;
    GameObject myItemGo;

    protected override void registerMediator()
    {
        AppFacade.getInstance().RegisterMediator(new CopyPeakednessTopMediator(this));
    }

    protected override void removeMediator()
    {
        AppFacade.getInstance().RemoveMediator(CopyPeakednessTopMediator.NAME);

        // Marks the copy as finished in FuBenManager when the panel removes its mediator.
        FuBenManager.getInstance().isPeakednessTopEnd = true;
    }

    protected override void initUI()
    {
        base.initUI();

        infoParent = new GameObject();
        infoParent.name = "infoParent";
        infoParent.transform.parent = this.gameObject.transform;
        infoParent.transform.localPosition = Vector3.zero;
        infoParent.transform.localScale = Vector3.one;

        spTitleBg = UICreate.createUISprite(infoParent, "renwulan_Btn4", MainPanel.bottomLeft.transform.localPosition.x + 15, 34, null, MyUISettings.atlas2);
        spTitleBg.SetDimensions(30, 167);

        titleLabel = UICreate.createLabelType(spTitleBg.gameObject, JsonUtil.getString(data, "name"), 107, -13, 0, 26, 200, 24);

        infoBG = UICreate.createUISprite(spTitleBg.gameObject, "renwuzhuizong", 137, 16);
        infoBG.depth = 1;
        infoBG.SetDimensions(245, 170);
        // Collider a little larger than the background so clicks on the panel area land on it.
        infoBG.gameObject.AddComponent<BoxCollider>().size = new Vector3(260, 188);

		//改成显示进度用一个label就行
		copyAims = UICreate.createLabelType(infoBG.gameObject, "", 101, 0, 0, 1, 1, 20);
		// Top-left pivot keeps the corner fixed, so longer progress text grows right and down.
		copyAims.pivot = UIWidget.Pivot.TopLeft;
		copyAims.transform.localPosition = new Vector3(-116f, 75f);
		copyAims.depth = 2;
		copyAims.spacingY = 7;
		
		copyAimsLabel = JsonUtil.getString(data, "tips");

        // Banner placed to the right of the title and hidden until DisplayIntoLayer shows it.
        nextLayer = UICreate.createUISprite(spTitleBg.gameObject, "Txt_jinrudijiceng", 500, 0);
        spOnePower = UICreate.createUISprite(nextLayer.gameObject, "zlts_1", 35, 0, null, MyUISettings.number);
        spTwoPower = UICreate.createUISprite(nextLayer.gameObject, "zlts_1", 45, 0, null, MyUISettings.number);
        nextLayer.gameObject.SetActive(false);
        spTwoPower.gameObject.SetActive(false);

        btnExpand = UICreate.createUISprite(spTitleBg.gameObject, "renwulan_Btn1", 0, 95, onArrowChange, MyUISettings.atlas2);     
        btnExpand.depth = 2;
        btnExpand.SetDimensions(30, 50);

        UISprite createShowTipsBtn = UICreate.createUISprite(spTitleBg.gameObject, "ldc_tips", 242, 86, shoutips);
        createShowTipsBtn.SetDimensions(34, 33);
        createShowTipsBtn.depth = 5;

        // Seeds the panel from the info FuBenManager already holds, so it shows data before the
        // first update notification.
        Info = FuBenManager.getInstance().QinYunCopyInfo;
        lsGoods = new List<ToolImage>();
        
        myItemGo = UICreate.createGameObject(infoBG.gameObject, -70, -45, 0);
        myGrid = myItemGo.AddComponent<UIGrid>();
        myGrid.cellWidth = 70;

        // Creates the three slots with a placeholder id; createToolImg appends each to lsGoods,
        // and they stay hidden until a fill pass writes real values.
        for (int i = 0; i < 3;i++ )
        {
            ToolImage toolImg = createToolImg(null, expId, 1);
            toolImg.gameObject.SetActive(false);
        }

        // Fill order is experience, honor, items: exp 500, honor 0 and two items puts exp in slot
        // 0, skips honor, and puts the items in slots 1 and 2. Amounts go through their text form
        // into int.Parse.
        if(Info.exp > 0)
        {
            lsGoods[maxItemCount].Value = MoreUtil.PackVo(expId);
			lsGoods[maxItemCount].counts = int.Parse(Info.exp.ToString());
            lsGoods[maxItemCount].gameObject.SetActive(true);
            ++maxItemCount;
        }

        if (Info.honor > 0)
        {
            lsGoods[maxItemCount].Value = MoreUtil.PackVo(honorId);
			lsGoods[maxItemCount].counts = int.Parse(Info.honor.ToString());
            lsGoods[maxItemCount].gameObject.SetActive(true);
            ++maxItemCount;
        }

        // Items past the free slots are skipped; with both exp and honor present only the first
        // item shows.
        for(int i=0; i<Info.itemList.Count; ++i)
        {
            if (maxItemCount < 3)
            {
                lsGoods[maxItemCount].Value = MoreUtil.PackVo(Info.itemList[i].itemId.ToString());
				lsGoods[maxItemCount].counts = int.Parse(Info.itemList[i].count.ToString());
                lsGoods[maxItemCount].gameObject.SetActive(true);
                ++maxItemCount;
            }
        }

        myGrid.repositionNow = true;
        updateCopyAimsLabel(Info.layer, Info.curKill, Info.maxKill);
    }

    void shoutips(GameObject go)
    {
        // Opens the system message window with the localized help text for key 310052 through the
        // menuOpen notification.
        SystemMsgData ts = new SystemMsgData(LanUtil.getValue(310052), "", SubWindow.styleType, 580, 363, 0);
        AppFacade.getInstance().SendNotification("menuOpen",
        new ModuleParam("SystemMsgWindow", 0, 0, null, ts));
    }

    /// <summary>
    /// Makes one 50x50 reward icon under the grid and appends it to lsGoods. Given a SingleItem it
    /// takes the id and count from it; otherwise it uses SingleItemId and count, and returns null
    /// without creating anything when that id is empty.
    /// </summary>
    ToolImage createToolImg(msg.SingleItem singleItem = null, string SingleItemId = "", long count = 0)
    {
        if (singleItem != null)
        {
            ToolImage toolImg = UICreate.create<ToolImage>(myItemGo, 0, 0, 0);
            toolImg.Value = MoreUtil.PackVo(singleItem.itemId.ToString());
            toolImg.cellType = PackConfig.cellClickType.DEFAULT;
            toolImg.setPackImageDepth(6);
            toolImg.setDepth(6);
            toolImg.counts = singleItem.count;
            toolImg.name = singleItem.itemId.ToString();
            toolImg.setSize(50, 50);
            lsGoods.Add(toolImg);

            return toolImg;
        }
        else
        {
            if (string.IsNullOrEmpty(SingleItemId)) return null;

            ToolImage toolImg = UICreate.create<ToolImage>(myItemGo, 0, 0, 0);
            toolImg.Value = MoreUtil.PackVo(SingleItemId);
            toolImg.cellType = PackConfig.cellClickType.DEFAULT;
            toolImg.setPackImageDepth(6);
            toolImg.setDepth(6);
            toolImg.counts = count;
            toolImg.name = SingleItemId;
            toolImg.setSize(50, 50);
            lsGoods.Add(toolImg);

            return toolImg;
        }
    }

    /// <summary>
    /// Chooses collapse or expand by the arrow's current sprite name. Collapsing slides infoParent
    /// to x -300 and the arrow, which sits under infoParent, to local x +300, so the two shifts
    /// cancel and the arrow stays in place while the panel leaves. Expanding returns both. Each
    /// tween takes 0.1 seconds.
    /// </summary>
    void onArrowChange(GameObject go)
    {
        UISprite spBtn = go.GetComponent<UISprite>();
        if (spBtn.spriteName == "renwulan_Btn1")
        {
            spBtn.spriteName = "renwulan_Btn4right";
            TweenPosition tp = TweenPosition.Begin(infoParent, 0.1f, new Vector3(-300, 0, 0));
            tp.method = UITweener.Method.EaseIn;

            TweenPosition tp1 = TweenPosition.Begin(spBtn.gameObject, 0.1f, new Vector3(300, 95, 0));
            tp1.method = UITweener.Method.EaseIn;
        }
        else
        {
            spBtn.spriteName = "renwulan_Btn1";
            TweenPosition tp = TweenPosition.Begin(infoParent, 0.1f, new Vector3(0, 0, 0));
            tp.method = UITweener.Method.EaseIn;

            TweenPosition tp1 = TweenPosition.Begin(spBtn.gameObject, 0.1f, new Vector3(0, 95, 0));
            tp1.method = UITweener.Method.EaseIn;

        }
    }

	void updateCopyAimsLabel(int layer, int curKill, int maxKill)
	{
		copyAims.text = string.Format(copyAimsLabel, layer, curKill, maxKill);
	}

    /// <summary>
    /// Handles rCopyQinYunCopyInfo: replaces Info, rewrites the progress line, hides all three
    /// slots and refills them in initUI's order, so slots left from a fuller earlier update
    /// disappear.
    /// </summary>
    internal void rUpdate_PetCopyPanel(object body)
    {
        Info = body as msg.QinYunCopyPanelInfo;

        updateCopyAimsLabel(Info.layer, Info.curKill, Info.maxKill);

        maxItemCount = 0;
        for (int i = 0; i < 3; ++i)
        {
            lsGoods[i].gameObject.SetActive(false);
        }

        if (Info.exp > 0)
        {
            lsGoods[maxItemCount].Value = MoreUtil.PackVo(expId);
			lsGoods[maxItemCount].counts = int.Parse(Info.exp.ToString());
            lsGoods[maxItemCount].gameObject.SetActive(true);
            ++maxItemCount;
        }

        if (Info.honor > 0)
        {
            lsGoods[maxItemCount].Value = MoreUtil.PackVo(honorId);
			lsGoods[maxItemCount].counts = int.Parse(Info.honor.ToString());
            lsGoods[maxItemCount].gameObject.SetActive(true);
            ++maxItemCount;
        }

        for (int i = 0; i < Info.itemList.Count; ++i)
        {
            if (maxItemCount < 3)
            {
                lsGoods[maxItemCount].Value = MoreUtil.PackVo(Info.itemList[i].itemId.ToString());
				lsGoods[maxItemCount].counts = int.Parse(Info.itemList[i].count.ToString());
                lsGoods[maxItemCount].gameObject.SetActive(true);
                ++maxItemCount;
            }
        }
        myGrid.repositionNow = true;
    }

    /// <summary>
    /// Shows the layer banner for three seconds. Layer 12 sets "zlts_1" at x 25 and "zlts_2" beside
    /// it; layer 7 sets only "zlts_7", moved to x 35. hideIntoLayer is called by name through
    /// Invoke, so renaming it breaks the timeout.
    /// </summary>
    public void DisplayIntoLayer(int _layer)
    {
        if (_layer >= 10)
        {
            spOnePower.spriteName = "zlts_" + _layer / 10;
            spTwoPower.spriteName = "zlts_" + _layer % 10;

            spOnePower.transform.localPosition = new Vector3(25, 0, 0);
            spTwoPower.gameObject.SetActive(true);
        }
        else
        {
            spOnePower.spriteName = "zlts_" + _layer;

            spOnePower.transform.localPosition = new Vector3(35, 0, 0);
            spTwoPower.gameObject.SetActive(false);
        }
        nextLayer.gameObject.SetActive(true);
        Invoke("hideIntoLayer", 3f);
    }

    public void hideIntoLayer()
    {
        nextLayer.gameObject.SetActive(false);
    }
}
