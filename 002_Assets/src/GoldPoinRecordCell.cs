/*
 * A list row for one GoldHistory entry: a formatted, colored line of text with a separator below
 * it, whose label gets a collider, drag support and a chatLinkEvent.
 */
using UnityEngine;
using AssemblyCSharp;

public class GoldPoinRecordCell : DragListCell
{
	private UILabel m_lable;
	
	private GoldHistory data;
	
	private UISprite m_sprite;
	///<summary>初始化界面</summary>
	protected override void createChildren()
	{
		m_lable = UICreate.createLabelType( gameObject, "" ,  101 ,-266,0,514,50);
		m_sprite = UICreate.createUISprite(gameObject,"Line",0,-21);
		m_sprite.width = 552;
		m_sprite.height = 3;
	}
	
	///<summary>设置数据</summary>
	protected override void setData(object v)
	{
		data = v as GoldHistory;
		if(data==null){
		}else initData();
	}
	
	
	private void initData()
	{
		
		m_lable.text = "[3c646e]"+ string.Format(LanUtil.getValue(221001),data.m_name,ChatManager.GetInstance().ToDivision(data));

		var col = m_lable.gameObject.AddComponent<BoxCollider>();
		m_lable.gameObject.AddComponent<UIDragPanelContents>();
        col.size = new Vector3(m_lable.width, m_lable.localSize.y);
        // The center is shifted right by half the width, so the box spans from the label's
        // position across its full width.
        col.center = new Vector3(m_lable.width / 2f, 0);
		
		m_lable.gameObject.AddComponent<chatLinkEvent>().parent = gameObject;
	}
}
