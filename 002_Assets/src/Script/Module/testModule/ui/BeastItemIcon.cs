/*
 * Draws one item slot for the beast screens: an item icon over a colour background, or an
 * empty-slot marker or part-name label when there is no id, plus a row of stars and a compare
 * arrow, and it routes clicks by slot type. Init is the only entry point, and it runs DrawStar,
 * then SetIcon, then UpdataUpOrDown. Widgets are created on first need and then reused by toggling
 * their active state, so an icon can be re-initialised with different data. SetIcon caches the
 * item definition in itemData, and the arrow check later reads it.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;

public class BeastItemIcon : MonoBehaviour
{
	private int @with = 0;

	private int higth = 0;

	/// <summary>
	/// Slot kind that picks the empty-slot look in SetIcon, the click action in onTClick, and
	/// whether UpdataUpOrDown may show an arrow (only 2 or 7).
	/// </summary>
	private int m_type;

	private string m_id = "";

	private int m_partCount;

	private UIAtlasImage m_addSpr;

	private UIEventListener m_evenListen;

	private UIAtlasImage m_iconSpr;

	private UIAtlasSimpleBg m_iconBg;

	private GameObject m_gridList;

	/// <summary>
	/// Star sprites in creation order; DrawStar treats its count as equal to the grid's child
	/// count, so nothing else may be parented under m_gridList.
	/// </summary>
	private List<UISprite> m_toolImage;

	private UIGrid gridI;

	private UILabel m_partName;

	private int childCount;

	private int m_depth;

	private string m_uuid;

	private int m_index;

	/// <summary>
	/// Definition looked up from m_id in SetIcon; its m_part picks the equipped slot compared in
	/// UpdataUpOrDown.
	/// </summary>
	private BeastItemData itemData;

	private UISprite m_upOrDown;

	private BSingleItem m_serverData;

	public void Init(string id = "", int type = 0, int w = 84, int h = 84, int start = 0, int level = 0, int depth = 1, int partCount = -1, int index = -1, string uuid = "", BSingleItem serverData = null)
	{
		this.m_depth = depth;
		// The click collider is created only on the first Init; later calls just rebind the
		// handler so repeated Init adds no colliders.
		if (this.m_evenListen != null)
		{
			this.m_evenListen.onClick = new UIEventListener.VoidDelegate(this.onTClick);
		}
		else
		{
			BoxCollider boxCollider = UICreate.createGameObject(base.gameObject, 0f, 0f, 0f).AddComponent<BoxCollider>();
			boxCollider.size = new Vector3(80f, 80f, 0f);
			UIWidget widget = boxCollider.gameObject.AddComponent<UIWidget>();
			widget.SetDimensions(60, 60);
			this.m_evenListen = boxCollider.gameObject.AddComponent<UIEventListener>();
			this.m_evenListen.onClick = new UIEventListener.VoidDelegate(this.onTClick);
		}
		this.m_id = id;
		this.m_type = type;
		this.m_partCount = partCount;
		this.m_index = index;
		this.m_uuid = uuid;
		this.m_serverData = serverData;
		// SetIcon must run before UpdataUpOrDown because the arrow check reads the itemData that
		// SetIcon fills.
		this.DrawStar(start);
		this.SetIcon();
		this.UpdataUpOrDown();
	}

	private void SetIcon()
	{
		// An empty id means no item: the slot type decides which placeholder shows, and each
		// branch hides the widgets left over from an earlier item.
		if (this.m_id == "")
		{
			switch (this.m_type)
			{
			case 0:
			{
				if (this.m_addSpr == null)
				{
					this.m_addSpr = UICreate.createUIAtlasImage(base.gameObject, UrlManager.ModuleAtlasPath("compound", "hc_quan4"), 0, 0, 64, 62);
					this.m_addSpr.setDepth(this.m_depth + 1);
					this.m_addSpr.enable = false;
				}
				else
				{
					this.m_addSpr.gameObject.SetActive(true);
				}
				if (this.m_iconSpr != null)
				{
					this.m_iconSpr.gameObject.SetActive(false);
				}
				if (this.m_iconBg != null)
				{
					this.m_iconBg.gameObject.SetActive(false);
				}
				break;
			}
			case 1:
			{
				if (this.m_partName == null)
				{
					this.m_partName = UICreate.createLabelType(base.gameObject, BeastManager.GetInstance().ReturnColorName(this.m_index, this.m_partCount), 101, 0, -4, 1, 1, 22);
					this.m_partName.spacingX = 5;
					this.m_partName.spacingY = 5;
					this.m_partName.depth = this.m_depth + 1;
				}
				else
				{
					this.m_partName.gameObject.SetActive(true);
				}
				if (this.m_iconSpr != null)
				{
					this.m_iconSpr.gameObject.SetActive(false);
				}
				if (this.m_iconBg != null)
				{
					this.m_iconBg.gameObject.SetActive(false);
				}
				if (this.m_addSpr != null)
				{
					this.m_addSpr.gameObject.SetActive(false);
				}
				break;
			}
			case 2:
			{
				if (this.m_iconSpr != null)
				{
					this.m_iconSpr.gameObject.SetActive(false);
				}
				if (this.m_iconBg != null)
				{
					this.m_iconBg.gameObject.SetActive(false);
				}
				break;
			}
			case 5:
			{
				break;
			}
			}
		}
		else
		{
			// The third character of the id picks the background colour, e.g. id "1A3…" gives 3
			// and "toolBG_3"; a value of 1 shows no background.
			int color = Convert.ToInt32(this.m_id.Substring(2, 1));
			this.itemData = BeastManager.GetInstance().GetBeastItemInfo(this.m_id);
			if (this.itemData != null)
			{
				if (this.m_iconSpr == null)
				{
					// Layering inside the slot: placeholder at depth+1, background at depth+2,
					// icon at depth+3, stars and arrow at depth+4.
					this.m_iconSpr = UICreate.createUIAtlasImage(base.gameObject, UrlManager.ModuleAtlasPath("beastItem", this.itemData.m_iconName), 0, 0, 90, 90);
					this.m_iconSpr.enable = false;
					this.m_iconSpr.setDepth(this.m_depth + 3);
				}
				else
				{
					this.m_iconSpr.Url = UrlManager.ModuleAtlasPath("beastItem", this.itemData.m_iconName);
					this.m_iconSpr.gameObject.SetActive(true);
					this.m_iconSpr.setDepth(this.m_depth + 3);
				}
			}
			if (color == 1)
			{
				if (this.m_iconBg != null)
				{
					this.m_iconBg.gameObject.SetActive(false);
				}
			}
			else if (this.m_iconBg == null)
			{
				this.m_iconBg = UICreate.createUIAtlasSimpleBg(base.gameObject, UrlManager.ModuleAtlasPath("otherToolIcon", "toolBG_" + color), 0, 0, 90, 90, 0f);
				this.m_iconBg.setDepth(this.m_depth + 2);
			}
			else
			{
				this.m_iconBg.Url = UrlManager.ModuleAtlasPath("otherToolIcon", "toolBG_" + color);
				this.m_iconBg.gameObject.SetActive(true);
				this.m_iconBg.setDepth(this.m_depth + 2);
			}
			if (this.m_addSpr != null)
			{
				this.m_addSpr.gameObject.SetActive(false);
			}
			if (this.m_partName != null)
			{
				this.m_partName.gameObject.SetActive(false);
			}
		}
	}

	private void DrawStar(int starCount)
	{
		// Skips building the star grid when no stars are wanted and none exist yet, so icons
		// without stars carry no grid object.
		if (this.m_gridList == null && starCount == 0)
		{
			return;
		}
		if (this.m_gridList == null)
		{
			this.m_toolImage = new List<UISprite>();
			this.m_gridList = UICreate.createGameObject(base.gameObject, 0f, 0f, 0f);
			this.m_gridList.transform.name = "Ugrid";
			this.m_gridList.transform.localPosition = new Vector3(-27f, -25f);
			this.gridI = this.m_gridList.AddComponent<UIGrid>();
			this.gridI.cellHeight = 20f;
			this.gridI.cellWidth = 15f;
			this.gridI.maxPerLine = 10;
		}
		this.childCount = this.m_gridList.transform.childCount;
		if (starCount == 0)
		{
			for (int i = 0; i < this.childCount; i++)
			{
				this.m_toolImage[i].gameObject.SetActive(false);
			}
			return;
		}
		// Existing sprites are reused; e.g. 5 existing and 3 wanted shows indices 0–2 and hides
		// 3–4.
		if (this.childCount >= starCount)
		{
			for (int i = 0; i < starCount; i++)
			{
				this.m_toolImage[i].gameObject.SetActive(true);
			}
			for (int i = this.childCount - 1; i >= starCount; i--)
			{
				this.m_toolImage[i].gameObject.SetActive(false);
			}
		}
		else
		{
			for (int i = 0; i < this.childCount; i++)
			{
				this.m_toolImage[i].gameObject.SetActive(true);
			}
			// With too few sprites, e.g. 5 existing and 7 wanted, all 5 are shown and 2 more are
			// added at x 75 and 90 before the grid repositions them.
			for (int i = this.childCount; i < starCount; i++)
			{
				UISprite star = UICreate.createUISprite(this.m_gridList.gameObject, "xingji", i * 15, 0f, null, null);
				star.depth = this.m_depth + 4;
				this.m_toolImage.Add(star);
			}
		}
		this.gridI.Reposition();
	}

	private void UpdataUpOrDown()
	{
		// The arrow is hidden on every call, so it only stays visible when one of the conditions
		// below applies to the current data.
		if (this.m_upOrDown != null)
		{
			this.m_upOrDown.gameObject.SetActive(false);
		}
		else
		{
			this.m_upOrDown = UICreate.createUISprite(base.gameObject, "icona_up2", 26f, -23f, null, null);
			this.m_upOrDown.gameObject.SetActive(false);
		}
		this.m_upOrDown.depth = this.m_depth + 4;
		// The arrow only appears for ids starting with "1" in slot types 2 or 7 that have a beast
		// index.
		if (this.m_type != 2 && this.m_type != 7)
		{
			return;
		}
		if (this.m_index > -1 && this.m_id != "")
		{
			if (this.m_id.Substring(0, 1) != "1")
			{
				return;
			}
			BeastListInfo beastListInfo = BeastManager.GetInstance().GetBeastListInfo(this.m_index);
			// Parts count from 1, so part 3 compares against m_listFive[2], the item the beast
			// currently has in that part.
			BSingleItem equippedItem = beastListInfo.m_listFive[this.itemData.m_part - 1];
			if (equippedItem == null)
			{
				this.m_upOrDown.spriteName = "up_arrow";
				this.m_upOrDown.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
				this.m_upOrDown.gameObject.SetActive(true);
			}
			else if (equippedItem != null && this.m_serverData != null && equippedItem.uuid != this.m_serverData.uuid)
			{
				// Compared by score: a better equipped item shows a rotated hint arrow and a worse
				// one shows the up arrow, while an equal score or the same uuid leaves the arrow
				// hidden.
				if (equippedItem.iMsg.score > this.m_serverData.iMsg.score)
				{
					this.m_upOrDown.spriteName = "hint_arrow";
					this.m_upOrDown.transform.localRotation = new Quaternion(0f, 0f, -180f, 0f);
					this.m_upOrDown.gameObject.SetActive(true);
				}
				else if (equippedItem.iMsg.score < this.m_serverData.iMsg.score)
				{
					this.m_upOrDown.spriteName = "up_arrow";
					this.m_upOrDown.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
					this.m_upOrDown.gameObject.SetActive(true);
				}
			}
		}
	}

	private void onTClick(GameObject obj)
	{
		switch (this.m_type)
		{
		case 0:
		{
			if (this.m_index <= -1)
			{
				return;
			}
			// An empty type-0 slot opens the beast bag for this beast; a filled one opens the item
			// detail in the take-off mode.
			if (this.m_id == "")
			{
				AppFacade.getInstance().SendNotification("uOpenBagBeast");
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("BeastBagPanel", 0, 0, null, BeastManager.GetInstance().GetBeastListInfo(this.m_index)));
				return;
			}
			ToolVO toolVO = new ToolVO();
			toolVO.type = 9003;
			toolVO.id = this.m_id;
			toolVO.uuid = this.m_uuid;
			toolVO.beastIndex = this.m_index;
			ItemDetailUtil.openDetail(PackConfig.cellClickType.SHENSHOU_DOWN, toolVO);
			break;
		}
		case 1:
			// A part count means this is a part-name slot, so the part number is broadcast instead
			// of opening a detail view.
			if (this.m_partCount > -1)
			{
				AppFacade.getInstance().SendNotification("gBeastPart", this.m_partCount);
			}
			else
			{
				ToolVO toolVO2 = new ToolVO();
				toolVO2.type = 9003;
				toolVO2.id = this.m_id;
				toolVO2.uuid = this.m_uuid;
				toolVO2.beastIndex = this.m_index;
				ItemDetailUtil.openDetail(PackConfig.cellClickType.SHENSHOU_DOWN, toolVO2);
			}
			break;
		case 2:
			break;
		case 4:
		case 8:
		{
			// For types 4 and 8 the first id character picks the detail kind: "1" opens type 9003,
			// "2" opens type 9004 with an atlas url, and any other first character does nothing.
			if (!(this.m_id.Substring(0, 1) == "1"))
			{
				if (!(this.m_id.Substring(0, 1) == "2"))
				{
					return;
				}
				ToolVO toolVO = new ToolVO();
				toolVO.url = UrlManager.ModuleAtlasPath("beastItem", this.m_id);
				toolVO.type = 9004;
				toolVO.id = this.m_id;
				toolVO.uuid = this.m_uuid;
				ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, toolVO);
				return;
			}
			else
			{
				ToolVO toolVO = new ToolVO();
				toolVO.type = 9003;
				toolVO.id = this.m_id;
				toolVO.uuid = this.m_uuid;
				ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, toolVO);
				return;
			}
		}
		default:
			return;
		}
	}
}
