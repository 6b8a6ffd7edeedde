/*
 * Shows a confirmation dialog before the player heads to an invasion collect point. Go walks the
 * player along the configured path and closes the dialog, while Cancel only closes it. The
 * checkbox writes SpanManager.isshowalert, which SpaninvadePanel reads before opening this dialog
 * again, so ticking it skips the dialog on later steal clicks.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;
using System.Collections.Generic;


public class SpaninvadeAlert : SubWindow {

	private CheckBox dot;

	protected override void OnStart()
	{
		InitUI();
	}

	public override void destroy()
	{
		LoadManager.UnloadUnusedAssets();
		base.destroy();
	}

	private void InitUI()
	{
		setSize(450, 250);
		// abt and updateReaderQ are base-window members; their values come from the localization
		// table and a fixed id.
		abt = LanUtil.getValue("105110");
		updateReaderQ(3400);

		UISprite kuang = UICreate.createUISprite(content, "board2", 226, -22, null, null);
		kuang.SetDimensions (420, 150);
		UILabel lab3=UICreate.createLabelType (gameObject, "", 101022, -38, 16, 400, 1, 20);
		lab3.pivot = UIWidget.Pivot.Top;
		lab3.spacingY = 5;
		lab3.overflowMethod = UILabel.Overflow.ResizeHeight;
		lab3.transform.localPosition=new Vector3(226f,-30f,0f);
		lab3.text = LanUtil.getValue ("288078");

		Button GotoBtn = UICreate.createButton (content, LanUtil.getValue("264022") , 340, -140, 154, 56, 28);
		GotoBtn.name = "GotoBtn";
		GotoBtn.setDepth (2);
		// Both buttons share OnBtnClick, which tells them apart by the names set just above, so
		// renaming a button breaks its click.
		GotoBtn.onClick = OnBtnClick;

		Button Cannelbtn = UICreate.createButton (content, LanUtil.getValue("281036") , 125, -140, 154, 56, 28);
		Cannelbtn.name = "CancelBtn";
		Cannelbtn.setDepth (2);
		Cannelbtn.styleName = "ButtonOrange";
		Cannelbtn.onClick = OnBtnClick;
		CheckBox box=UICreate.createCheckBox (content, LanUtil.getValue ("288079"), 185, -75);
		box.onClick+= OnCheckBoxClick;
		box.fontSize=18;
		box.setDepth (3);

	}

	void OnCheckBoxClick (GameObject go)
	{
		CheckBox p = go.GetComponent<CheckBox> ();
		// A ticked box means the dialog should not be shown again, so the flag stores the inverse
		// of Selected.
		SpanManager.GetInstance ().isshowalert=!p.Selected;
	}

	void OnBtnClick(GameObject go){
		if(go.transform.name == "GotoBtn" ){

			// A level below 390 uses DcollectPos and any higher level uses HcollectPos, which is
			// the same split the panel uses for its direct navigation.
			List<object> path =JsonUtil.getMiniObject(SkyStairConfig.getInvadeConfig(),PlayerData.getInstance().data.level<390?"DcollectPos":"HcollectPos") as List<object>;
			SpanManager.GetInstance().navigateContinue(RolePlayer.HOOK, path,-1);
			destroy();


		}else if(go.transform.name == "CancelBtn"){
			destroy();			
		}

	}

}
