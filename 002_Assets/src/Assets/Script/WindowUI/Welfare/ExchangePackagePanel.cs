/*
 * Builds the gift-code page as a panel with a background image, a text box of up to 32 characters
 * and an exchange button. Pressing the button sends the typed text with "sexchange", or shows the
 * 267020 prompt when the box is empty.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class ExchangePackagePanel : BasePanel
	{	
		private TextInput ExchangePackageInput;

		protected override void OnStart ()
		{	
			base.OnStart ();
			this.transform.name = "ExchangePackagePanel";
			this.OnInitUI ();
		}
		
		private void OnInitUI ()
		{	

			Image sprite = UICreate.createImage(this.gameObject,UrlManager.GetImagesPath("welfare/"+"fuli_bg3.png"),506,-270,977,504);
			sprite.setEnable(false);
			sprite.setGray(false);

			this.ExchangePackageInput = UICreate.createInput(this.gameObject,0,0,100,30);
			this.ExchangePackageInput.name = "ExchangePackageInput";
			this.ExchangePackageInput.transform.localPosition = new Vector3(430,-220,-1);
			this.ExchangePackageInput.setSize (316,30);
			this.ExchangePackageInput.SetoverflowMethod (UILabel.Overflow.ClampContent);
			this.ExchangePackageInput.setDepth (3);
			ExchangePackageInput.maxChars = 32;
			ExchangePackageInput.maxBytes = 32;
			ExchangePackageInput.ishowbg = false;

			Button btn = UICreate.createButton(this.gameObject,LanUtil.getValue(267019),606,-495,154,56,28);
			btn.name = "ExchangeBtn";
			btn.setDepth (2);
			btn.onClick = this.onClickHandler;

		}

		//兑换页没有要取的数据 (兑换码由玩家输入)
		public void Initdata ()
		{
		}

		private void onClickHandler(GameObject go)
		{
			string str = this.ExchangePackageInput.Value;

			// Only an exactly empty string is rejected; text made of spaces is still sent.
			if(str == "")
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(267020));
				return;
			}

			// The code goes out as the notification body, and nothing here clears the input
			// afterwards.
			AppFacade.getInstance().SendNotification("sexchange",str);


		}

		public override void dispose()
		{	
			base.dispose();
		}
		
		public  void OnDestroy()
		{
			dispose ();
		}
		
	}
}
