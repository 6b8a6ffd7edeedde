/*
 * Shows a popup before the team enters a copy, with one card per member showing title and name,
 * level, fighting power and whether that member has accepted. A 30-step countdown runs. When it
 * ends, a member who is not leader and has pressed no button sends "SacceptEnterCopy" with 0
 * automatically. The buttons send 0 to confirm, 1 to cancel and close, or 2 once the player is
 * already in the accept list. Updatedata rebuilds the cards and the confirm button's label from
 * TeamManager's team and acceptList. The static instance points at the open popup from OnStart
 * until destroy.
 */
using System;
using Object = UnityEngine.Object;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using System.Linq;
using msg;

public class TeamintoconfirmPanel : SubWindow
{
    /// <summary>
    /// One member card. Its widgets are built once and later filled or hidden by index.
    /// </summary>
    private class MemberCeil
    {
		private NumberImage fightingImage;
		private UILabel NameTxt;
		private UILabel LvTxt;
		private UISprite Icon;
        private GameObject go;
		public bool isupdate=false;
		private UILabel labok;
	
		public MemberCeil(GameObject parent, float x = 0f, float y = 0f)
		{

			go = UICreate.createGameObject(parent, x, y);

			UIAtlasSimpleBg IconFrame = UICreate.createUIAtlasSimpleBg (go,UrlManager.ModuleAtlasPath ("gameCopy", "zddb_kuang"),0,0,1,1);
			IconFrame.depth = 1;
			IconFrame.SetDimensions (260, 370);
			
			UIAtlasSimpleBg headbg = UICreate.createUIAtlasSimpleBg (IconFrame.gameObject, UrlManager.ModuleAtlasPath ("gameCopy", "zddb_quan"),0,50,154,154);
			headbg.setDepth (2);

			Icon = UICreate.createUISprite(headbg.gameObject, "000", 0f, 0f, null, ChatManager.GetInstance().uiAtlas);
			Icon.SetDimensions (92, 92);
			Icon.depth = 5;

			NameTxt = UICreate.createLabelType (IconFrame.gameObject, "", 124, 0, -80, 1, 1, 20);
			NameTxt.depth = 5;
			NameTxt.pivot = UIWidget.Pivot.Center;

			UISprite fightframe = UICreate.createUISprite (IconFrame.gameObject, "jianbian_zhanli", 0f, - 120f);
			fightframe.depth = 2;
			fightframe.SetDimensions(250,52);

			fightingImage = UICreate.create<NumberImage>(fightframe.gameObject);
			fightingImage._depth = 3;
			fightingImage.name = "fightingImage";
			fightingImage.numWidth = 15;
			fightingImage.setLocation(-36,1);
			fightingImage.setDimensions(22, 26);
			fightingImage.prefix = "Num_zhandouli_";

			labok = UICreate.createLabelType (IconFrame.gameObject, "", 101024, 0, -158, 1, 1, 20);
		}

		public void Updatedata(TeamMemVo MemVo)
		{
			// Label text is the title name, then the member name, then "  Lv" and the level text
			// that ChangeoccManager derives from level and career.
			NameTxt.text = PlayerTitleManager.GetInstance().GetTitleName(MemVo.title)+MemVo.name + "  Lv"+ChangeoccManager.GetInstance().GetLevellabbylvocc(MemVo.lv,MemVo.career);
            DebugManager.Log(MemVo.fighting + "角色战力：" + MemVo.name);
			fightingImage.setNum(MemVo.fighting);
			// The head sprite is named by the career value.
			Icon.spriteName = MemVo.career.ToString();
			// The status text depends on whether this member's objId is already in the copy's
			// acceptList.
			if(TeamManager.GetInstance().copyList.acceptList.Contains(MemVo.objId))
			{
				labok.text = LanUtil.getValue(281129);
			}
			else
			{
				labok.text = LanUtil.getValue(281130);
			}
		}
		public void _SetActive(bool isshow)
		{
			go.gameObject.SetActive(isshow);
		}
		
    }
	private UISpriteCountDown sprTime;
	UIAtlasImage jinru;
	UIAtlasImage jijiang;
	private Button ConfirmBtn;
	public static TeamintoconfirmPanel instance;
	public bool ishaveConfirm;
	protected override void OnStart()
	{
        z = -550;
		InitUI ();
		instance = this;
		ishaveConfirm = false;
	}
	public override void destroy()
	{
		instance = null;
		AssemblyCSharp.LoadManager.UnloadUnusedAssets ();
		base.destroy ();
	}
	#region UI


	private List<MemberCeil> Memberlist;

	public bool isneedSend=false;

	void InitUI()
	{
		updateReaderQ (3590);
		// Hides the close button, so only the two buttons and the countdown act on this popup.
		btnClose.gameObject.SetActive (false);

		setSize(870,520);

		abt = LanUtil.getValue (281035);

		UISprite Pal = UICreate.createUISprite (content, "board2" ,436,  -155);
		Pal.SetDimensions (830, 430);

		GameObject all=UICreate.createGameObject(content);

		Button CancelBtn = UICreate.createButton (base.gameObject, LanUtil.getValue (281036), 610, -480, 154, 56, 28);
		CancelBtn.setSize(150, 50);
		CancelBtn.name = "CancelBtn";
		CancelBtn.styleName = "ButtonAutono";
		CancelBtn.setDepth (2);
		CancelBtn.onClick = OnBtnClick;
		CancelBtn.gameObject.SetActive (true);

		sprTime = UICreate.create<UISpriteCountDown> (all, 0, 0, 0);
		sprTime.transform.localPosition = new Vector3(445,-160);
		sprTime.transform.parent = all.transform;
		// Counts down from 30 with sprites prefixed "fh_" and calls OnS_ACCEPTENTERCOPY when it
		// finishes.
		sprTime.show (30, "fh_", OnS_ACCEPTENTERCOPY);

		// Here ishaveConfirm only chooses which countdown caption is visible. OnStart resets it to
		// false once InitUI returns.
		ishaveConfirm = TeamManager.GetInstance().Myisleader();
		jijiang = UICreate.createUIAtlasImage(all, UrlManager.ModuleAtlasPath("gameCopy", "jijiangjinrufuben"), 445, -240, 303, 61);
		jijiang.setDepth(10);

		jinru = UICreate.createUIAtlasImage(all, UrlManager.ModuleAtlasPath("gameCopy", "jinrudaojishi"), 445, -240, 251, 61);
		jinru.setDepth(10);
		jinru.gameObject.SetActive(!ishaveConfirm);
		jijiang.gameObject.SetActive(ishaveConfirm);

		ConfirmBtn = UICreate.createButton (base.gameObject, LanUtil.getValue (281037), 780, -480, 154, 56, 28);
		ConfirmBtn.setSize(150, 50);
		ConfirmBtn.name = "ConfirmBtn";
		ConfirmBtn.styleName = "ButtonOrange";
		ConfirmBtn.setDepth (2);
		ConfirmBtn.onClick = OnBtnClick;
		// Only non-leaders get the confirm button.
		ConfirmBtn.gameObject.SetActive (!TeamManager.GetInstance().Myisleader());

		UICreate.createLabelType (base.gameObject, LanUtil.getValue (281038), 124, 250, -485,1,1,24);

		UISprite zuduilvtitle = UICreate.createUISprite (Pal.gameObject, "board1" ,0,192);
		zuduilvtitle.SetDimensions (830, 42);

	
		UILabel roomTitle = UICreate.createLabelType(all, "", 127, 420, 40, 1, 1, 20);
		roomTitle.depth = 2;
		roomTitle.pivot = UIWidget.Pivot.Center;
		// Builds a title such as "<target>Lv.30-40" from the team target name and the team's level
		// range.
		roomTitle.text = TeamManager.GetInstance().GetTeamtragetname() + "Lv." + TeamManager.GetInstance().MyTeamMes.minLevel + "-" + TeamManager.GetInstance().MyTeamMes.maxLevel;
		Memberlist=new List<MemberCeil>();
		// One card per possible team slot, placed 275 apart: slot 0 at x 165, slot 1 at 440, slot
		// 2 at 715.
		for(int i=0;i<TeamManager.maxcount;i++)
		{
			MemberCeil Mem=new MemberCeil(base.gameObject,165+i*275,-245);
			Memberlist.Add(Mem);
		}

		// Integer division rounds the team kind down to a multiple of 1000, for example 4321 gives
		// 4000.
		int fubenKind = TeamManager.GetInstance().MyTeamMes.kind/1000*1000;
		bool result = TaskDailyManager.GetInstance().GetRemainingstatebyid (fubenKind.ToString());

		if (!result) 
		{
			// When the check for that kind fails, the kind's "assistScore" entry, if present, is
			// floated as a centre message.
			object assistScore = TaskDailyManager.GetInstance().getAttrByEntry(fubenKind,"assistScore");
			if(assistScore != null)
			{
				FloatTextControl.addCenterMulti(string.Format (LanUtil.getValue (104159), assistScore.ToString()));
			}
		}

		Updatedata ();
		isneedSend = true;
	}

	public void Updatedata()
	{
		List<double> agreeLeaveIds = TeamManager.GetInstance ().copyList.acceptList;
		// Once the local role has accepted, the button is renamed "ConfirmBtncal" and restyled.
		// OnBtnClick dispatches on that name, so the same button then sends 2 instead of 0.
		if (agreeLeaveIds.Contains (PlayerData.getInstance ().data.roleId)) {
			ConfirmBtn.setText( LanUtil.getValue (281131));
			ConfirmBtn.name = "ConfirmBtncal";
			ConfirmBtn.SetStyleName("ButtonCancel");
		} else {
			ConfirmBtn.setText( LanUtil.getValue (281037));
			ConfirmBtn.name = "ConfirmBtn";
			ConfirmBtn.SetStyleName("ButtonOrange");
		}

		// Hides every card and then shows the first mems.Count of them. This requires mems.Count
		// to be no greater than TeamManager.maxcount, the number of cards built.
		for (int i=0; i<Memberlist.Count; i++) 
		{	
			Memberlist[i]._SetActive(false);
		}
		for (int i=0; i<TeamManager.GetInstance().MyTeamMes.mems.Count; i++) 
		{	
			Memberlist[i]._SetActive(true);
		}
		List<TeamMemVo> Members = TeamManager.GetInstance ().MyTeamMes.mems;
		for(int i=0;i<Members.Count;i++)
		{
			TeamMemVo teamVo = Members[i];
			Memberlist[i].Updatedata(teamVo);
		}

	}

	void OnBtnClick(GameObject go)
	{
		// Dispatches on the clicked object's name, which Updatedata switches between "ConfirmBtn"
		// and "ConfirmBtncal".
		if (go.transform.name == "CancelBtn") {
			// isCloseView becomes 0 on cancel and 1 on "ConfirmBtncal". A plain confirm leaves it
			// unchanged.
			TeamManager.GetInstance ().isCloseView = 0;
			AppFacade.getInstance ().SendNotification ("SacceptEnterCopy", 1);
			destroy ();
		} else if (go.transform.name == "ConfirmBtn") {
			ishaveConfirm = true;
			AppFacade.getInstance ().SendNotification ("SacceptEnterCopy", 0);
			btnClose.gameObject.SetActive (false);
        }
		else if (go.transform.name == "ConfirmBtncal") {
			ishaveConfirm = true;
			TeamManager.GetInstance ().isCloseView = 1;
			AppFacade.getInstance ().SendNotification ("SacceptEnterCopy", 2);
			btnClose.gameObject.SetActive (false);
		}
	}
	
	private void OnS_ACCEPTENTERCOPY()
	{

        // Auto-confirms only for a non-leader who has pressed neither confirm button. Both button
        // paths set ishaveConfirm, so this cannot send a second time.
        if (!TeamManager.GetInstance().Myisleader() && !ishaveConfirm)
		{
			AppFacade.getInstance().SendNotification("SacceptEnterCopy", 0);
		}
		if (sprTime != null) {
			// Removes the countdown once it has fired.
			Destroy (sprTime.gameObject);
		}
	}
	#endregion
}
