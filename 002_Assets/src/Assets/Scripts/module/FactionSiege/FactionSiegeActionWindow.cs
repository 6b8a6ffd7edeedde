/*
 * Drives the faction siege action window. The constructor stores the static instance and registers
 * its mediator; OnStart loads the module atlas with initUI as the callback and requests activity
 * info. Activity data can reach setData before or after the atlas loads, so setData keeps the
 * proto and initUI applies it once the widgets exist. All four icon sprites share OnButtonClick,
 * which dispatches on each GameObject's name, and SetProclaimText renames the proclaim sprite so
 * one widget switches between proclaiming and entering.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class FactionSiegeActionWindow : Window {

		private static FactionSiegeActionWindow instance = null;
		private UsData modelData;

		private SimpleBg centerBg = null;
		private UISprite owner = null;
        private UISprite rule = null;
        private UISprite apply = null;
        private UISprite proclaim = null;
		private UISprite innercity = null;
		
		private UIAtlas atlas = null;

		private UILabel lblowner = null;
		private UILabel lblcastellan = null;
		/// <summary>
		/// Last activity info received, kept so initUI can apply it if it arrived before the labels
		/// were created.
		/// </summary>
		private Proto.Proto50101603 data = null;

		private FactionSiegeActionMediator mediator = null;
		private RotationPlayer playerModel = null;
		public FactionSiegeActionWindow () {
			instance = this;
			mediator = new FactionSiegeActionMediator (this);
			AppFacade.getInstance ().RegisterMediator (mediator);
		}

		public static FactionSiegeActionWindow Instance{
			get {
				return instance;
			}
		}

		/// <summary>
		/// Builds a UI-only player description from the proto and shows it; cloth and weapon
		/// equipment are added only when their ids are nonzero, with the id passed to
		/// getInstanceEquipVo as a string.
		/// </summary>
		public void setUsData(Proto.Proto80400382 vo){
			UsData u = new UsData();
			u.gender = vo.sex;
			u.occCareer = vo.career;
			u.srcCid = AnUtil.getUserCId (vo.career, vo.sex);
			u.category = "roles";
			u.nickname = "";
			u.hp = 1;
			u.kind = AnKind.USER;
			u.wingId = vo.top_wing_id;
			u.wingLvl = vo.top_wing_level;
			u.IsUI = true;
			if(vo.clothes != 0)
			{
				EquipVO cequip = new EquipVO ();
				cequip = cequip.getInstanceEquipVo (cequip, vo.clothes.ToString());
				u.equipList.Add (ToolUtil.PART_CLOTH, cequip);
			}
			if(vo.weapon != 0)
			{
				EquipVO wequip = new EquipVO ();
				wequip = wequip.getInstanceEquipVo (wequip, vo.weapon.ToString());
				u.equipList.Add (ToolUtil.PART_WEAPON_1, wequip);
			}
			if (vo.fashion_clothes != 0) {
			}
			if(vo.fashion_weapon != 0)
			{
			}
			setPeopleModel (u);
		}

		/// <summary>
		/// Each call makes a new RotationPlayer on this window; the y position is -351 when career
		/// equals 3 and -341 otherwise.
		/// </summary>
		public void setPeopleModel(UsData showData) {
			modelData = showData;
			modelData.IsUI = true;
			playerModel = new RotationPlayer (gameObject, "", modelData, null, null);
			playerModel.setLocation (534, modelData.career == 3 ? -351 : -341, -250);
		}

		protected override void OnStart () {
			setSize (1085, 586);
			name = "factionsiegeaction";
			// Loading is asynchronous: initUI runs only once the atlas is ready, so no widgets
			// exist when this method returns and setData must cope with that.
			LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("factionsiege","").Replace("?",""), this.initUI, null, null, null, 2);
			AppFacade.getInstance ().SendNotification ("sGetFactionSiegeActiveInfo");
			// The salary display stays hidden while this window is open and is shown again in
			// destroy.
			if (HallPanel.instance != null) {
				HallPanel.instance.ShowSalary (false);
			}
		}

		protected override void OnLaterStart () {
			base.OnLaterStart ();
			setCloseBtnDepth(getParentDepth()+1);
			if (abu!=null) abu.gameObject.SetActive (false);
		}

		private void initUI(LoadParam param){
			atlas = param.uiatlas;
			//创建背景
			this.centerBg = UICreate.createSimpleBg (this.gameObject, UrlManager.GetImagesPath ("faction/WhiteBg.png"), -(int)gameObject.transform.localPosition.x, -(int)gameObject.transform.localPosition.y, 1125, 626, 0f);
			this.centerBg.depth = 0;
			this.centerBg.name = "centerBg";
			
			//城主地盘
			lblowner = UICreate.createLabel (content, "", 594, -353,  100, 30, 20); 
			lblowner.name = "lblowner";
			lblowner.depth = 2;
			lblowner.overflowMethod = UILabel.Overflow.ShrinkContent;
			lblowner.alignment = NGUIText.Alignment.Center;
			lblowner.pivot = UIWidget.Pivot.Center;
			// Position is set again after creation, and the 200x18 size with ShrinkContent shrinks
			// long names to fit.
			lblowner.gameObject.transform.localPosition = new Vector3(594, -353, 0f);
			lblowner.SetDimensions (200, 18);
			lblowner.color = Color.white;
			lblowner.effectStyle = UILabel.Effect.None;
			
			//城主名
			lblcastellan = UICreate.createLabel (content, "", 594, -392, 100, 30, 20); 
			lblcastellan.name = "lblcastellan";
			lblcastellan.depth = 2;
			lblcastellan.alignment = NGUIText.Alignment.Center;
			lblcastellan.overflowMethod = UILabel.Overflow.ShrinkContent;
			lblcastellan.pivot = UIWidget.Pivot.Center;
			lblcastellan.gameObject.transform.localPosition = new Vector3(594, -392, 0f);
			lblcastellan.SetDimensions (200, 18);
			lblcastellan.color = Color.white;
			lblcastellan.effectStyle = UILabel.Effect.None;
			
			rule = UICreate.createUISprite (content, "actionexplain", 80, -489, OnButtonClick, atlas);
			rule.SetDimensions (108, 112);
			rule.depth = 1;
			// OnButtonClick switches on this name, so renaming any of these sprites breaks its
			// click handling.
			rule.name = "rule";
			rule.MakePixelPerfect ();
			
			apply = UICreate.createUISprite (content, "applylisticon", 761, -489, OnButtonClick, atlas);
			apply.SetDimensions (108, 112);
			apply.depth = 1;
			apply.name = "apply";
			apply.MakePixelPerfect ();
			
			proclaim = UICreate.createUISprite (content, "proclaimicon", 1001, -489, OnButtonClick, atlas);
			proclaim.SetDimensions (108, 112);
			proclaim.depth = 1;
			proclaim.name = "proclaim";
			proclaim.MakePixelPerfect ();

			innercity = UICreate.createUISprite (content, "factionstoreicon", 881, -489, OnButtonClick, atlas);
			innercity.SetDimensions (108, 112);
			innercity.depth = 1;
			innercity.name = "innercity";
			innercity.MakePixelPerfect ();
			
			//根据数据设置
			if (data != null) {
				setData(data);
			}
		}

		public void setData(Proto.Proto50101603 obj)
		{
			data = obj;
			// lblcastellan serves as the sign that initUI has run; before that the data is only
			// stored. A null name leaves the previous text, and activity_state 2 turns the
			// proclaim icon into the enter icon.
			if (lblcastellan != null) {
				if (data.occupy_league_name != null) lblowner.text = data.occupy_league_name;
				if (data.occupy_leader_name != null) lblcastellan.text = data.occupy_leader_name;
				SetProclaimText(data.activity_state == 2);
			}
		}
		
		/// <summary>
		/// obj must be a Proto50101604, since any other type gives null and the loop then throws.
		/// The leagues form a single page, indexShow counts from 1, and each FactionVo is also
		/// appended to FactionUtil.oldFactionListAllData, which this method never clears.
		/// </summary>
		public void setApplyList(object obj){
			Proto.Proto50101604 b = obj as Proto.Proto50101604;
			Hashtable ht = new Hashtable ();
			ht ["pageNow"] = 1;
			ht ["totalPages"] = 1;
			
			List<object> list = new List<object> ();
			
			Proto.ProtoLeagueItem proto = null;
			for (int i = 0, length = b.league_list.Count; i < length; i++) {
				proto = b.league_list [i];
				FactionVo t = new FactionVo ();
				t.rank = proto.rank_index;
				t.index = proto.league_index;
				t.name = proto.league_name;
				t.lvl = proto.league_lvl;
				t.count = proto.current_count;
				t.fighting = proto.league_force;
				t.leaderName = proto.league_leader;
				t.isApply = proto.apply_flag;
				t.indexShow = i+1;
				
				list.Add (t);
				FactionUtil.oldFactionListAllData.Add (t);
			}
			
			ht ["list"] = list;
			
			ApplyForFactionSiegeWindow.getInstance ().setData (ht);
		}
		
		/// <summary>
		/// Hides the 3D model while the apply list or store opens; does nothing before a model
		/// exists.
		/// </summary>
		public void SetPlayerActive(bool isShow)
		{
			if (playerModel != null && playerModel.content != null)
			{
				playerModel.content.SetActive (isShow);
			}
		}
		
		/// <summary>
		/// Both "proclaim" and "entertreasury" come from the same sprite, depending on the name
		/// SetProclaimText last set.
		/// </summary>
		private void OnButtonClick (GameObject go) {
			switch (go.name) {
			case "rule":
				TipsPanel.getInstance ().ShowWindow ("[044d83]" + LanUtil.getValue (108100) + "[-]", LanUtil.getValue (110273), 526, 273, 20, 0, 0, true);
				break;
			case "apply":
				ApplyForFactionSiegeWindow.getInstance ().callShow ();
				SetPlayerActive(false);
				break;
			case "proclaim":
				MyAlert.getInstance ().showWindow ("", onConfirmClick, LanUtil.getValue (110277), null, 0, false, 24, 450, 250, 480, true);
				// The cost label, gold icon and text are added as extra children of the shared
				// MyAlert object after showWindow builds it.
				MoneyLabel label = UICreate.createMoneyLabel (MyAlert.getInstance ().gameObject, 1, 110, -90, -0.01f);
				label.setDepth (1);
				label.setText (" x200000");
				UISprite goldIcon = UICreate.createUISprite (MyAlert.getInstance ().gameObject, "204000017", 110, -140, null, atlas);
				goldIcon.SetDimensions (31, 31);
				UILabel labelGoldSet = UICreate.createLabel (MyAlert.getInstance ().gameObject, LanUtil.getValue (110275), 129, -133, 100, 30, 20);
				break;
			case "entertreasury":
				AppFacade.getInstance ().SendNotification ("sEnterFactionSiege");
				break;
			case "innercity":
				AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("factionsiegestore", 0, 1, null, null));
				SetPlayerActive(false);
				break;
			default:
				break;
			}
		}

		private void SetProclaimText(bool isopen)
		{
			if (isopen) {
				proclaim.spriteName = "entertreasuryicon";
				proclaim.name = "entertreasury";
			} else {
				proclaim.spriteName = "proclaimicon";
				proclaim.name = "proclaim";
			}
		}

		private void onConfirmClick () {
			// With none of that item in the pack, the alert closes and OpenWindow is called 0.3
			// seconds later by name through Invoke, so renaming OpenWindow breaks this; otherwise
			// the proclaim request is sent.
			if(PackListUtil.getInstance().getDragInfoVO("204000002", true).counts == 0)
			{
				MyAlert.getInstance().destroy();
				Invoke( "OpenWindow", 0.3f);
			}
			else
			{
				AppFacade.getInstance ().SendNotification ("sProclaimSiege");
			}
		}

		private void OpenWindow()
		{
			MyAlert.getInstance ().showWindow (LanUtil.getValue (110276), buy, "", null, 0, false, 24, 450, 250, 480, true);
		}

		private void buy()
		{
			// With less than 10 gold no request is sent and a message is shown instead.
			if (PlayerData.getInstance().data.moneyData.gold >= 10)
			{
				AppFacade.getInstance ().SendNotification ("sProclaimSiege");
			} else {
				OperateAlert.getInstance ().show (LanUtil.getValue (110277));
			}
		}

		private void open()
		{
			AppFacade.getInstance ().SendNotification ("sProclaimSiege");
		}

		/// <summary>
		/// Restores the salary display, destroys the model, unregisters the mediator by name and
		/// releases the atlas before base.destroy.
		/// </summary>
		public override void destroy() {
			atlas = null;
			if (HallPanel.instance != null) {
				HallPanel.instance.ShowSalary (true);
			}
			if(playerModel != null)
			{
				playerModel.destroy();
			}
			AppFacade.getInstance ().RemoveMediator ("FactionSiegeActionMediator");
			LoadManager.getInstance().removeResource(UrlManager.ModelPath("factionsiege","uiatlas"));
			base.destroy();
		}
	}
