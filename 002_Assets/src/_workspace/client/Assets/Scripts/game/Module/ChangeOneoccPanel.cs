/*
 * Builds and refreshes one step panel of a job-change window, showing what a step unlocks, its
 * requirements and a button for the next action. OnStart loads the module atlas asynchronously,
 * and OnInitUI builds every fixed widget once that load finishes. ToInitdata is then called with
 * one step's dictionary; it clears and regenerates the info points and step numbers, picks which
 * widgets are visible, and renames TaskBtn so onClickHandler knows which action to run. ToInitdata
 * relies on the widgets from OnInitUI, and onClickHandler relies on curchoicocc, mtaskid, needLv
 * and needcombat, which ToInitdata sets. SetrotationPlayer rebuilds the character preview, and
 * showEff plays an effect and then closes the parent window.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;


/**
*  转职单个界面
*/
public class ChangeOneoccPanel  : BasePanel
{   

	
	/// <summary>
	/// Its name is rewritten by ToInitdata to "finishChangeOcc", "godotask", "godinishtask" or
	/// "Goup", and onClickHandler dispatches on that name. The initial name "TaskBtn" matches no
	/// branch, so a click does nothing until a state is assigned.
	/// </summary>
	private Button TaskBtn;
	private UILabel TaskName;//任务名字
	private UILabel TaskMes;//任务描述

	
	/// <summary>
	/// Set to 1 in OnStart; ToInitdata declares its own local index that hides this field.
	/// </summary>
	private int index;
	private UIAtlasImage NowSkillicon;
    private UIAtlasImage nextSkillicon;
	/// <summary>
	/// Filled only on the needtype 1 path of ToInitdata and passed to TaskManager.DoTask by the
	/// task clicks.
	/// </summary>
	private string mtaskid;//所需要完成任务的taskid
	/// <summary>
	/// Paired by position with the values of curdata["baseAttr"] in CreatMespoint, so that list is
	/// expected to hold at most three entries.
	/// </summary>
	private string [] arrt={LanUtil.getValue(261025),LanUtil.getValue(261026),LanUtil.getValue(261027)};//属性影响一览

	//new  图片
	private UISprite processbtn;
	private UISprite cgwz;//成为侠客
	private UILabel cgwztxt;
	public UIAtlas Atlas;
	private RotationPlayer rotationPlayer;
	private DragList  dragList;//转职拖拽列表
	/// <summary>
	/// Whole job-change config from ChangeoccManager; "new" holds one entry per step and
	/// "showMesType" holds the info point templates used by CreatMespoint.
	/// </summary>
	private Dictionary<string,object> config;
    /// <summary>
    /// The step dictionary last passed to ToInitdata; CreatMespoint reads its datafrom values from
    /// here, so it must be set first.
    /// </summary>
    private Dictionary<string, object> curdata;
	//表现方式
	private UISprite skillmesPoint;
	private UISprite upgradePoint;
	private GameObject MespointGo;
	private GameObject NumGo;
	private UISprite zz_j; //箭头
    /// <summary>
    /// Indexed by the task's position in the step's tasklist, so positions 0 to 3 are supported.
    /// </summary>
    private string[] chinanum = { LanUtil.getValue(261028), LanUtil.getValue(261029), LanUtil.getValue(261030), LanUtil.getValue(261031) };
    /// <summary>
    /// Slot i holds the position of the i-th showMes entry, so a step can show at most five info
    /// points.
    /// </summary>
    Vector3[] pointP = { new Vector3(285, -90f, 0), new Vector3(286, -260, 0), new Vector3(286, -206, 0), new Vector3(286, -316, 0), new Vector3(510, -270, 0) };
    /// <summary>
    /// Step the player has reached, from ChangeoccManager. Compared with curchoicocc: curnewocc
    /// &gt;= curchoicocc means the shown step is done, and curnewocc + 1 == curchoicocc means it is
    /// the next step.
    /// </summary>
    private int curnewocc;
	/// <summary>
	/// Step shown by this panel, parsed from curdata["index"].
	/// </summary>
	private int curchoicocc;

	private UILabel NeedTxt;

	UILabel zhuanzhilabel;


	/// <summary>
	/// needcombat and needLv are set only for needtype 2 and are checked again when "Goup" is
	/// clicked.
	/// </summary>
	float needcombat;
	int needLv;
	
   
    private UIEffect effect;
	


    private CameraModelContainer modelContainer;

    public ChangeOneoccPanel()
    {
    }

    /// <summary>
    /// config and index are set before the atlas request, because the load callback OnInitUI reads
    /// config["new"] to fill the drag list.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        config = ChangeoccManager.GetInstance().GetChangeoccconfig();
        transform.name = "ChangeOneoccPanel";
        index = 1;
        // The "?" is stripped from the atlas path before loading; UI building waits for the
        // OnInitUI callback.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("changocc","").Replace("?", ""), OnInitUI, null,null,null,LoadRequest.LoadType.UI);
    }

    

    /// <summary>
    /// Runs once after the atlas loads and builds every static widget. The skill and upgrade points
    /// stay hidden until ToInitdata chooses which ones a step uses.
    /// </summary>
    private void OnInitUI(LoadParam param)
    {
        this.Atlas = param.uiatlas;
		// Starts the manager's selected step at 1 each time the panel is built.
		ChangeoccManager.GetInstance ().nowindex = 1;

        UISprite din = UICreate.createUISprite(this.gameObject, "window_jiange", 780 - 555, -236 - 2, null, null);
		din.depth = -1;
		din.SetDimensions(50, 440);
        
		UISprite di = UICreate.createUISprite(this.gameObject, "board2", 500+5, -236 -1, null, null);
		di.depth = -1;
		di.SetDimensions(968, 438);


        UISprite din2 = UICreate.createUISprite(this.gameObject, "window_jiange", 780, -236 + 1, null, null);
        din2.depth = -1;
        din2.SetDimensions(56, 434);
        // Rotated 180 degrees so this separator mirrors din.
        din2.transform.localEulerAngles = new Vector3(0, 0, 180);

        Image imagedi8 = UICreate.createImage(this.gameObject, UrlManager.GetImagesPath("bg/bgdb_4.png"), 507 + 365, -236 - 56, 464/2, 660/2);
        imagedi8.setEnable(false);
        imagedi8.setGray(false);

        Image ima = UICreate.createImage(this.gameObject, UrlManager.GetImagesPath("bg/bgdb_3.png"), 507 + 365, -236 - 195, 464/2, 76/2);
        ima.setEnable(false);
        ima.setGray(false);

		UISprite topdi = UICreate.createUISprite (this.gameObject, "board1", 497+4, -43, null, null);

        topdi.depth = 0;
		topdi.SetDimensions(502,50);
			
        // The "processbtn" name is what onClickHandler matches to open the progress window.
        processbtn = UICreate.createUISprite(this.gameObject, "jdmb", 215 + 503, -236 - 182, new UIEventListener.VoidDelegate(onClickHandler), this.Atlas);
        processbtn.depth = 6;
        processbtn.name = "processbtn";

        zz_j = UICreate.createUISprite(this.gameObject, "jiantou", 500, -42, null, null);

		TaskBtn = UICreate.createButton(this.gameObject, LanUtil.getValue(261032), 913, -484, 154, 56, 28);
        TaskBtn.name = "TaskBtn";
		TaskBtn.setDepth(2);
		TaskBtn.onClick = onClickHandler;
        TaskBtn.setSize(150, 53);
        TaskBtn.styleName = "ButtonOrange";

        RedPoint tipPoint = UICreate .createRedPoint(TaskBtn.gameObject, "btnChangeOneocc", 68, 18);
		tipPoint.depth =3;

        // Holds the current and next skill icons. ToInitdata moves it to a pointP slot when
        // showMes contains "1".
        skillmesPoint = UICreate.createUISprite(this.gameObject, "dian_biaoshi1", 285, -90, null, null);
        skillmesPoint.name = "skillmesPoint";
        skillmesPoint.depth = 2;

				UICreate.createLabelType(skillmesPoint.gameObject, LanUtil.getValue(261033), 107024, 70, 0).depth=2;

		NowSkillicon = UICreate.createUIAtlasImage (skillmesPoint.gameObject, UrlManager.ModuleAtlasPath("skill","411100004"), 111, -63, 80, 80);
		NowSkillicon.setDepth(2);
        UICreate.createUIAtlasImage(skillmesPoint.gameObject, UrlManager.ModuleAtlasPath("skill", "activeSkillBg"), 111, -63, 80, 80).setDepth(1);

        nextSkillicon = UICreate.createUIAtlasImage(skillmesPoint.gameObject, UrlManager.ModuleAtlasPath("skill","411100004"), 249, -63, 80, 80);
        nextSkillicon.setDepth(2);
        UICreate.createUIAtlasImage(skillmesPoint.gameObject, UrlManager.ModuleAtlasPath("skill", "activeSkillBg"), 249, -63, 80, 80).setDepth(1);

        UILabel label = UICreate.createLabelType(skillmesPoint.gameObject, "", 101024, 0, 0);
        label.depth = 2;
        label.pivot = UIWidget.Pivot.TopLeft;
        label.spacingY = 10;
        label.transform.localPosition = new Vector3(127, 12, 0);
        label.text = LanUtil.getValue(261096);
        skillmesPoint.gameObject.SetActive(false);
		
		zhuanzhilabel = UICreate.createLabelType (this.gameObject, LanUtil.getValue (310204), 127024, 342, -380);
		zhuanzhilabel.depth = 2;

        // Shown and moved to a pointP slot when showMes contains "2".
        upgradePoint = UICreate.createUISprite(this.gameObject, "dian_biaoshi1", 285, -90, null, null);
        upgradePoint.depth = 2;
        upgradePoint.name = "upgradePoint";

        UICreate.createLabelType(upgradePoint.gameObject, LanUtil.getValue(261078), 107024, 74, 0).depth=2;
        UICreate.createLabelType(upgradePoint.gameObject, LanUtil.getValue(261083), 108022, 38, -40).depth=2;
        UICreate.createLabelType(upgradePoint.gameObject, LanUtil.getValue(261084), 108022, 140, -40).depth=2;

        upgradePoint.gameObject.SetActive(false);
		
        //角色展示
        dragList = new DragList(gameObject, new Vector4(-1,-186f,242,430), DragList.Horizontal, "dragList");
        dragList.setCell<ChangeOccCell>(67, 242, 1, 1, 0f, 0);
        dragList.setLocation(146, -58, 0);
        dragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
        dragList.setBarVisible(false);
        dragList.dragable(true);
        // One depth above the parent window so the list draws over it.
        dragList.depth = ChangeLifeWindow.instance.getParentDepth()+1;
		// Every entry under config["new"] becomes one list cell, in the dictionary's enumeration
		// order.
		Dictionary<string,object> childconfig = config ["new"] as Dictionary<string,object> ;
        dragList.setListData(new List<object>(childconfig.Values));
			
		// MespointGo and NumGo are containers for generated widgets, so ToInitdata can destroy
		// their children and rebuild them for another step.
		MespointGo=UICreate.createGameObject (this.gameObject, 0, 0);
        NumGo = UICreate.createGameObject(this.gameObject, 0, 0);
		//任务名字
		TaskName = UICreate.createLabelType (this.gameObject, "", 101020, 600, -385);
		TaskName.depth = 2;
		
		//需要做的任务描述
		TaskMes = UICreate.createLabelType (this.gameObject, "", 101020, 480, -340, 500, 95);
		TaskMes.depth = 2;
        TaskMes.spacingY = 5;
		TaskMes.overflowMethod = UILabel.Overflow.ResizeHeight;
		TaskMes.pivot=UIWidget.Pivot.TopLeft;
		// This position replaces the one given to createLabelType, because the pivot was changed
		// to TopLeft.
		TaskMes.transform.localPosition = new Vector3 (305, -406);
		
		NeedTxt = UICreate.createLabelType (this.gameObject, "", 101020, 600, -375);
		NeedTxt.pivot = UIWidget.Pivot.TopLeft;
		NeedTxt.spacingY = 5;
		NeedTxt.depth = 2;
		
		NeedTxt.transform.localPosition = new Vector3 (312, -404);
		
		
		
		cgwz = UICreate.createUISprite (this.gameObject, "cgwz", 497+19, -252-140, null, Atlas);
		cgwz.depth = 2;
        
		cgwztxt = UICreate.createLabelType (this.gameObject, LanUtil.getValue(261037), 101020, 486, -436);
		cgwztxt.depth = 2;
		
        // Hosts the RotationPlayer that SetrotationPlayer creates.
        modelContainer = UICreate.create<CameraModelContainer>(this.gameObject,835,-236,0f);
        modelContainer.SetSize(610, 600);
		
    }


	/// <summary>
	/// Creates one info point under MespointGo at pos, titled from data["title"]. If
	/// data["datafrom"] is empty, the static data["mes"] is shown. Otherwise the text comes from
	/// curdata under the key named by datafrom, and an unmatched key leaves the text empty.
	/// </summary>
	private void CreatMespoint(string type,Dictionary<string,object> data,Vector3 pos)
	{
		
		//小点点
		UISprite point = UICreate.createUISprite (MespointGo.gameObject, "dian_biaoshi1", 490, -90, null, null);
		point.depth = 2;
		point.transform.localPosition = pos;
		
        UILabel label1 = UICreate.createLabelType(point.gameObject, LanUtil.getValue(""), 120024, 19, 0);
		label1.depth = 2;
		label1.pivot = UIWidget.Pivot.Left;
		
		
        UILabel labeltype = UICreate.createLabelType(point.gameObject, "", 101020, 650, -118);
		labeltype.depth = 2;
		labeltype.pivot = UIWidget.Pivot.TopLeft;
		labeltype.spacingY =2;
		labeltype.transform.localPosition = new Vector3 (15, -16, 0);
		label1.text = "[3c646e]" + data["title"].ToString();
		
		string datafrom = data["datafrom"].ToString ();
		
		if (string.IsNullOrEmpty (datafrom)) {

			labeltype.text = "[3c646e]"+data["mes"].ToString ();
		} else {
			
			switch (datafrom) {
			case "Unlockequipname"://转职后的的名字
				
				List<object> nameList= curdata["Unlockequipname"]as List<object>;
				
				if(nameList!=null)
				{

					// The list holds one name per career, and career is 1-based, hence the minus
					// one.
					labeltype.text="[c88700]" + nameList[PlayerData.getInstance().data.career - 1].ToString();
				}
				break;
			case "baseAttr":
				
				List<object> attrlist= curdata["baseAttr"]as List<object>;
				
				
				string attrString=string.Empty;
				for(int i=0;i<attrlist.Count;i++)
				{
					// Each pass puts the colour tag at the front again and appends the next label
					// from arrt with its value.
					attrString="[3c646e]"+attrString+ arrt[i] +"[-][82460a] +"+ attrlist[i] +"[-] ";
				}
				
				
				labeltype.text=attrString;
				
				
				break;
			case "Unlocknewfun":
				
				labeltype.text="[3c646e]"+ curdata["Unlocknewfun"].ToString();
				break;

			case "Unlocknewcopy":
				labeltype.text="[3c646e]" + curdata["Unlocknewcopy"].ToString();

				
				break;
				
			case "UnlocknewSkill":
				
				List<object> unlocknewSkilllist= curdata["UnlocknewSkill"]as List<object>;
				
				string skillString=string.Empty ;
				for(int i=0;i<unlocknewSkilllist.Count;i++)
				{
					// Skill entries are joined with no separator.
					skillString=skillString+unlocknewSkilllist[i];
				}
				
				
				

				labeltype.text="[3c646e]" + skillString;
				break;
				
			case "StrengPoint":
				// data["mes"] is the format template, and curdata["StrengPoint"] fills its {0}.
				labeltype.text="[3c646e]"+ string.Format(data["mes"].ToString(),curdata["StrengPoint"]);
				
				break;
				
			default:
				break;
			}
		
				
		
		}
		
	}
	
	
    /// <summary>
    /// Dispatches on the clicked object's name. TaskBtn's name is set by ToInitdata, so the same
    /// button performs different actions depending on the step's state.
    /// </summary>
    private void onClickHandler(GameObject go)
    { 
        if (go.name == "processbtn")
		{
			//开启进度界面
			ChangeoccManager.GetInstance ().nowindex =curchoicocc;
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam( "ChangeoccprocessWindow"));
			
			
		} 
		else if (go.name == "godotask")
		{
			// The task listed under unlockmapidtasklist for this step must be END; otherwise the
			// step's Mes text floats on screen and nothing else happens.
			if (TaskManager.GetInstance ().GetMainTaskState (JsonUtil.getString (ChangeoccManager.GetInstance ().GetChangeoccconfig (), "new." + curchoicocc + ".unlockmapidtasklist"))!=TaskState.END) {
				
				FloatTextControl .addCenterMulti(JsonUtil.getString (ChangeoccManager.GetInstance ().GetChangeoccconfig (), "new." + curchoicocc + ".Mes"));
				
				return;

			}
			if(ChangeLifeWindow.instance!=null)
			{
				// The parent window is destroyed before DoTask, so the task starts with this
				// window gone.
				ChangeLifeWindow.instance.destroy();
			}
			TaskManager.GetInstance ().DoTask(mtaskid);
			
		}else if (go.name == "godinishtask")
		{
			if(ChangeLifeWindow.instance!=null)
			{
				ChangeLifeWindow.instance.destroy();
			}
			TaskManager.GetInstance ().DoTask(mtaskid);
		}else if(go.name=="finishChangeOcc")
		{
			// Requests the job change itself; the actual change is handled by whoever listens for
			// "sDoChangeLife".
			AppFacade.getInstance().SendNotification ("sDoChangeLife",0);
			
			//请求转职接口
		}else if(go.name=="Goup")
		{
			// Opens the strengthen-methods popup when the level or the combat value is below the
			// thresholds from the last needtype 2 refresh. When both are met this branch does
			// nothing more.
			if(PlayerData.getInstance().data.level<needLv)
			{
				strong();
                return;
			}

			if(PlayerData.getInstance().data.fighting<needcombat)
			{
                strong();
                return;
			}



			
		}
    }


    private void strong()
    {
        // Builds the popup's data from StrongManager's function list and shows StrongButtonWindow
        // above the parent window.
        StrongBttonData data = new StrongBttonData();
       
        List<string> strongbtnlist = StrongManager.GetInstance().ReturnFunction();
       
        // Copied into a new list, so later changes to the popup's list do not touch the manager's
        // list.
        data.m_fuctonBtn = new List<string>(strongbtnlist);
        data.m_title = LanUtil.getValue(273054);//[c98300]这些是提升你的方法[-]
        data.m_panelType = StrongPanelType.Strong;

        //设置StrongButtonWindow位置状态
        StrongButtonWindow SW = StrongButtonWindow.GetInstance();
        SW.SetPosition(-130, 0, 0);
        SW.setDataBtton(data);//根据数据刷新数显示
		// Uses ChangeLifeWindow.instance without a null check, so the parent window must still
		// exist.
		SW.SetDepth (ChangeLifeWindow.instance.getParentDepth()+40);
    }
    public override void dispose()
    {
        base.dispose();
    }

    public void OnDestroy()
    {
        dispose();
    }

    public void ToInitdata(object data)
    {
        	// With no job-change info, the method returns before anything is cleared, so the
        	// previous step's display stays as it was.
        	if (ChangeoccManager.GetInstance ().ChangeOccInfo == null) {
			return;
		}

		
		for(int i=0;i<this.MespointGo.transform.childCount;i++)
		{
			// Destroy is deferred to the end of the frame, so childCount stays fixed during the
			// loop and every child is removed.
			Destroy (this.MespointGo.transform.GetChild(i).gameObject);
		}
		
        for (int i = 0; i < this.NumGo.transform.childCount; i++)
        {
            Destroy(this.NumGo.transform.GetChild(i).gameObject);
        }

        skillmesPoint.gameObject.SetActive(false);
        upgradePoint.gameObject.SetActive(false);
		//parse	
		curdata = data as Dictionary<string,object> ;

		 curnewocc=ChangeoccManager.GetInstance().GetnewOcc();

		 // A non-numeric index throws here, before any widget state is changed.
		 curchoicocc=int.Parse( curdata["index"].ToString () );
		
		List<object> roleinformation = curdata["UnlockequipModel"] as List<object>;
		
		
		// UnlockequipModel holds one pair per career; element 0 is the weapon and element 1 the
		// cloth, as SetrotationPlayer takes them.
		List<object> modellist=roleinformation[PlayerData.getInstance().data.career-1]as List<object>;
		
		
		//角色展示
		SetrotationPlayer(MoreUtil.equip(modellist[0].ToString ()),MoreUtil.equip(modellist[1].ToString ()));
		
		//小点点		
		
		List<object> showMesList = curdata ["showMes"] as List<object>;
		Dictionary<string,object>  typedata=config["showMesType"]  as Dictionary<string,object>;
		
		// Entry i is placed at pointP[i]. For example, showMes ["1","3","2"] puts the skill point
		// at slot 0, a CreatMespoint built from the "3" template at slot 1, and the upgrade point
		// at slot 2.
		for (int i=0; i<showMesList.Count; i++) {
			
			string type=	showMesList[i].ToString ();
			
			switch(type)
			{
			case "1"://技能
				
				List< object > skilliconlist= curdata ["skilliconlist"] as List<object>;
				
				if(skilliconlist!=null)
				{
					List<object> nexticonlist=skilliconlist[PlayerData.getInstance().data.career-1]as List<object>;
					
                    // Per career, element 0 is the current skill icon and element 1 the
                    // strengthened one.
                    NowSkillicon.Url = UrlManager.ModuleAtlasPath("skill", nexticonlist[0].ToString());
					//强化后的图片
                    nextSkillicon.Url = UrlManager.ModuleAtlasPath("skill", nexticonlist[1].ToString());
				}
				
				
				skillmesPoint.gameObject.SetActive(true);
				skillmesPoint.transform.localPosition=pointP[i];
				break;
				
			case "2"://具体点
				upgradePoint.gameObject.SetActive (true);
				
				upgradePoint.transform.localPosition=pointP[i];
				
				break;
				
				
			default:
				CreatMespoint(type ,typedata[showMesList[i].ToString ()]as Dictionary<string,object>,pointP[i]);
				break;
			}
			
		}

		
		

		//等级显示
		
		if(curchoicocc>1)
		{
			// For step 3 this draws "2" at x 420 and "3" at x 590 with the arrow between them;
			// step 1 draws a single number at x 500.
			steoccnum(curchoicocc-1, new Vector3(420,-42,0),107024);
			
			steoccnum(curchoicocc, new Vector3(590,-42,0),129024);
		}
		else
		{
			steoccnum(curchoicocc, new Vector3(500,-42,0),107024);
		}
		
		// The arrow appears only when two numbers are drawn.
		zz_j.gameObject.SetActive(curchoicocc>1);
		
		cgwztxt.text= string.Format(LanUtil.getValue(261037),curchoicocc);
		
		
		// needtype 1 means the step requires tasks; needtype 2 means it requires thresholds for
		// step, level and combat.
		int needtype= int.Parse(curdata["needtype"].ToString ());
		
		// Reached steps show cgwz; unreached steps show zhuanzhilabel plus the task widgets or
		// NeedTxt, depending on needtype.
		cgwz.gameObject.SetActive(curnewocc>=curchoicocc);
		cgwztxt.gameObject.SetActive(curnewocc>=curchoicocc);
		zhuanzhilabel.gameObject.SetActive(curnewocc < curchoicocc);
		this.TaskName.gameObject.SetActive(needtype==1 && curnewocc < curchoicocc);

		this.TaskMes.gameObject.SetActive (needtype == 1  && curnewocc < curchoicocc);
		processbtn.gameObject.SetActive(needtype==1 && curnewocc < curchoicocc);
		NeedTxt.gameObject.SetActive(needtype==2 && curnewocc < curchoicocc);
	
		// The action button appears only for the step directly after the reached one.
		TaskBtn.gameObject.SetActive (curnewocc+1 ==curchoicocc);
		
		if(needtype==1)
		{
			//取任务列表
			List<object> tasklistlist= curdata["tasklist"]as List<object>;
			

            // Local index chooses the chinanum label and hides the field of the same name.
            int index = 0;
            
			// With three tasks and schedule 1, mtaskid is tasklist[1] and index is 1. With
			// schedule 3, or when the step is already reached, the last task is used with index 2.
			if(ChangeoccManager.GetInstance().ChangeOccInfo.schedule==tasklistlist.Count || curnewocc >= curchoicocc ) // 都完成了不做判断
			{
				mtaskid=tasklistlist[tasklistlist.Count-1].ToString ();
                index = tasklistlist.Count - 1;


				
			}
			else
			{
                mtaskid = tasklistlist[ChangeoccManager.GetInstance().ChangeOccInfo.schedule].ToString();

                index = ChangeoccManager.GetInstance().ChangeOccInfo.schedule;
               
			}
			
			
			
			TaskVO tvo=TaskManager.GetInstance().GetTaskVO (mtaskid);
			
			
			// Only the next step shows a task name; later steps show a level requirement instead,
			// with one text for step 5 and another for every other step.
			this.TaskName.text = curnewocc + 1 == curchoicocc ? LanUtil.getValue(261040) + chinanum[index] + ": " + TaskConfig.GetTaskName(mtaskid) : "";
            this.TaskMes.text = curnewocc + 1 == curchoicocc ? TaskConfig.GetTaskdesc(mtaskid) : curchoicocc == 5 ? LanUtil.getValue(261128)/*[e61e1e]角色达到80级[-]*/ :LanUtil.getValue(261129)/*[e61e1e]角色达到100级[-]*/;
			
			
			
			
			// When every task is counted as done, the button becomes the finish action. The task
			// state check below runs afterwards and can still rename the button.
			if(ChangeoccManager.GetInstance().ChangeOccInfo.schedule==tasklistlist.Count)
			{
				
				TaskBtn.setText (LanUtil.getValue (261041));
				TaskBtn.name = "finishChangeOcc";
				
			}
			
			
			// An accepted or in-progress task makes the button "godotask"; a finished one makes it
			// "godinishtask". Any other state keeps the earlier name.
			if(tvo!=null)
			{
				if(tvo.state ==TaskState.ACCEPT  ||  tvo.state==TaskState.PROCESSING)
				{
					//进行中
					TaskBtn.setText (LanUtil.getValue (261042));
					
					TaskBtn.name = "godotask";
				}
				else if(tvo.state==TaskState.FINISH)
				{
					TaskBtn.setText (LanUtil.getValue (261043));
					
					TaskBtn.name = "godinishtask";
				}
			}
			
			
		}
		else if(needtype==2)
		{//等级的判断
			
			// The config value is scaled by 10000, so 1.5 becomes 15000.
			needcombat= float.Parse( curdata["needcombat"].ToString ())*10000;
			
			needLv= int.Parse( curdata["needLv"].ToString ());
			
			int needocc= int.Parse( curdata["needocc"].ToString ());
			
		    string all="";
			
			
			// The first line shows the required values in grey. The second shows the player's
			// values, green where a requirement is met and red where it is not.
			all=string.Format(LanUtil.getValue(261127),"[828282]"+needocc,"[828282]"+ needLv,"[828282]"+needcombat)+"\n";
            all = all + string.Format(LanUtil.getValue(261127), (curnewocc >= needocc ? "[007819]" : "[e61e1e]") + curnewocc + "[-]",
                (PlayerData.getInstance().data.level >= needLv ? "[007819]" : "[e61e1e]") + PlayerData.getInstance().data.level + "[-]",
                (PlayerData.getInstance().data.fighting >= needcombat ? "[007819]" : "[e61e1e]") + PlayerData.getInstance().data.fighting) + "[-]";
			
			
			// Only when all three requirements are met does the button become the finish action;
			// otherwise it opens the strengthen popup through "Goup".
			if(curnewocc>=needocc && PlayerData.getInstance().data.level>=needLv && PlayerData.getInstance().data.fighting>=needcombat)
			{
				TaskBtn.setText (LanUtil.getValue (261041));
				TaskBtn.name = "finishChangeOcc";
			}
			else
			{
				TaskBtn.setText (LanUtil.getValue (LanUtil.getValue(310205))/*"前往强化"*/);
				TaskBtn.name = "Goup";
			}
			
			NeedTxt.text=all;
		}
	}
	
    /// <summary>
    /// The label goes under NumGo, so the next ToInitdata removes it. Numbers up to 10 are shifted
    /// 20 left: num 3 at x 500 is drawn at x 480.
    /// </summary>
    public void steoccnum(int num, Vector3 pos, int type)
    {
        GameObject okgo = UICreate.createGameObject(NumGo, 0, 0);

		pos.x = num > 10 ? pos.x : pos.x - 20;

        okgo.transform.localPosition = pos;

        UILabel name = UICreate.createLabelType(okgo, ItemCommand.getInstance().NumberToChinese(num) + LanUtil.getValue(310206)/*"转职"*/,
            type, 0, 0, 1, 1, 20);

        
    }

    public void Updatashowdata()
    {
        
        // Returns when OnInitUI has not run yet, since nextSkillicon is created there.
        if (nextSkillicon == null) return;
        //刷新
        string cccod = PlayerData.getInstance().data.occCareer.ToString();
         List<object> occlist= JsonUtil.getMiniObject (ChangeoccManager .GetInstance ().GetChangeoccconfig (), "new." + curchoicocc +".UnlockequipModel") as   List<object>;
		if(occlist!=null)
		{
			// The first digit of occCareer selects the career pair, so occCareer 21 picks index 1.
			List<object> modellist=occlist[int.Parse(cccod.Substring (0,1))-1]as List<object>;
			
			if(ChangeLifeWindow.instance!=null)
			{
				SetrotationPlayer(MoreUtil.equip(modellist[0].ToString ()),MoreUtil.equip(modellist[1].ToString ()));
			}
			
		}
    }

	
	//设置角色
	public void SetrotationPlayer(ToolVO a1,ToolVO a2)
	{
		
		// The previous preview is destroyed first, so only one model exists in the container.
		if(rotationPlayer!=null)
		{
			rotationPlayer.destroy();
			rotationPlayer=null;
		}
		
		UsData data=new UsData ();
data.occCareer =PlayerData.getInstance().data.occCareer;
data.cid =  PlayerData.getInstance().data.cid;
data.srcCid = PlayerData.getInstance().data.srcCid;
data.category = 	PlayerData.getInstance().data.category;
data.nickname= "";
data.hp= 1;
data.kind = AnKind.USER;
data.fashionList = PlayerData.getInstance().data.fashionList;
// A new dictionary is built, so the two overrides below do not change the player's own equipment
// dictionary.
data.equipList = new Dictionary<int, EquipVO>(PlayerData.getInstance().data.equipList);
// The preview wears a1 as weapon and a2 as cloth; a value that is not an EquipVO is stored as
// null.
data.equipList [ToolUtil.PART_WEAPON_1] = a1 as EquipVO;
data.equipList [ToolUtil.PART_CLOTH] = a2 as EquipVO;
data.wingId = PlayerData.getInstance().data.wingId;
data.wingLvl = PlayerData.getInstance().data.wingLvl;
data.talismanId = PlayerData.getInstance().data.talismanId;
data.talismanGrade = PlayerData.getInstance().data.talismanGrade;
data.IsUI = true;
data.dir = 0;
data.GangGas = PlayerData.getInstance().data.GangGas;

rotationPlayer = new RotationPlayer(modelContainer.GetContentGo(),"", data, null, null);
		
		
		rotationPlayer.setLocation(23, 4, -200);
		
		rotationPlayer.setLocalScale (0.8f,0.8f,0.8f);
		
		rotationPlayer.setColliderCenter(0,-2596,0);
		rotationPlayer.setColliderSize(300, 350);
		
		rotationPlayer.avatar.transform.parent.localEulerAngles = Vector3.zero;
		
        modelContainer.GetContentGo().transform.localPosition = new Vector3(0, 2000, 0);
	}



	/**
	 * 显示动态效果 
	 * */
	public void showEff()
	{
		// Any earlier effect is removed, so repeated calls never stack effects.
		if(effect != null)
		{
			Destroy(effect.gameObject);
		}

		effect = UICreate.createEffect(this.gameObject, UrlManager.ModelPath ("GUI_ZTzhuanzhi", "effects/mainUI"), 364, -222, 0f, loadfish);
		// Invoke finds the method by its name string, so renaming closeOccWin requires changing
		// this string too.
		Invoke ("closeOccWin",1.2f);

	}

    private void loadfish(GameObject go)
    {
        // Applied once the effect has loaded, on the loaded object's transform.
        EffectUtil.SetRenderQueue(go.transform, 3590);
    }

	/**
	 * 分离窗口
	 * **/
	private void closeOccWin()
	{
		// The null check lets this run safely even when the parent window was already closed
		// during the 1.2 second delay.
		if(ChangeLifeWindow.instance!=null)
		{
			ChangeLifeWindow.instance.destroy();
		}
	}
}
