/*
 * A list row for one LadderTask. createChildren builds the background, title, description,
 * progress bar and claim button, and preloads the "setting" atlas. setData finds the task's config
 * by taskId and fills the reward icon, title, description, progress and button state for the
 * task's current 1-based stage. Clicking the button shows a notice when the reward is already
 * claimed. Otherwise it sends sSkyStairGetMissionReward with the taskId, which SkyStairCommand
 * forwards to the proxy.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class SkyStairMissionItem : DragListCell
{
    private StyleProgressBar progressBar;
    private Button btnUse;
    private ToolImage item;
    private UILabel labMission;
    private UILabel labTlite;

    private LadderTask vo;
    private object config;
	private UISprite spBg;

    protected override void createChildren()
    {
        base.createChildren();

        transform.localScale = Vector3.one;

        createUI();

		
        onClick = onItemClick;
    }

    private void onItemClick(GameObject go)
    {
        
    }
	
	/// <summary>
	/// Releases a "setting" atlas resource when the cell is destroyed.
	/// </summary>
	private void OnDestroy() 
    {
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("setting", "uiatlas"));
    }

    private void createUI()
    {
		spBg=UICreate.createUISprite(gameObject,"board6" ,0,0);
		spBg.SetDimensions(709,106);		
		
		
        labTlite = UICreate.createLabelType(spBg.gameObject, "", 107, -230, 31, 1, 1, fontSize: 22);
		labTlite.pivot=UIWidget.Pivot.Left;
        labMission = UICreate.createLabelType(spBg.gameObject, "", 107, -230, 0, 1, 1, fontSize: 20);
		labMission.overflowMethod=UILabel.Overflow.ResizeFreely;
		labMission.pivot=UIWidget.Pivot.Left;
        progressBar = UICreate.create<StyleProgressBar>(spBg.gameObject, -40f, -30f, 0f);
        progressBar.styleName = "ProgressBarBlue";
        // Puts the bar above the widgets already created under this cell.
        progressBar.setDepth(NGUITools.CalculateNextDepth(gameObject));

        progressBar.setBgSize(380, 23);
        progressBar.setFgSize(379, 20);
        progressBar.setFgPosition(-190, 0);

        btnUse = UICreate.createButton(spBg.gameObject, LanUtil.getValue(115057), 254,0,154, 56, 28);

        btnUse.name = "btn";
        btnUse.styleName = "ButtonOrange";
        btnUse.setDepth(2);
        btnUse.onClick = onButton;
        btnUse.FontSize = 24;

        // 资源预加载
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("setting", "").Replace("?", ""), LoadAtlas, null, null, null, 2);
    }

    private void LoadAtlas(LoadParam param)
    {
        
    }

    protected override void setData (object data)
    {
        vo = data as LadderTask;
        config = SkyStairConfig.getMissionByID(vo.taskId);
        // The reward icon is created on the first setData call; later calls reuse it and only swap
        // its Value.
        if (item == null)
        {
            item = createItem(spBg.gameObject, JsonUtil.getString(config, "itemID"), -290, 0, 150);
        }
        else
        {
            item.Value = MoreUtil.PackVo(JsonUtil.getString(config, "itemID"));
        }
        // Stage is 1-based, so stage 2 reads award[1]; stage 0 would index -1 and throw.
        item.counts = int.Parse((JsonUtil.getMiniObject(config, "award") as List<object>)[vo.stage-1].ToString());

        // The title language id is offset by the stage; stage 1 gives 288027.
        labTlite.text = LanUtil.getValue(288026+vo.stage);
        List<object> lsmission = JsonUtil.getMiniObject(config, "achieve")as List<object>;
        // The config "name" is a format string whose {0} takes this stage's target from "achieve".
        // With achieve [10,30,50], stage 2 and achieveCount 12, the bar max is 30 and its text is
        // "12/30".
        labMission.text = string.Format(JsonUtil.getString(config, "name"), lsmission[vo.stage-1].ToString());

        progressBar.setValue(vo.achieveCount);
        progressBar.setMax(int.Parse((lsmission[vo.stage-1].ToString())));
        progressBar.setText(vo.achieveCount + "/" + (lsmission[vo.stage-1].ToString()));

        // hadReward == 1 greys the button and switches its text to 131019; onButton checks the
        // same flag.
        btnUse.SetBtnGray(vo.hadReward == 1);
        btnUse.setText(vo.hadReward == 1 ? LanUtil.getValue(131019) : LanUtil.getValue(115057));
    }

    private ToolImage createItem(GameObject parent, string id, float x,float y, long count)
    {
        ToolImage item = UICreate.create<ToolImage>(parent);
        item.Value = MoreUtil.PackVo(id);
        item.cellType = PackConfig.cellClickType.DEFAULT;
        item.isCountLabelShow = true;
        item.setPackImageDepth(2);
        item.setLocation(x, y, 0);
        item.setDepth(2);
        item.counts = count;
        item.name = id;

        return item;
    }

    /// <summary>
    /// A greyed button still receives clicks, so the claimed case must be caught here.
    /// </summary>
    private void onButton(GameObject go)
    {
        if (vo.hadReward == 1)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(288034));
        }
        else
        {
            AppFacade.getInstance().SendNotification("sSkyStairGetMissionReward", vo.taskId);
        }
    }         
}
