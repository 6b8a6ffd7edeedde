/*
 * Renders one entry of the theme list: a centered title, a background that shows the clicked or
 * normal sprite according to isSelected, and a count badge. The badge value comes from
 * WonderActivityUtil.awardCountList at the cell's cellIndex. When a selection arrives with a
 * non-null object, the cell sends S_GetWonderActivityInfo with its cellIndex.
 * WonderActivityCommand routes that notification to the proxy, whose response leads back to the
 * window refreshing this list.
 */
using UnityEngine;

public class WAThemeCell : XTableViewCell {

	private UIAtlasSimpleBg bgSprite;
	private UILabel label;
	private UISprite tipSprite;
	private UILabel tipLabel;

	public override void CreateSubviews (Vector2 boxSize)
	{
		base.CreateSubviews (boxSize);

		bgSprite = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("wonderActivity","wa_button_normal"),0,0,140,58,0);
		bgSprite.name = "BgSprite";
		bgSprite.type = UISprite.Type.Sliced;
		bgSprite.depth = NGUITools.CalculateNextDepth(gameObject);
		
		label = UICreate.createColorLabel(gameObject,"",0,0,100,30,20);
		label.name = "Label";
		label.pivot = UIWidget.Pivot.Center;
		label.fontSize = 23;
		label.effectStyle = UILabel.Effect.Shadow;
		// ShrinkContent scales long titles down to fit 130x30 instead of wrapping them.
		label.overflowMethod = UILabel.Overflow.ShrinkContent;
		label.transform.localPosition = new Vector3(0,0);
		label.SetDimensions(130,30);
		label.depth = NGUITools.CalculateNextDepth(gameObject);

		// The badge sits at the cell's upper right. The count label is its child, so hiding the
		// sprite also hides the count.
		tipSprite = UICreate.createUISprite(gameObject,"hongdian",62,22);
		tipSprite.name = "TipSprite";
		tipSprite.depth = NGUITools.CalculateNextDepth(gameObject);
		
		tipLabel = UICreate.createLabel(tipSprite.gameObject,"label",0,0,100,30,20);
		tipLabel.name = "TipLabel";
		tipLabel.fontSize = 15;
		tipLabel.pivot = UIWidget.Pivot.Center;
		tipLabel.transform.localPosition = Vector3.zero;
		tipLabel.depth = NGUITools.CalculateNextDepth(gameObject);

		// Hidden by default. SetData shows the badge only when a nonzero count exists for this
		// cell.
		tipSprite.gameObject.SetActive(false);


	}

	public override void SetData (object data)
	{
		base.SetData (data);

		// The window fills the list with titleList entries, so data is expected to be a title
		// string.
		string text = data.ToString();
		
		label.text = text;
		
		// Runs before the badge checks, so the background is correct even when the method returns
		// early.
		UpdataBgSprite();

		// With no count for this index, the badge keeps its current state. For example, a count
		// list of 2 entries and cellIndex 2 returns here.
		if (WonderActivityUtil.awardCountList == null || WonderActivityUtil.awardCountList.Count <= cellIndex)
			return;
		
		if (WonderActivityUtil.awardCountList[cellIndex] == 0) {
			
			tipSprite.gameObject.SetActive(false);
			
		} else {
			
			tipSprite.gameObject.SetActive(true);
			tipLabel.text = WonderActivityUtil.awardCountList[cellIndex].ToString();
			
		}
	}

	private void UpdataBgSprite() {
		
		if (isSelected) {
			bgSprite.Url = UrlManager.ModuleAtlasPath("wonderActivity","wa_button_click");
		} else {
			bgSprite.Url = UrlManager.ModuleAtlasPath("wonderActivity","wa_button_normal");;
		}
	}

	public override void CellDidSelected (GameObject obj)
	{
		UpdataBgSprite();

		// A null obj only refreshes the background. The window passes null when it reselects
		// lastIndex after a refresh, so only a non-null selection sends a new request.
		if (obj != null && isSelected) {
			AppFacade.getInstance().SendNotification("S_GetWonderActivityInfo", cellIndex);
		}
	}

	public override void DestroySubviews ()
	{
		if (bgSprite != null) {
			bgSprite.Clean();
			bgSprite = null;
		}

		label = null;

		// Local widgets are released first, then the base cell's teardown runs.
		base.DestroySubviews ();
	}

}
