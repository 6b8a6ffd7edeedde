/*
 * An expandable main-type button in the gold-point menu. Clicking toggles selected, which on
 * expand builds one GoldPointListItem per grade from GoldPointManager's m_gradeList under a
 * separate panel, and on collapse destroys them. Either way it reports the new state and this type
 * id through GoldPointWindow.m_OnClickSelect, with -1 for the grade.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 普通类按钮
/// </summary>
public class GoldPoinButtonCell : DragListCell
{
	/// <summary>
	/// 名字
	/// </summary>
	private UILabel indexLabel,nameLabel,scoreLabel;
	
	///<summary>背景图 </summary>
	private UISprite boadSprite;
	
	///<summary>item子菜单列表 </summary>
	private List<GoldPointListItem> subItemList;
	
	///<summary>子菜单数据列表 </summary>
	private List<GoldPointManager.GoldButtonData> subDataList;

	///<summary>UIItem背景图 </summary>
	private GoldPointListItem subItem;
	
	///<summary> item子菜单父类</summary>
	private UIPanel subParent;
	
	private GoldPointManager.GoldButtonData data;
	
	private UISprite upOrdown;
	
	public bool isSelect = false;
	
	///<summary>初始化界面</summary>
	protected override void createChildren()
	{
		transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren();
		subItemList = new List<GoldPointListItem>();
        boadSprite = UICreate.createUISprite(gameObject, "btn8", 0, 0, null);
        boadSprite.GetComponent<UISprite>().SetDimensions(253f, 65f, 1f);
        boadSprite.name = "itemBg";

        upOrdown = UICreate.createUISprite(gameObject, "btnsmall_up1", 72, 0, null);
        upOrdown.SetDimensions(22, 13);
        // The arrow starts rotated 180 degrees for the collapsed state; selected sets it to 0 when
        // expanding and back to 180 when collapsing.
        upOrdown.transform.localEulerAngles = new Vector3(0, 0, 180);
        
        
        nameLabel = UICreate.createLabelType( gameObject, "" ,  124024 ,-14,0,1,1);
		nameLabel.effectStyle = UILabel.Effect.None;
		nameLabel.pivot = UIWidget.Pivot.Center;
		nameLabel.name = "nameLabel";
		nameLabel.depth = 2;
				
		// Sub-items are parented to their own panel placed 55 units below the button rather than
		// to the cell itself.
		subParent = UICreate.createGameObject(this.gameObject, 0, -55.0f ,0).AddComponent<UIPanel>();
		subParent.name = "subParent";
		subParent.depth = PopupUtil.getNewDepth();
		subParent.clipping = UIDrawCall.Clipping.ConstrainButDontClip;
		subParent.baseClipRegion = new Vector4(0f,-145f,300f,489f);
	}
	
	private void onAllClick(GameObject go)
	{
		selected(!isSelect);
	}
	/// <summary>
	/// 创建子类型按钮 
	/// </summary>
	public void selected(bool s)
	{
		// Returning on an unchanged state keeps a second expand from adding a duplicate set of
		// sub-items and a second collapse from re-sending the callback.
		if(isSelect == s)return;
		isSelect = s;
		
		if(s){
			upOrdown.transform.localEulerAngles = new Vector3(0, 0, 0);
			CreateSubTypeBtn();
		}else{
			upOrdown.transform.localEulerAngles = new Vector3(0, 0, 180);
			for(int i = subItemList.Count,j = 0;j<i;j++){
				subItemList[j].Clean();
				subItemList[j] = null;
			}
			subItemList.Clear();
		}
		if(GoldPointWindow.m_OnClickSelect!=null)
		{
			GoldPointWindow.m_OnClickSelect(isSelect,data.m_typeId,-1);
		}
	}
	///<summary>设置数据</summary>
	protected override void setData(object v)
	{
		data = v as GoldPointManager.GoldButtonData;
		if(data==null){
		}else initData();
	}
	
	
	private void initData()
	{
		this.name = data.m_typeId.ToString();
		nameLabel.text = data.m_name;
		// The sub-item data is the manager's grade list, taken the same way whatever this button's
		// type is.
		subDataList = GoldPointManager.GetInstance().m_gradeList;
		this.name = data.m_typeId.ToString();
	}
	
	public void resetSelecte(bool light)
	{
		
	}

	///<summary>清除这个cell</summary>
	public override void clean(){
		if(boadSprite != null){
			boadSprite = null;
		}
		base.clean();
	}
	///<summary>创建子菜单 </summary>
	private void CreateSubTypeBtn()
	{
        for (int i = subDataList.Count, j = 0; j < i; j++)
		{
			// Items stack downward 64 units apart starting at y = -7, so the third one (j = 2)
			// sits at -135.
			subItem = UICreate.create<GoldPointListItem>(subParent.gameObject,10,-7-j*64,0);
			
			subItem.name = subDataList[j].m_typeId.ToString();
			subItem.SetData(1,subDataList[j]);
			subItemList.Add(subItem);
		}
	
	}
}
