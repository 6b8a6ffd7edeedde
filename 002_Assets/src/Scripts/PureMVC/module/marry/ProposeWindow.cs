/*
 * Shows a received proposal and sends the player's answer. SetOpenData stores the MarryMeMsg, and
 * InitUI, run from OnStart, builds the panel and calls initdata to put the proposer's name in the
 * notice. The name therefore appears only if the data was set before InitUI ran.
 */
using UnityEngine;
using msg;

public class ProposeWindow: SubWindow
{
	UILabel Notice;
	MarryMeMsg MarryMeMsgdata;
	protected override void OnStart()
	{
		z = -550;
		this.setSize (0, 0);
		this.frameGo.gameObject.SetActive (false);
		InitUI ();
	}
	public override void destroy ()
	{
		
		LoadManager.UnloadUnusedAssets();
		base.destroy ();
	}
	private void InitUI()
	{
		updateReaderQ(3400);
		Image backimage = UICreate.createImage (this.content, UrlManager.GetImagesPath ("marry/qh_bg2.png"), 0, 90, 637, 547);
		backimage.setEnable (false);
		backimage.setGray (false);
		backimage.setDepth (1);

		UISprite closebg = UICreate.createUISprite (this.content, "board9", 0,0, new UIEventListener.VoidDelegate(OnBtnClick), null);
		closebg.name="CloseBtn";
		closebg.SetDimensions(1500,1500);
		closebg.depth=0;

		Button Agreebtn = UICreate.createButton (this.content, LanUtil.getValue("286011"), 69,45, 154, 56, 28);
		Agreebtn.name="Agreebtn";
		Agreebtn.SetStyleName("ButtonCheng");
		Agreebtn.onClick=OnBtnClick;
		Agreebtn.setSize (130, 58);
		Agreebtn.setDepth (2);
		
		Button Refusebtn = UICreate.createButton (this.content, LanUtil.getValue("286012"), -78,45, 154, 56, 28);
		Refusebtn.name="Refusebtn";
		Refusebtn.SetStyleName("ButtonCheng");
		Refusebtn.onClick=OnBtnClick;
		Refusebtn.setSize (130, 58);
		Refusebtn.setDepth (2);
		Notice = UICreate.createLabelType(this.content, "", 101022, 0, 150, 1, 1, 20);
		Notice.name="Notice";
		Notice.depth=2;
		initdata ();
	}
	
	public void initdata(){
		if (MarryMeMsgdata == null)
			return;
		Notice.text=string.Format(LanUtil.getValue("286013"),MarryMeMsgdata.name);
	}
	
	void OnBtnClick(GameObject go)
	{
		// The full-screen backdrop is named CloseBtn, so clicks on it are swallowed. Agree sends
		// sreplyMarryMe with 0, Refuse with 1, and either one closes the window.
		if (go.name != "CloseBtn") {
			AppFacade.getInstance().SendNotification("sreplyMarryMe",go.transform.name=="Agreebtn"?0:1);
			this.destroy();
		}
	}
	
	/// <summary>
	/// Null is ignored; any other object that is not a MarryMeMsg sets the stored message to null.
	/// </summary>
	public override void SetOpenData (object data)
	{
		if (data != null) {
			MarryMeMsgdata=data as MarryMeMsg;
		}
	}
}
