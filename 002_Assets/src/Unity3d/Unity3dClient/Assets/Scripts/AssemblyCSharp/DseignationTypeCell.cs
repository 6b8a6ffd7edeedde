/*
 * Shows one designation-type tab in a draggable list and keeps a single tab selected through
 * PlayerdesignationManager.DseignationTypeCell. Clicking a tab clears the highlight on the
 * previously stored cell, stores and highlights this one, and asks the open
 * PlayerdesignationWindow to rebuild its list for this tab's data string. The tab whose data is
 * "0" selects itself as soon as its data is set, which makes it the default.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;
public class DseignationTypeCell : DragListCell
{
    UISprite boadSprite;                        //包
	UILabel nameLabel;
	public object data;
	protected override void createChildren()
	{
		transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren();

        boadSprite = UICreate.createUISprite(gameObject, "btn8", 19f, 0f, null, null);
		boadSprite.SetDimensions(170f, 60f, 1f);
		boadSprite.name = "itemBg";

        nameLabel = UICreate.createLabelType(gameObject, "", 109024, 9, 0, 1, 1, 20);
		nameLabel.effectStyle = UILabel.Effect.None;
		nameLabel.name = "nameLabel";
		nameLabel.depth = 2;
	}
	private void onAllClick(GameObject go)
	{
		// The manager holds at most one selected tab; a repeat click on the same tab skips the
		// deselect step and only highlights it again.
		if (PlayerdesignationManager.GetInstance().DseignationTypeCell == null)
		{
			PlayerdesignationManager.GetInstance().DseignationTypeCell = this;
		}
		else
		{
			if (PlayerdesignationManager.GetInstance().DseignationTypeCell != this)
			{
				PlayerdesignationManager.GetInstance().DseignationTypeCell.resetSelecte(false);
				PlayerdesignationManager.GetInstance().DseignationTypeCell = this;

			}
		}
		PlayerdesignationManager.GetInstance().DseignationTypeCell.resetSelecte(true);
		if (PlayerdesignationWindow._instance != null)
		{
			// The tab's data is passed as a string key to rebuild the designation list; nothing is
			// rebuilt if the window is closed.
			PlayerdesignationWindow._instance.InitdragList(PlayerdesignationManager.GetInstance().DseignationTypeCell.data.ToString());

		}
	}


	protected override void setData(object v)
	{
		data = v;
		initData();
	}
	private void initData()
	{
        nameLabel.text = PlayerdesignationManager.GetInstance().Getdesignationtypename(data.ToString()); ;
		name = data.ToString();
		// Selecting type "0" right after its data is set makes it the default tab, triggering the
		// list rebuild as a click would.
		if (data.ToString() == "0")
		{
			onAllClick(gameObject);

		}
	}
	public void resetSelecte(bool light)
	{
		boadSprite.spriteName = light ? "btn7" : "btn8";
		// The same brown as the designation row button marks the selected tab; unselected tabs use
		// a blue-grey.
		nameLabel.color = light?new Color(130f / 255, 70f / 255, 10f / 255, 1):new Color(60f / 255, 100f / 255, 110f / 255,1);
	}
	public override void clean()
	{
		if (boadSprite != null)
		{
			boadSprite = null;
		}
		base.clean();
	}

}
