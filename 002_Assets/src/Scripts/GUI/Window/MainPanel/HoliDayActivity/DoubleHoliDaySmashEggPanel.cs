/*
 * A holiday panel that builds its background image, time label, rule label and tips backdrop once.
 * Later InitUI calls only re-show it, and dispose hides it rather than destroying it.
 */
using UnityEngine;

public class DoubleHoliDaySmashEggPanel : HoliDayBasePanel
{
	private UILabel timeTxt;
	private UISprite currentBG;
	protected override void OnStart ()
	{
		InitUI ();
	}

	public void InitUI ()
	{
		// Reuses the UI built on an earlier call.
		if (currentBG != null)
		{
			currentBG.gameObject.SetActive (true);
			return;
		}
		currentBG = UICreate.createUISprite (gameObject, "board2_cheng", 615f, -267f, null, null);
		// Layers the depths: base at 0, image at +1, labels and tips backdrop at +2.
		currentBG.depth = 0;
		currentBG.SetDimensions (740, 510);
		SimpleBg bg = UICreate.createSimpleBg (currentBG.gameObject, UrlManager.GetImagesPath ("bg/sjhd_bg.png"), 0, 0, 737, 507, 0f); 
		bg.depth = currentBG.depth + 1; 

		timeTxt = UICreate.createLabel (bg.gameObject, LanUtil.getValue (296001), -355, 190, 100, 30, 20);
		timeTxt.depth = currentBG.depth + 2;

		UILabel ruleTxt = UICreate.createLabel (bg.gameObject, LanUtil.getValue (296002), -355, 150, 100, 30, 20);
		ruleTxt.depth = currentBG.depth + 2;
		UISprite tipsBg = UICreate.createUISprite (bg.gameObject, "sjhd_bg2", 0f, -25f, null, null);
		tipsBg.depth = currentBG.depth + 2;
		tipsBg.SetDimensions (737, 305);
	}

	public override void UpdateMoney ()
	{
	}

	public override void dispose ()
	{
		if (currentBG != null)
			currentBG.gameObject.SetActive (false);

	}
}
