/*
 * Shows the proposal-success panel over a fixed background image. Only when PersonMarryInfo exists
 * with isGroom 1 does it add a button, which sends S_reqChooseWedding and closes the panel;
 * otherwise the panel has no button of its own.
 */
using UnityEngine;

public class ProposeSuccessWindow: SubWindow
{
	
	protected override void OnStart()
	{
		z = -550;
		setSize (0, 0);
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
		Image backimage = UICreate.createImage (content, UrlManager.GetImagesPath ("marry/qh_bg3.png"), 0, 90, 637, 547);
		backimage.setEnable (false);
		backimage.setGray (false);
		backimage.setDepth (1);
		if (MarryManager.GetInstance().PersonMarryInfo!=null) {
			if(MarryManager.GetInstance().PersonMarryInfo.isGroom==1){
				Button Agreebtn = UICreate.createButton (content, LanUtil.getValue("286061"), 0, -12, 154, 56, 28);
				Agreebtn.name="Agreebtn";
				Agreebtn.SetStyleName("ButtonCheng");
				Agreebtn.onClick=OnBtnClick;
				Agreebtn.setSize (130, 58);
				Agreebtn.setDepth (2);
			}
		}
	}
	
	void OnBtnClick(GameObject go)
	{
		AppFacade.getInstance().SendNotification("S_reqChooseWedding");
		this.destroy();
	}
	
}
