/*
 * Shows the gift-pack activity window. On start it registers a RestrictedgiftMediator and loads
 * the activity atlas asynchronously. Only when that load completes does InitUI build the header,
 * the all-server progress bar and the drag list of RestrictedgiftCell. initdata feeds the
 * activity's day items to the list and sets the bar from the current day's item. ToUpdatadata
 * refreshes the bar and the cell registered in RestrictedgiftCell after a purchase. The static
 * _RestrictedgiftWindow lets cells reach the open window and is cleared in destroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;
//限时促销
public class RestrictedgiftWindow : ActvityBaseWindow
{
	public static UIAtlas activityAtlas;
	private AssemblyCSharp.RestrictedgiftMediator mediator;
	private UISprite Statebtn;
	private UISprite nametitle;
    private PackImage bigreward;
	private AssemblyCSharp.DragList itemdragList;
    private AssemblyCSharp.DragList dragList;
    
    private StyleProgressBar progressBar;
    private UISprite QPdi;
    private UILabel Notice;

	private UILabel valuelabel;
	private UILabel Pricelabel;
	private UILabel statelabel;
	private UILabel Timelabel;
	private int mtype;
	private long time;
	private AssemblyCSharp.DragList NamedragList;
	private int needmoney;
    public static RestrictedgiftWindow _RestrictedgiftWindow;
    public RestrictedgiftCell RestrictedgiftCell = null;
	private UIEffect Effect1;
    private UIEffect UIEffect1;

    public bool ischeckeffect = false;
    /// <summary>
    /// Set at the end of InitUI; ToUpdatadata checks it so it does not touch the progress bar
    /// before the bar exists.
    /// </summary>
    private bool createOK = false;
	protected override void OnStart()
	{
        // The static is set before anything else, so cells created later can reach this window.
        _RestrictedgiftWindow = this;
		mediator = new AssemblyCSharp.RestrictedgiftMediator (this);
		AppFacade.getInstance ().RegisterMediator (mediator);
		styleName = styleType;
		setSize (1000, 525);
        // InitUI is the load callback. Until it runs, progressBar and dragList are still null.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("activity").Replace("?",""), InitUI, null, null, null, 2);
        AppFacade.getInstance().SendNotification("S_KFCBREDPOINT");
	}
	public override void destroy()
	{
        _RestrictedgiftWindow = null;
        // The pending HideQPdi call is cancelled and the mediator removed before base destruction,
        // so no timer or notification reaches a destroyed window.
        CancelInvoke("HideQPdi");
		AppFacade.getInstance ().RemoveMediator (mediator.MediatorName);
		AssemblyCSharp.LoadManager.UnloadUnusedAssets ();
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("activity", "uiatlas"));
		base.destroy ();
	}



	private void InitUI(LoadParam param)
	{
		// The atlas is stored statically before the drag list is created, because cells read it in
		// createChildren.
		activityAtlas = param.uiatlas;
        UISprite over_bg1 = UICreate.createUISprite(content, "cblb_bg1", 500, -60, null, activityAtlas);

        over_bg1.SetDimensions(962, 102);

        UILabel label = UICreate.createLabelType(content, LanUtil.getValue(310167) , 125020, 392, -86, 90, 20);


		progressBar = UICreate.create<StyleProgressBar>(content, 585, -87);
        progressBar.styleName = "ProgressBarInfoExp2";
		progressBar.setDepth(NGUITools.CalculateNextDepth (gameObject));
		progressBar.setBgSize(205,25);
        progressBar.setFgSize(200, 20);
		progressBar.setFgPosition(-100,0);
		progressBar.setLabelPosition (new Vector3 (0, 0));
		progressBar.setValue (0);
		progressBar.setDepth (2);
		progressBar.setEffectColor (new Color (0.50980395f, 0.27450982f, 0.039215688f,1f));

		dragList = new DragList (gameObject, new Vector4(347, 14,956,454), DragList.Vertical,"dragList");
		// Each cell is 390 by 260.
		dragList.setCell<RestrictedgiftCell>(390,260,1,1,0,0);
		dragList.setLocation(157, -374);//点击移动的坐标
        dragList.setBarVisible(false);
        dragList.SetDragEffect(UIDraggablePanel.DragEffect.None);
		dragList.depth = getParentDepth ()+1;
		createOK = true;
        initdata();
		
	}
    
	public void initdata()
	{
        // Without activity data the method returns before it touches the list or the timer.
        if (ActivityManager.GetInstance().ActivityKFCB == null)
            return;
        CancelInvoke("HideQPdi");
        // Cancelling first restarts the 3-second HideQPdi delay on every refresh instead of
        // queuing more calls.
        Invoke("HideQPdi", 3f);
        List<object> list = new List<object>();
        List<msg.ActivityKFCBItem> itemlist = ActivityManager.GetInstance().ActivityKFCB.list;
        for (int i = 0; i < itemlist.Count; i++)
        {
            list.Add(itemlist[i]);
            // The progress bar shows the all-server count of the current day's item only.
            if (itemlist[i].index == ActivityManager.GetInstance().ActivityKFCB.curDay)
            {
                Setprogress(itemlist[i].allServerCount);
            }
        }
        // Cleared before the list is filled; the index 7 cell sets it again during setListData.
        ischeckeffect = false;
        dragList.setListData(list);
        
	}

    public void Setdragposbyggo(GameObject go)
    {
       
        // The cell's x position is capped at 1128. The clip region moves right and the list moves
        // left by the same amount. For example, x 780 gives clip x 1122 and location -623; x 1500
        // is capped, giving 1470 and -971.
        int itemtysize =(int)go.transform.localPosition.x;

        if (itemtysize > 1128)
            itemtysize = 1128;
        dragList.updateClipRange(new UnityEngine.Vector4(342+itemtysize, -10, 956, 405));
        dragList.setLocation(157 - itemtysize, -374);
    }

    public void HideQPdi()
    {
       
    }
	
	private void Setprogress(msg.ActivityKFCBAllServerCount data)
	{
        progressBar.setMax(data.maxCount);
        progressBar.setValue(data.curCount);
        progressBar.setText(data.curCount + "/" + data.maxCount);
	}

    public void ToUpdatadata()
    {
        // Uses the all-server count stored with the purchase reply, and only after InitUI has
        // built the bar.
        if (ActivityManager.GetInstance().ActivityKFCBAllServerCount != null && createOK)
        {
            Setprogress(ActivityManager.GetInstance().ActivityKFCBAllServerCount);
        }
        if (RestrictedgiftCell != null)
            RestrictedgiftCell.Setstatelabel();

      
        
      
    }
    public void Update()
    {
        if (dragList != null)
        {
            if (ischeckeffect)
            {
                for (int i = 0; i < dragList.getTileList.cellList.Count; i++)
                {
                    RestrictedgiftCell cell = dragList.getTileList.cellList[i].GetComponent<RestrictedgiftCell>();
                    // dis is the cell's x offset from the clip region's x. With clip x 1122, a
                    // cell at 1400 gives 278 and keeps its effect visible, while a cell at 1600
                    // gives 478 and hides it.
                    float dis = -(dragList.uiPanel.baseClipRegion.x - cell.transform.localPosition.x);
                    if (cell.UIEffect != null)
                    {
                        if (dis <= 430 && dis >= -430)
                        {
                            cell.UIEffect.gameObject.SetActive(true);
                        }
                        else
                        {
                            cell.UIEffect.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
    }
    public void Setoverdue()
    {
    }

	private void OnBtnClick(GameObject go)
	{
	}

    #region a特效
    public void PlayEffe()
    {
        if (UIEffect1 != null)
        {
            // The previous effect is destroyed first, so at most one purchase effect exists at a
            // time.
            Destroy(UIEffect1.gameObject);
        }
        UIEffect1 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_GMCG", "effects/mainUI"), 510, -225, 0, null, true);
    }

    #endregion

}
