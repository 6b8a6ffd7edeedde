/*
 * A DragList cell that shows one ResourceData row: a "to do" line and a "get way" line formatted
 * with LanUtil texts 171008 and 171009, the item icon built from m_iconId, and a name.
 * createChildren builds the widgets once and setData fills them for each row. The button opens the
 * GetWayWindow singleton for the row's item; the icon opens the item detail.
 */
using UnityEngine;
using AssemblyCSharp;
#region 模块信息
/*==========================================
// 模块名：ResourceCell
// 模块描述：获得资源面板子项
//==========================================*/
#endregion 模块信息
public class ResourceCell : DragListCell
{
	public ResourceData m_resourceData;
	
	private UILabel m_doLabel;
	private UILabel m_getDes;
	private Button m_btnTogetResource;
	private UIAtlasImage boadSprite;
	private ToolImage icon;
    public OnclikOk m_clickOk;
	private ToolVO m_tooldata;
    private UILabel m_labelName;

    public delegate void OnclikOk(ResourceData resourceData);

	protected override void createChildren()
	{
		base.createChildren();
        GameObject go = UICreate.createGameObject(this.gameObject,0,0,0);
        UIAtlasImage bop = UICreate.createUIAtlasImage(go, UrlManager.ModuleAtlasPath("Intensify", "qianghua_frame"), 0, 0,810,100);
        // The frame image sits at depth −1 and starts disabled.
        bop.setDepth(-1);
		bop.enable = false;

        m_doLabel = UICreate.createLabelType(go, "", 116, 0, 0, 538, 30, 22);
		m_doLabel.pivot = UIWidget.Pivot.Left;		
		m_doLabel.transform.localPosition = new Vector3(-300, 20, 0);

        m_getDes = UICreate.createLabelType(go, "", 116, 0, 0, 538, 47, 20);
		m_getDes.pivot = UIWidget.Pivot.Left;	
		m_getDes.transform.localPosition = new Vector3(-300, -20, 0);
		m_getDes.spacingY = 1;
		
        m_btnTogetResource = UICreate.createButton(go,LanUtil.getValue(171002),309,0,154,56,28);
		m_btnTogetResource.name = "BtnGet";
		m_btnTogetResource.onClick = OnBtnClick;

        icon = UICreate.createGameObject(this.gameObject,-349,0,0).AddComponent<ToolImage>();
		icon.enable = false;
		icon.setPackImageDepth(3);
		icon.showItemCount = false;
		icon.onClick = OnClickIcon;

		m_labelName = UICreate.createLabelType(icon.gameObject,LanUtil.getValue (310753),115,0,-30,1,1,20);
		m_labelName.depth = 7;
	}

	private void OnBtnClick(GameObject go)
	{
		// Goes through getInstance, so the popup object is created if none exists.
		GetWayWindow.getInstance().ShowGetWindow(m_resourceData.m_iconId);
	}

	protected override void setData(object data)
	{
	    // Null data leaves the cell showing its previous contents.
	    if (data == null) return;

		m_resourceData = data as ResourceData;
		// Kept in a field so that OnClickIcon opens the detail for the same item the icon shows.
		m_tooldata = MoreUtil.PackVo(m_resourceData.m_iconId);
		m_doLabel.text = string.Format(LanUtil.getValue(171008), m_resourceData.m_toDoStr);
		m_getDes.text = string.Format(LanUtil.getValue(171009),m_resourceData.m_getWay);
		icon.Value = m_tooldata;
        
        m_labelName.text = m_resourceData.m_name;
	}
		 	
	private void OnClickIcon(GameObject go)
	{
		ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT,m_tooldata);
	}
}
