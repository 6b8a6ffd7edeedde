/*
 * A drag-list cell that shows one resolved item as a ToolImage, with the item's name in a label 55
 * units below it. setData expects a ToolVO, and the image is cleaned whenever the cell is cleaned.
 */
using UnityEngine;
using AssemblyCSharp;

public class ResolveImage : DragListCell
{
	private UILabel nameLabel;
	private ToolImage image;
	private ToolVO vo;

	protected override void createChildren()
	{
		base.createChildren();
		GameObject go = new GameObject();
		image = go.AddComponent<ToolImage>();
		go.name = "image";
		go.transform.parent = gameObject.transform;
		image.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
		image.setLocation(0, 0, 0);
		image.setPackImageDepth(3);
		image.cellType = PackConfig.cellClickType.DEFAULT;
		// Lets drags that start on the image scroll the surrounding drag list.
		image.gameObject.AddComponent<UIDragPanelContents>();

		nameLabel = UICreate.createLabel(gameObject, "label", 0, 0);
		nameLabel.name = "nameLabel";
		nameLabel.fontSize = 18;
		nameLabel.pivot = UIWidget.Pivot.Center;
		nameLabel.transform.localPosition = new Vector3(0, -55, -3.1f);
		nameLabel.depth = 2;
	}

	protected override void setData(object data)
	{
		base.setData(data);
		vo = data as ToolVO;
		image.Value = vo;
		nameLabel.text = vo.name;
	}

	public override void clean()
	{
		base.clean();
		if (image != null)
		{
			image.Clean();
			image = null;
		}
	}
}
