/*
 * Shows one slot in the donate grid. setData accepts either a ToolVO or the 0 padding that
 * FactionDonatePanel appends. Anything that isn't a ToolVO leaves Mitem null and clears the icon.
 * A click opens item details only for a real item, so empty padding slots ignore clicks.
 */
using AssemblyCSharp;
using UnityEngine;

public class FactionDonateCell : DragListCell
{
	private UIAtlasImage boadSprite;

	private object data;

	public ToolVO Mitem;

	private string uuid;

	private ToolImage icon = null;

	protected override void createChildren()
	{
		base.transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren();
		// The icon sits 10 units left of the cell centre, with a 74-unit image inside an 84-unit
		// frame; its own click type is DEFAULT, since the cell itself handles clicks.
		icon = UICreate.createGameObject(base.gameObject, -10f, 0f).AddComponent<ToolImage>();
		icon.setPackImageDepth(2);
		icon.setSize(74, 74);
		icon.setFrameSize(84, 84);
		icon.cellType = PackConfig.cellClickType.DEFAULT;
		icon.showItemCount = false;
	}

	public void onAllClick(GameObject go)
	{
		if (Mitem != null)
		{
			ItemDetailUtil.openDetail(PackConfig.cellClickType.PACK_IN_FACTION_WAREHOUSE, Mitem);
		}
	}

	protected override void setData(object v)
	{
		data = v;
		initData();
	}

	private void initData()
	{
		Mitem = (data as ToolVO);
		if (Mitem != null)
		{
			icon.Value = Mitem;
		}
		else
		{
			icon.Value = null;
		}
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
