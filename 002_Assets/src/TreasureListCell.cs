/*
 * TreasureListData describes one section of a treasure item list: a tool type, a line count, an
 * indent, and tool VOs grouped by an int key. TreasureListCell draws one such section. setData
 * sets a title from the type and builds, for each key, a background panel, a key label and a grid
 * of icons with six per row. Because of hasSet, a cell keeps the first data it gets and ignores
 * later setData calls. A nonzero indent moves the cell up once after half a second.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

public class TreasureListData
{
	public ToolType type;	//对象类型
	public int line;
	public int indent = 0; // 缩进特效
	public Dictionary<int,List<ToolVO>> voDic = new Dictionary<int, List<ToolVO>>();
}

public class TreasureListCell : DragListCell
{
	private UILabel lblItemType;

	private UISprite titleBg;
	private UISprite titleFg;
	
	private int startY = 0;
	private TreasureListData listData;
	/// <summary>
	/// Set on the first setData so the children are built only once per cell.
	/// </summary>
	private bool hasSet = false;
	private string typeName = "";
	private List<ToolImage> imageList;
    public override void clean()
    {
        base.clean();
    }
	protected override void createChildren()
	{
		base.createChildren();
		titleBg = UICreate.createUISprite(gameObject, "titleBg2", 164f, 79f, null, null);
		titleBg.SetDimensions(216, 32);
		titleBg.depth = 1;
		
		titleFg = UICreate.createUISprite(gameObject, "titleBg1", 164f, 80f, null, null);
		titleFg.SetDimensions(240, 20);
		titleFg.depth = 3;

		lblItemType = UICreate.createLabel(gameObject, typeName, 140, 79, 100, 30, 20);
		lblItemType.fontSize = 24;
		lblItemType.effectStyle = UILabel.Effect.None;
		lblItemType.depth = 3;
	}

	private void onAllClick(GameObject gameObject)
	{
	}

	protected override void setData(object data)
	{
		if (hasSet) return;
        hasSet = true;
		base.setData(data);
		listData = data as TreasureListData;
	    if (listData.indent != 0) StartCoroutine(setPosition());
		createImage();
		// Types other than these four keep the current typeName.
		switch (listData.type)
		{
			case ToolType.Orange:
				typeName = LanUtil.getValue(110420);
				break;
			case ToolType.Purple:
				typeName = LanUtil.getValue(110421);
				break;
			case ToolType.Prop:
				typeName = LanUtil.getValue(110422);
				break;
			case ToolType.Jewel:
				typeName = LanUtil.getValue(110423);
				break;
		}
		lblItemType.text = typeName;
	}

    private IEnumerator setPosition()
    {
        yield return new WaitForSeconds(0.5f);
        Vector3 lpos = transform.localPosition;
        // Each indent step raises the cell by 100 units, so an indent of 2 moves it up 200. This
        // runs once, after a 0.5 s delay.
        transform.localPosition = new Vector3(lpos.x,lpos.y + 100 * listData.indent);
    }

    private void createImage()
	{
		imageList = new List<ToolImage>();
	    GameObject obj;
	    UISprite cellBg;
	    UILabel lbllv;
	    int i = 0;
		foreach(KeyValuePair<int, List<ToolVO>> item in listData.voDic)
		{
		    obj = UICreate.createGameObject(gameObject, 0f, startY, 0f);
		    obj.name = item.Key + LanUtil.getValue(105469) + typeName;
		    // Moves the next group down by its rows of six (rounded up) times 90, plus a 20 gap.
		    // For example, 7 items take (7 + 5) / 6 = 2 rows, which gives 200, and 6 items give
		    // 110.
		    startY -= (item.Value.Count + 6 - 1) / 6 * 90 + 20;
		    cellBg = UICreate.createUISprite(obj, "defaultBaseboard6", 172f, 58f, null, null);
		    cellBg.pivot = UIWidget.Pivot.Top;
		    cellBg.transform.localPosition = new Vector3(172f, 58f);
		    cellBg.name = "cellBg";
		    cellBg.depth = 1;
		    cellBg.SetDimensions(598, 187);
		    lbllv = UICreate.createLabel(obj, item.Key + LanUtil.getValue(105469), -197, 42, 100, 30, 20);
            lbllv.name = "useLvl";
			lbllv.color = Color.black;
			lbllv.fontSize = 24;
			lbllv.effectStyle = UILabel.Effect.None;
			if (listData.type == ToolType.Prop || listData.type == ToolType.Jewel)
			{
				cellBg.SetDimensions(598, (int)(8f + 89.5f * listData.line));
				lbllv.gameObject.SetActive(false);
			}
			for (i = 0; i < item.Value.Count; i++)
			{
			    GameObject imageObj = UICreate.createGameObject(obj, 0f, 0f, 0f);
			    imageObj.AddComponent<UIDragPanelContents>();
			    ToolImage image;
			    if (listData.type == ToolType.Prop || listData.type == ToolType.Jewel)
			    {
			        image = imageObj.AddComponent<ToolImage>();
			        imageObj.name = "propImage" + i.ToString("D2");
			    }else{
			        // Types other than Prop and Jewel use EquipImage.
			        image = imageObj.AddComponent<EquipImage>();
			        imageObj.name = "equipImage" + i.ToString("D2");
			    }
				image.isCountLabelShow = false;
				image.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
				// Places icons in a six-column grid 98.5 apart, starting at x -75, with rows 90
				// apart. For example, i = 7 lands in column 1 at x 23.5, row 1 at y -80.
				image.setLocation(-75f + i % 6 * 98.5f, 10 - i / 6 * 90, 0f);
				image.setPackImageDepth(3);
				image.cellType = PackConfig.cellClickType.DEFAULT;
				image.Value = item.Value[i];
				imageList.Add(image);
			}
		}
	}
}
