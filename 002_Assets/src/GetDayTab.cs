/*
 * Builds one daily gift tab: a frame, a day-number label, the day's image from the activity atlas
 * and its title text.
 */
using AssemblyCSharp;
using UnityEngine;

public class GetDayTab : MonoBehaviour
{
	public int day = 0;

	public void Start()
	{

	}

	public void SetUI(GiftDayData dayData)
	{
		GameObject go = UICreate.createGameObject (gameObject, 0, 0, 0);
		// day is kept zero-based: dayData.day 3 stores 2 while the label still shows 3.
		day = dayData.day - 1;

		UISprite bg1 = UICreate.createUISprite (go.gameObject, "toolBG_Q_skill", 48, -5, null, null);
		bg1.SetDimensions (76, 76);
		bg1.depth = 0;

		UILabel label = UICreate.createLabelType (go, string.Format (LanUtil.getValue (272037), dayData.day.ToString ()), 106020, 48, 45, 1, 1, 20);
		label.depth = 2;

		UIAtlasSimpleBg dayImg = UICreate.createUIAtlasSimpleBg (go.gameObject, UrlManager.ModuleAtlasPath("activity",dayData.titleImg), 48, -5, 1, 1);
		dayImg.depth = 1;
		UILabel titleLabel = UICreate.createLabel(dayImg.gameObject, "[3c646e]"+dayData.titleMsg,-37,-50,100,30,18 );
		// dayImg has depth 1, so the title draws at depth 7 above it.
		titleLabel.depth = dayImg.depth + 6;
	}

	private string getDayImgName(string day)
	{
		return "wxhl_tssz" + day;
	}
}
