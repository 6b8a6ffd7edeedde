/*
 * Shows the gift-code page as a standalone 1000x530 window. OnStart names it, creates and
 * registers an ExchangePackageMediator, and builds the background, hint label, 32-character input
 * and exchange button. The button sends the typed code with "sexchange", or shows the 267020
 * prompt when the box is empty. destroy removes the mediator by name before the base teardown.
 */
using UnityEngine;
using AssemblyCSharp;

public class ExchangePackageWindow:Window
{
	private TextInput ExchangePackageInput;
	
	private ExchangePackageMediator mediator;
	private LuaButtonList buttonList;

	protected override void OnStart ()
	{	
		this.transform.name = "ExchangePackageWindow";
		this.mediator = new ExchangePackageMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);
		this.setSize (1000, 530);
		this.OnInitUI ();
	}
	
	private void OnInitUI ()
	{		
		GameObject tmpbuttonList = new GameObject ("ButtonList");
		buttonList = tmpbuttonList.AddComponent<LuaButtonList> ();
		tmpbuttonList.layer = this.content.layer;
		tmpbuttonList.transform.parent = this.content.transform;
		buttonList.setType (26, "ExchangePackageWindow", "ButtonSwitch");
		Image sprite = UICreate.createImage(this.gameObject,UrlManager.GetImagesPath("bg/"+"fuli_BG1.jpg"),500,-300,968,436);
		sprite.setEnable(false);
		sprite.setGray(false);

		UICreate.createLabelType(this.gameObject,LanUtil.getValue(310845),139020,536,-406,FontStyle.Bold,1,20);
		
		
		// The input is created at a placeholder size and then moved and resized in the lines
		// below.
		this.ExchangePackageInput = UICreate.createInput(this.gameObject,0,0,100,30);
		this.ExchangePackageInput.name = "ExchangePackageInput";
		this.ExchangePackageInput.transform.localPosition = new Vector3(635,-393,-1);
		this.ExchangePackageInput.setSize (270,30);
		this.ExchangePackageInput.SetoverflowMethod (UILabel.Overflow.ClampContent);
		this.ExchangePackageInput.setDepth (3);
		ExchangePackageInput.maxChars = 32;
		ExchangePackageInput.maxBytes = 32;
		ExchangePackageInput.ishowbg = false;
		
		Button btn = UICreate.createButton(this.gameObject,LanUtil.getValue(267019),606,-552,154,56,28);
		btn.name = "ExchangeBtn";
		btn.styleName="ButtonOrange";
		btn.setDepth (2);
		btn.onClick = this.onClickHandler;
		
	}
	

	protected override void OnLaterStart()
	{
		base.OnLaterStart ();
		abv.gameObject.SetActive (true);
		this.ChangeSprTitleTxt (LanUtil.getValue (LanUtil.getValue (310844)));
		
	}
	
	private void onClickHandler(GameObject go)
	{
		string str = this.ExchangePackageInput.Value;
		
		// Only an exactly empty string is rejected; spaces pass through to the request.
		if(str == "")
		{
			FloatTextControl.addCenterMulti(LanUtil.getValue(267020));
			return;
		}
		
		// The raw input text is the notification body, with no trimming or other checks beyond
		// emptiness.
		AppFacade.getInstance().SendNotification("sexchange",str);
		
		
	}

	public override void destroy()
	{	
		// Undoes the registration made in OnStart.
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		base.destroy();
	}
	
}
