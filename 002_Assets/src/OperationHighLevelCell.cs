/*
 * A row for the left list that shows one reward tier: a board, a description from language key
 * 275004 filled with m_HighCount, a horizontally scrolling grid of reward icons, and a state area.
 * The state area shows one of two finish labels or a claim button. setData creates the board and
 * icon list, then Todata builds the other widgets and draws the first state and icons. updateData
 * refreshes the state on every call and rebuilds icons and description only when m_index changes.
 * The claim button sends "s_highGet" with the tier index.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class OperationHighLevelCell : DragNewCell
{
	private bool isCreate = false;

	private UILabel labDesc;

	private OperationHighLeftData m_data;

	private GameObject m_gridList;

	private UIGrid gridI;

	/// <summary>
	/// Icons in the same order as the children of m_gridList; UpdateItem only adds to it and hides
	/// surplus entries, so its length always equals the grid's child count.
	/// </summary>
	private List<ToolImage> m_list;

	private FinishLabel m_weiSpr;

	private FinishLabel m_allGetSpr;

	private Button m_getBtn;

	private OperationHighLeftData m_oldData;

	private UIScrollView swView;

	private UISprite boadSprite;

	protected override void setData(object data)
	{
		m_list = new List<ToolImage>();
		boadSprite = UICreate.createUISprite(base.gameObject, "board5_1", -23f, 0f, null, null);
		boadSprite.SetDimensions(540, 140);
		boadSprite.depth = 0;
		Todata(data);
	}

	public override void updateData(object data)
	{
		m_oldData = m_data;
		m_data = (data as OperationHighLeftData);
		if (m_data == null)
		{
			return;
		}
		if (!isCreate)
		{
			return;
		}
		UpdataState(this.m_data.m_finished);
		if (this.m_oldData.m_index != this.m_data.m_index)
		{
			UpdateItem(this.m_data.m_listItem);
			UpdataDes();
		}
	}

	private void Todata(object data)
	{
		if (data == null)
		{
			return;
		}
		this.m_data = (data as OperationHighLeftData);
		if (this.m_data == null)
		{
			return;
		}
		// Each row builds its own horizontal scroll view, taking a fresh depth from
		// PopupUtil.getNewDepth instead of a fixed value.
		GameObject gameObject = UICreate.initDragPanel(base.gameObject.transform, "", new Vector4(-84.6f, -16f, 390f, 100f), PopupUtil.getNewDepth(), true, null, UIScrollView.Movement.Horizontal);
		gameObject.transform.localPosition = new Vector3(0f, 0f);
		swView = gameObject.GetComponent<UIScrollView>();
		m_gridList = UICreate.createGameObject(gameObject.gameObject, 0f, 0f, 0f);
		m_gridList.transform.name = "Ugrid";
		m_gridList.transform.localPosition = new Vector3(-237f, -16f);
		gridI = m_gridList.AddComponent<UIGrid>();
		gridI.cellHeight = 93f;
		gridI.cellWidth = 93f;
		// The grid wraps after 5 cells of 93 units each. Example: 7 rewards fill one line of 5,
		// then a second line of 2.
		gridI.maxPerLine = 5;
		labDesc = UICreate.createLabelType(base.gameObject, string.Format(LanUtil.getValue("275004"), m_data.m_HighCount), 101, 0, 0, 408, 50, 20);
		labDesc.pivot = UIWidget.Pivot.Left;
		labDesc.spacingX = 1;
		labDesc.transform.localPosition = new Vector3(-277f, 47f, 0f);
		// m_weiSpr (style 3) and m_allGetSpr (style 0) sit at the same spot as the claim button;
		// UpdataState makes at most one of the three visible.
		m_weiSpr = UICreate.createfinishlabel(base.gameObject, 3, 178f, -20f, 0f);
		m_weiSpr.setDepth(2);
		m_allGetSpr = UICreate.createfinishlabel(base.gameObject, 0, 178f, -20f, 0f);
		m_allGetSpr.setDepth(2);
		m_getBtn = UICreate.createButton(base.gameObject, LanUtil.getValue(109307), 160, -20, 154, 56, 28);
		m_getBtn.setDepth(2);
		m_getBtn.styleName = "ButtonSure";
		m_getBtn.onClick = OnClickGet;
		UISprite redDot = UICreate.createUISprite(m_getBtn.gameObject, "hongdian", 67.6f, 20.5f, null, null);
		redDot.depth = 4;
		// Set before the first render, so later updateData calls are allowed to redraw this row.
		isCreate = true;
		UpdataState(m_data.m_finished);
		UpdateItem(m_data.m_listItem);
	}

	private void UpdataState(int id)
	{
		// 0 shows m_weiSpr with grey text on board5_1, 1 shows the claim button on board5_2, and 2
		// shows m_allGetSpr on board5_3. Any other value changes nothing and keeps the previous
		// look.
		switch (id)
		{
		case 0:
			m_weiSpr.gameObject.SetActive(value: true);
			m_allGetSpr.gameObject.SetActive(value: false);
			m_getBtn.gameObject.SetActive(value: false);
			boadSprite.spriteName = "board5_1";
			labDesc.color = new Color32(130, 130, 130, byte.MaxValue);
			break;
		case 1:
			m_weiSpr.gameObject.SetActive(value: false);
			m_allGetSpr.gameObject.SetActive(value: false);
			m_getBtn.gameObject.SetActive(value: true);
			boadSprite.spriteName = "board5_2";
			labDesc.color = new Color32(70, 100, 110, byte.MaxValue);
			break;
		case 2:
			m_weiSpr.gameObject.SetActive(value: false);
			m_allGetSpr.gameObject.SetActive(value: true);
			m_getBtn.gameObject.SetActive(value: false);
			labDesc.color = new Color32(130, 70, 10, byte.MaxValue);
			boadSprite.spriteName = "board5_3";
			break;
		}
	}

	private void UpdateItem(List<RewardItemData> datas)
	{
		// Only this method adds children to the grid, and it adds each one to m_list too, so
		// childCount is also a valid bound for m_list.
		int childCount = m_gridList.transform.childCount;
		int count = datas.Count;
		if (count == 0)
		{
			for (int i = 0; i < childCount; i++)
			{
				m_list[i].gameObject.SetActive(value: false);
			}
			gridI.Reposition();
			return;
		}
		// There are enough icons: fill the first count of them and hide the rest. Example: 5 icons
		// and 3 rewards fill indexes 0 to 2 and hide 4, then 3.
		if (childCount >= count)
		{
			for (int j = 0; j < count; j++)
			{
				ToolVO voById = MoreUtil.getVoById(datas[j].m_itemId);
				voById.counts = datas[j].m_itemCount;
				m_list[j].Value = voById;
				m_list[j].gameObject.SetActive(value: true);
			}
			for (int extraIndex = childCount - 1; extraIndex >= count; extraIndex--)
			{
				m_list[extraIndex].gameObject.SetActive(value: false);
			}
		}
		else
		{
			// There are fewer icons than rewards: refill every existing icon, then create the
			// missing ones. Example: 2 icons and 5 rewards refill 0 to 1 and create 2 to 4.
			for (int k = 0; k < childCount; k++)
			{
				ToolVO voById2 = MoreUtil.getVoById(datas[k].m_itemId);
				voById2.counts = datas[k].m_itemCount;
				m_list[k].Value = voById2;
				m_list[k].gameObject.SetActive(value: true);
			}
			for (int l = childCount; l < count; l++)
			{
				ToolImage toolImage = UICreate.create<ToolImage>(m_gridList, 0f, 0f, 0f);
				// Lets a drag that starts on an icon scroll this row's view instead of stopping at
				// the icon.
				toolImage.gameObject.AddComponent<UIDragScrollView>().scrollView = swView;
				toolImage.cellType = PackConfig.cellClickType.DEFAULT;
				// Each name is the index padded to three digits, e.g. 7 becomes "007".
				toolImage.transform.name = l.ToString("D3");
				toolImage.setDepth(3);
				ToolVO voById3 = MoreUtil.getVoById(datas[l].m_itemId);
				voById3.counts = datas[l].m_itemCount;
				toolImage.Value = voById3;
				m_list.Add(toolImage);
			}
		}
		gridI.Reposition();
	}

	private void UpdataDes()
	{
		labDesc.text = string.Format(LanUtil.getValue("275004"), m_data.m_HighCount);
	}

	private void OnClickGet(GameObject go)
	{
		// The claim is sent only in state 1, the same state in which UpdataState shows the button.
		if (this.m_data.m_finished == 1)
		{
			AppFacade.getInstance().SendNotification("s_highGet", m_data.m_index);
		}
	}
}
