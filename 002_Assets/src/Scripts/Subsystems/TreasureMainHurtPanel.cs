/*
 * Shows the damage ranking for the tracked treasure boss, or a fallback prompt when no boss is
 * tracked. OnStart builds two groups: objBoss with the rank list and the player's own rank, name,
 * damage and gap text, and objNull with lblNone and lblGo in the same spot. LoopSec runs every
 * second and toggles the groups from curMainHurtBossID, requesting the rank while a boss exists.
 * rUpdateInfo fills the labels from ObtainTreasureManager, and rUpdateBossBeAttack swaps lblNone
 * for lblGo. In scenes 1082000 to 1082999 an extra evil line appears and the background grows.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
/*
 * 藏宝界面
 * 
 * */
public class TreasureMainHurtPanel : BasePanel
{
	private UILabel lblMy,lblRank,lblName,lblHurt,lblEvil,lblNone,lblGo;
	private GameObject objBoss,objNull;
	private DragList _list;
	private UISprite lblFlag;
	/// <summary>
	/// Boss id picked in rUpdateBossBeAttack; onGO looks it up again when clicked.
	/// </summary>
	private int curGOID;

	//祸乱之血
	void UpdateEvil() {
		// Depends on objBoss from OnStart; calls made earlier do nothing.
		if(objBoss == null)return;
		// Integer division drops the last three digits, so any scene id from 1082000 to 1082999
		// matches.
		if (MapConfig.currSceneId/1000*1000 == 1082000) {
			// Created on the first matching call and reused afterwards.
			if(lblEvil == null)lblEvil = UICreate.createLabelType(objBoss, "", 101, -102,-223,200,30,20);
			int evil = ObtainTreasureManager.getinstance().getForbiddenEvil();
			// Capped to fit the /100 display; a value of 130 shows as 100/100.
			evil = evil > 100 ? 100 : evil;// 取值部分
			string str = LanUtil.getValue(LanUtil.getValue(310808)) + "[41ff00]"+evil+"/100";
			lblEvil.text = str;
		}
	}
	
	protected override void OnStart ()
	{
		UISprite bg2 = UICreate.createUISprite(this.gameObject, "board9", 0, 0);
		bg2.SetDimensions(310, 178);
		bg2.depth = -1;
		bg2.transform.localPosition = new Vector3(49, -65);
		if (MapConfig.currSceneId/1000*1000 == 1082000) {// 新增祸乱之血
			bg2.SetDimensions(338, 264);
			bg2.transform.localPosition = new Vector3(63, -110);
		}
		
		objBoss = UICreate.createGameObject(this.gameObject,0,0);
		objBoss.name = "objBoss";
		// Hidden until LoopSec sees a boss id.
		objBoss.gameObject.SetActive(false);
		objNull = UICreate.createGameObject(this.gameObject,0,55);
		objNull.name = "objNull";
		
		UILabel lblTimes = UICreate.createLabelType(objBoss, LanUtil.getValue(201002), 144,  -80, 5,1,1,18);
		lblTimes.depth = 1;
		
		UILabel lblTitle2 = UICreate.createLabelType(objBoss, LanUtil.getValue(115081), 144, -7, 5,1,1,18);
		lblTitle2.depth = 1;
		
		UILabel lblTitle3 = UICreate.createLabelType(objBoss, LanUtil.getValue(115082), 144,  77, 5,1,1,18);
		lblTitle3.depth = 1;
		
		lblNone = UICreate.createLabelType(objNull, LanUtil.getValue(115087), 101,  62, -120,1,1,18);
		lblNone.depth = 1;
		UIEventListener.Get(lblNone.gameObject).onClick=onNone;
		// Large collider, so a click anywhere in the empty area fires onNone.
		BoxCollider c = lblNone.gameObject.AddComponent<BoxCollider>();
		c.size = new Vector3(340, 196);
		
		lblGo = UICreate.createLabelType(objNull, LanUtil.getValue(115094), 101,  62, -120,320, 1,20);
		lblGo.overflowMethod = UILabel.Overflow.ResizeHeight;
		lblGo.depth = 1;
		UIEventListener.Get(lblGo.gameObject).onClick=onGO;
		c = lblGo.gameObject.AddComponent<BoxCollider>();
		c.size = new Vector3(340, 196);
		c.center = new Vector3(160, 0);
		lblGo.pivot = UIWidget.Pivot.Left;
		lblGo.transform.localPosition = new Vector3(-96, -120);
		// lblGo shares lblNone's area; rUpdateBossBeAttack keeps only one of them active.
		lblGo.gameObject.SetActive(false);
		
		lblRank = UICreate.createLabelType(objBoss, "1", 144, -87,-176,1,1,18);
		lblFlag = UICreate.createUISprite(objBoss, "db_txt_gs", 170, -176);
		lblFlag.SetDimensions(54, 31);
		lblFlag.depth = 5;
		lblName = UICreate.createLabelType(objBoss, "11", 144, -6,-176,1,1,18);
		lblHurt = UICreate.createLabelType(objBoss, "0", 144,  45,-176,96, 20,18);
		
		lblMy = UICreate.createLabelType(objBoss, "", 144,  -2,-200,1,1,18);
		lblMy.depth = 1;
		lblMy.pivot = UIWidget.Pivot.Left;
		lblMy.transform.localPosition = new Vector3(-92, -200);
		UpdateEvil();// 祸乱之血更新		
		// First run is immediate, then once per second while the component is enabled.
		InvokeRepeating ("LoopSec",0,1);
	}
	
	private void onNone(GameObject obj) {
		// 跳转到财宝 排站信息
		if(FunctionManager.GetInstance().IsOpenedFunction("Dabao")){
			AppFacade.getInstance ().SendNotification ("menuOpen",new ModuleParam("ObtainTreasure", 0, 0, null, 2));
		}else{
			FunctionManager.GetInstance().ShowWarn("Dabao");
		}
	}
	private void onGO(GameObject go) {
		Dictionary<string,object> bossInfo = ObtainTreasureManager.getinstance().getBossByID(curGOID);
		// The boss may no longer be known, in which case the click does nothing.
		if(bossInfo == null) return;
		ObtainTreasureManager.getinstance().GotoField(bossInfo);
		// Clears red point 216, which rUpdateBossBeAttack sets when offering a boss.
		RedPointManager.GetInstance().SetState(216,false);
	}
	
	//每秒执行一次
	private void LoopSec() {
		// While the panel is inactive, nothing is toggled and no rank request is sent.
		if(gameObject.activeSelf) {
			if(ObtainTreasureManager.getinstance().curMainHurtBossID != 0) {
				objBoss.gameObject.SetActive(true);
				objNull.gameObject.SetActive(false);
				ObtainTreasureManager.getinstance().isMainHurtRequest = true;
				PlayerConnect.GetBossHurtRank(ObtainTreasureManager.getinstance().curMainHurtBossID);
			}else{
				objBoss.gameObject.SetActive(false);
				objNull.gameObject.SetActive(true);
			}
		}
		
	}
	
	public void rUpdateInfo() {
		setList();
		// Rank 0 means the player is unranked, so text key 201021 is shown instead of a number.
		lblRank.text = ObtainTreasureManager.getinstance().getMyBossHurtRank() == 0? LanUtil.getValue(201021) : ObtainTreasureManager.getinstance().getMyBossHurtRank().ToString();
		lblFlag.spriteName = ObtainTreasureManager.getinstance().getMyBossHurtFlag();
		lblName.text=PlayerData.getInstance().data.nickname;
		lblHurt.text = NumberUtil.FormatCount(ObtainTreasureManager.getinstance().getMyBossHurtDamage());	
		// First place shows text 115095 with getDiffDamageFromFirToSec; every other rank shows
		// text 115083 with getMyDiffBossHurtDamage.
		if(ObtainTreasureManager.getinstance().getMyBossHurtRank() == 1) {
			lblMy.text = string.Format(LanUtil.getValue(115095),NumberUtil.FormatCount(ObtainTreasureManager.getinstance().getDiffDamageFromFirToSec()));
		}else{
			lblMy.text =string.Format (LanUtil.getValue(115083),NumberUtil.FormatCount(ObtainTreasureManager.getinstance().getMyDiffBossHurtDamage()));
		}
		
		// Puts lblMy's left pivot at lblRank's x minus half its width.
		lblMy.transform.localPosition = new Vector3(lblRank.transform.localPosition.x - lblRank.width/2, -200);
	}
	
	public void rUpdateBossBeAttack(int id) {
		// An id of -1 means no boss: lblNone is shown, lblGo is hidden and red point 216 is
		// cleared.
		if(id == -1) { //不存在
			if(lblNone != null) {
				lblNone.gameObject.SetActive(true);
				lblGo.gameObject.SetActive(false);
				RedPointManager.GetInstance().SetState(216,false);
			}
		}else {
			// Acts only while the empty state is visible, meaning no main-hurt boss is tracked.
			if(objNull != null && objNull.gameObject.activeSelf) {
				Dictionary<string,object> b = ObtainTreasureManager.getinstance().getBossByID(id);
				if(b != null) {
					// A boss is offered only if its level plus 100 is below the player's level; a
					// level 50 boss needs player level 151 or higher.
					if(int.Parse(b["level"].ToString()) + 100 < PlayerData.getInstance().data.level) {//防止区域和boss等级问题越级
						curGOID = id;
						lblNone.gameObject.SetActive(false);
						lblGo.gameObject.SetActive(true);
						lblGo.text = "BOSS[u]" + b["name"].ToString() + LanUtil.getValue(115094) + "[-]"; 
						RedPointManager.GetInstance().SetState(216,true);
					}
				}
			}
		}
	}
	
	private void setList() {
		// Created on the first update and reused, with later calls only replacing its data.
		if(_list == null) {
			_list = new DragList(this.objBoss,new Vector4(10,-61,364,150),DragList.Horizontal,"dragList");
			this._list.setLocation(64,-20,0);
			this._list.setBarVisible(false);
			this._list.dragable(true);
			this._list.depth = 3;
			this._list.setCell<TreasureMainHurtItem>(27,365,1,1,0f,0);
		}
		
		_list.setListData(ObtainTreasureManager.getinstance().getBossHurtRankList());
	}

	/// <summary>
	/// The body is ignored; only the evil line is refreshed.
	/// </summary>
	internal void refreshDate (object body)
	{
		UpdateEvil ();
	}
}
