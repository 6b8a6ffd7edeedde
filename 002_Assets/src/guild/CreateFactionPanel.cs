/*
 * A dialog for creating a new faction. The player types a name, and the dialog checks it against
 * its placeholder, the text filter and two currency balances. When every check passes, it sends
 * the "sCreateFaction" notification with the name as the body and closes itself. The cancel button
 * only closes the dialog.
 */
using UnityEngine;
using AssemblyCSharp;

public class CreateFactionPanel : SubWindow
{
	protected override void OnStart ()
	{
		base.OnStart();
		z = -800;
		InitUI();
	}
	
	public override void destroy ()
	{
		LoadManager.UnloadUnusedAssets();
		base.destroy ();
	}

	private void InitUI()
	{
		setSize(490, 285);
		abt = LanUtil.getValue("108118");
		UISprite back = UICreate.createUISprite(content,"board2",248,-45);
		back.SetDimensions(435,200);
		Button btnCon = UICreate.createButton(content,LanUtil.getValue("108119"),332,-178,154,56,28);
		btnCon.name = "ConfirmBtn";
		btnCon.setDepth(2);
		btnCon.setSize(150,50);
		btnCon.onClick = OnBtnClick;
		btnCon.styleName = "ButtonSure";
		Button btnCel = UICreate.createButton(content,LanUtil.getValue("108124"),161,-178,154,56,28);
		btnCel.name = "ConfirmBtn1";
		btnCel.setDepth(2);
		btnCel.setSize(150,50);
		btnCel.onClick = OnBtnClick;
		btnCel.styleName = "ButtonCancel";
		// The input is parented to gameObject rather than content, so its position is set
		// explicitly on the next lines instead of through the create call's coordinates.
		FactionNameInput = UICreate.createInput(gameObject,0,0,100,30);
		FactionNameInput.name = "FactionNameInput";
		FactionNameInput.transform.localPosition = new Vector3(82,-45,-1);
		FactionNameInput.setSize(350,40);
		FactionNameInput.SetoverflowMethod(UILabel.Overflow.ClampContent);
		// This placeholder text is compared again in OnBtnClick, so an input the player never
		// edited is rejected like an empty one.
		FactionNameInput.setText(LanUtil.getValue("108121"));
		FactionNameInput.setDepth(3);
		// Both limits apply: 6 characters and 12 bytes.
		FactionNameInput.maxChars = 6;
		FactionNameInput.maxBytes = 12;
		FactionNameInput.SetLabPos(new Vector3(5,-12,0));
		
		UILabel lab = UICreate.createLabelType(content,"",101020,86,-80,1,1,20);
		lab.name = "mes";
		lab.pivot = UIWidget.Pivot.BottomLeft;
		lab.spacingY = 10;
		lab.text = LanUtil.getValue("108120");
		lab.effectStyle = UILabel.Effect.None;
	}
	private void OnBtnClick(GameObject go)
	{
		if(go.transform.name == "ConfirmBtn")
		{
			// The first rejection: the name is still the placeholder text or is empty.
			if(FactionNameInput.getText() == LanUtil.getValue("108121") || FactionNameInput.getText() == "" )
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(108139));
				return;
			}
			if(FilterText.GetInstance().IsInvalid(FactionNameInput.getText(),false,3))
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(108140));
				return; 
			}
			if (!MoneyConfig.isEnoughMoney(10, 3)){
				
				// The amount passed to the charge prompt is 10 minus the current gold. For
				// example, with 4 gold the prompt receives 6.
				ChargePromptWindow.getInstance().ShowWindow ((int)(10-PlayerData.getInstance ().data.moneyData.gold),1,null);
				return;
			}
			if (!MoneyConfig.isEnoughMoney(5000000, 1)) {
				FloatTextControl.addCenterMulti (LanUtil.getValue(LanUtil.getValue(310345)));
				return;
			}
			// The typed name is the notification body. The dialog closes right after sending,
			// without waiting for any reply.
			AppFacade.getInstance().SendNotification("sCreateFaction",FactionNameInput.getText());
			destroy();
		}
		else if(go.transform.name == "ConfirmBtn1")
		{
			destroy();
		}
	}
   
    private TextInput FactionNameInput;
}
