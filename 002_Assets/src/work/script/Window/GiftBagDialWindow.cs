/*
 * Runs a 12-slot prize dial. OnStart registers the mediator, builds the UI and loads the flash
 * effect. rGetDailInfo stores the landing slot, the item index and 12 item entries, and SetData
 * places them around a ring. A use click adds two full laps to the target and starts a frame
 * timer. Each PlayEffect call moves the flash one slot until the step count reaches the target. It
 * then stops, marks the landing slot, copies its prize to the centre, and sends sUseDail and
 * sGetPackInfo.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class GiftBagDialWindow : Window {
	private GiftBagDailMediator mediator;
	private UIAtlasSimpleBg bgs;
	
	//3D 角色模型
	private GameObject playerModel;
	private GameObject bgEffect;
	private Button useBtn;
	private UILabel totalCount;
	private UILabel currentCount;
	private CheckBox skip;
	private GameObject effectObj;			//格子闪光
	private GameObject itemList;
	private GameObject selectEffect;		//选中道具
	private GameObject centerEffect;		//中间道具
	/// <summary>
	/// Twelve x,y slot positions going clockwise on screen from slot 0 at the top; centerPos is the
	/// middle of the ring.
	/// </summary>
	private float[,] posArr = { {204f,12f},{297f,12f},{380f,-60f},{452f,-136f},{452f,-222f},
		{380f,-298f},{297f,-363f},{204f,-363f},{125f,-298f},{50f,-222f},{50f,-135f},{123f,-62f} };
	private Vector3 centerPos = new Vector3(248f,-180f,0f);
	private GameObject selectObj;
	/// <summary>
	/// count is the current step, startPoint is the slot where the last spin stopped, and playCount
	/// is the step at which the spin ends.
	/// </summary>
	private int count = 0;					//记数
	private int startPoint = 0;				//落点
	public int playCount;					//结束点
	private Dictionary<int, ToolImage> imageDic;
	private List<PackUpdateVO> packVOList;
	private int itemIndex;
	protected override void OnStart()
	{
		base.OnStart();
		imageDic = new Dictionary<int, ToolImage>();
		packVOList = new List<PackUpdateVO>();
		mediator = new GiftBagDailMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);
		gameObject.name = "GiftBagDial";
		initUI ();
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_zhanbu","effects"), loadEffectsCompleted, null);
	}
	
	//初始化Ui
	private void initUI()
	{
		setSize (550, 490);
		abu.gameObject.SetActive (false);
		bgs = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("giftBag","giftBagBg"),280,-245,550,490);
		bgs.name = "BackGround";
		SetModelEnable();
		useBtn = UICreate.createButton (content,LanUtil.getValue(100218),500,-400,154,56,28);
		useBtn.name = "UseBtn";
		useBtn.setDepth (1);
		useBtn.onClick = this.OnUseClick;
		totalCount = UICreate.createLabel (content, LanUtil.getValue (107562),227,-290,100,30,20);
		totalCount.name = "TotalCount";
		totalCount.depth = 1;
		totalCount.pivot = UIWidget.Pivot.Center;
		currentCount = UICreate.createLabel (content,LanUtil.getValue(107563),257,-325,100,30,20);
		currentCount.name = "CurrentCount";
		currentCount.depth = 1;
		skip = UICreate.createCheckBox (content, LanUtil.getValue (107564), 30, -400);
		skip.name = "Skip";
		itemList = new GameObject ("ItemList");
		itemList.transform.parent = content.transform;
		itemList.transform.localPosition = new Vector3 (30, -20,-0.01f);
		itemList.transform.localScale = Vector3.one;
	}
	
	private void SetData(Hashtable data)
	{
		// Exactly 12 slots are built, so packVOList needs at least 12 entries; imageDic gets keys
		// 0-11, and Add throws if a key is already there.
		for (int i=0; i<12; i++) {
			GameObject item = new GameObject("Item"+i);
			item.transform.parent = itemList.transform;
			UISlicedSprite grid = UICreate.createImageGrid(item);
			grid.transform.localPosition = new Vector3(0,0,0.5f);
			grid.SetDimensions(65,65);
			grid.depth = 1;
			PackImage item_pack = item.AddComponent<PackImage>();
			item_pack.setSize(60,60);
			item_pack.setLocation(posArr[i,0],posArr[i,1],-1.5f);
			// The id goes through Convert.ToInt32 and back to a string, so the lookup key is its
			// plain integer form.
			int id = System.Convert.ToInt32 (packVOList[i].id);
			item_pack.Value =MoreUtil.getVoById (id.ToString ());
			item_pack.setPackImageDepth(3);
			item_pack.Value.bind=packVOList[i].bind;
			imageDic.Add(i,item_pack);
		}
		ToolVO info = new ToolVO ();
		info = PackListUtil.getInstance ().getData ((int)data["itemIndex"]);
		totalCount.text = info.name + ":" + info.counts + LanUtil.getValue (110455);
	}
	
	internal void rGetDailInfo( object body )
	{
		Hashtable data = body as Hashtable;
		// propIndex is the landing slot for the first spin; OnUseClick adds 24 to it.
		playCount = (int)(data["propIndex"]);
		itemIndex = (int)(data["itemIndex"]);
		packVOList = data["itemList"] as List<PackUpdateVO>;
		SetData(data);
	}
	
	/// <summary>
	/// Rs the use dail.
	/// </summary>
	/// <param name="body">Body.</param>
	internal void rUseDail( object body )
	{
		Hashtable data = body as Hashtable;
		// Only the target for the next spin changes; the slots stay as they are.
		playCount = (int)(data["propindex"]);
	}
	
	
	private void OnUseClick(GameObject go)
	{
		// A spin is refused while the pack is full (currCounts >= packCounts).
		if (PackListUtil.getInstance ().currCounts >= PackListUtil.getInstance ().packCounts) {
			OperateAlert.getInstance ().show (LanUtil.getValue (107565));
		} else {
			// Example: startPoint 0 and landing slot 5 give playCount 29; steps 0-28 flash slots
			// 0..11, 0..11, 0..4, and at step 29 the spin stops on 29 % 12 = 5.
			count = startPoint;
			playCount += 24;
			if(selectEffect!=null) Object.Destroy(selectEffect.gameObject);
			// With skip selected the timer gets 0 instead of 4 as its first argument, and
			// playEffectsCompleted leaves the flash where it is.
			if(!skip.Selected) FrameTimerManager.getInstance().add(4, 0, PlayEffect);
			else FrameTimerManager.getInstance().add(0, 0, PlayEffect);
		}
	}
	
	public void PlayEffect() {
		// The target is reached by exact equality, one step per call.
		if (count == playCount) {		//达到转动次数
			FrameTimerManager.getInstance().remove(this.PlayEffect);
			// Turns back on the controls that are turned off on every moving step below.
			skip.GetComponent<BoxCollider>().enabled = true;
			useBtn.enable =true;
			startPoint = count%12;
			if (effectObj != null) effectObj.SetActive(false);
			// The landing slot is passed as the custom parameter, so loadOwnEffectsCompleted puts
			// the select effect on that slot.
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_zhanbu_select","effects"), loadOwnEffectsCompleted, startPoint);
			AppFacade.getInstance().SendNotification ("sUseDail",itemIndex);
			if(itemList!=null)
			{
				if(selectObj!=null)	Object.Destroy(selectObj.gameObject);
				selectObj= new GameObject("SelectImg");
				ToolImage item = selectObj.AddComponent<ToolImage>();
				// Copies the landing slot's item into a new image at the centre, replacing the
				// previous one.
				item.Value = imageDic[startPoint].Value;
				selectObj.transform.parent = itemList.transform;
				item.setSize(64,64);
				item.setLocation(centerPos.x,centerPos.y,centerPos.z);
				item.setPackImageDepth(3);
			}
			AppFacade.getInstance().SendNotification ("sGetPackInfo",2);
			
			// Reset here, then incremented to 1 below; the next click sets count from startPoint
			// anyway.
			count =0;
			ToolVO info = new ToolVO ();
			info = PackListUtil.getInstance().getData (itemIndex);
			// Shows one less than the count read now; when that reaches 0 or below, the use button
			// stays disabled.
			totalCount.text = info.name + ":" + (info.counts-1) + LanUtil.getValue (110458);
			if (info.counts - 1 <= 0) {
				useBtn.enable = false;
			}
		} else {
			playEffectsCompleted (count%12);
			skip.GetComponent<BoxCollider>().enabled = false;
			useBtn.enable =false;
		}
		count++;
	}
	
	private void loadOwnEffectsCompleted(LoadParam param){
		// customParam holds the landing slot passed in PlayEffect.
		int pos = (int)param.customParam;
		selectEffect = Instantiate(param.assetbundle.Load("GUI_zhanbu_select")) as GameObject;
		selectEffect.transform.parent = itemList.transform;
		selectEffect.transform.localScale = Vector3.one;
		selectEffect.name = "DailOwnEffects" + pos;
		selectEffect.transform.localPosition = new Vector3(posArr[pos,0],posArr[pos,1],-1.0f);
		// The centre effect is replaced each time; the slot effect is destroyed at the start of
		// the next use.
		if(centerEffect!=null) {
			Object.Destroy(centerEffect.gameObject);
		}
		centerEffect = Instantiate(param.assetbundle.Load("GUI_zhanbu_select")) as GameObject;
		centerEffect.transform.parent = itemList.transform;
		centerEffect.transform.localScale = Vector3.one;
		centerEffect.name = "DailOwnEffects";
		centerEffect.transform.localPosition = centerPos;
	}
	
	private void playEffectsCompleted(object param)
	{
		// The flash is moved to the slot for this step, then switched off and on again.
		if (!skip.Selected && effectObj != null) {
			int pos = ((int)param);
			effectObj.transform.localPosition = new Vector3(posArr[pos,0],posArr[pos,1],-20f);
			effectObj.SetActive(false);
			effectObj.SetActive(true);
		}
	}
	
	private void loadEffectsCompleted(LoadParam param) {
		// Instantiated only once, hidden at slot 0 until the first moving step.
		if (effectObj == null) {
			effectObj = Instantiate(param.assetbundle.Load("GUI_zhanbu")) as GameObject;
			effectObj.transform.parent = itemList.transform;
			effectObj.transform.localScale = Vector3.one;
			effectObj.transform.localPosition = new Vector3(posArr[0,0],posArr[0,1],-20.0f);
			effectObj.name = "DailEffects";
			effectObj.SetActive(false);
		}
	}
	
	/// <summary>
	/// Sets the pack info panel's background effect to active or inactive, if one exists: it is
	/// hidden when this window opens and shown again in destroy.
	/// </summary>
	private void SetModelEnable(float z = 100f,bool showEffect= false) {
		if (PackWindow.infoPanel.bgEffect != null) {
			bgEffect = PackWindow.infoPanel.bgEffect;
			bgEffect.SetActive(showEffect);
		}
	}
	
	/// <summary>
	/// Removing the frame timer stops PlayEffect, and removing the mediator stops notifications to
	/// this window; the imageDic loop relies on the keys 0..Count-1 that SetData creates.
	/// </summary>
	public override void destroy ()
	{
		base.destroy ();
		if (bgs != null) {
			bgs.Clean();
			bgs = null;
		}
		SetModelEnable(-50f,true);
		if (effectObj != null) {
			Object.Destroy(effectObj.gameObject);
			effectObj = null;
		}
		if(selectEffect!=null){
			Object.Destroy(selectEffect.gameObject);
			selectEffect=null;
		}
		if(centerEffect!=null){
			Object.Destroy(centerEffect.gameObject);
			centerEffect=null;
		}
		if (imageDic!=null&&imageDic.Count>0) {
			for(int i=0;i<imageDic.Count;i++){
				imageDic[i].Clean ();
				Object.Destroy(imageDic[i].gameObject);
			}
			imageDic.Clear();
			imageDic = null;
		}
		if(packVOList!=null)
		{
			packVOList.Clear();
			packVOList=null;
		}
		FrameTimerManager.getInstance().remove(this.PlayEffect);
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("giftBag","uiatlas"));
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
	}
}
