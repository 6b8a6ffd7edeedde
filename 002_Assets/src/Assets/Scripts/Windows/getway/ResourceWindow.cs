/*
 * A window that lists ResourceData entries from StrongManager.ReturnResource in a DragList of
 * ResourceCell rows under a button strip. OnStart builds the UI and fills the list; UpdateData can
 * be called again to refill it. destroy unloads unused assets before the base teardown.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AssemblyCSharp;
#region 模块信息
/*==========================================
// 模块名：ResourceWindow
// 模块描述：获得资源面板
//==========================================*/
#endregion 模块信息
public class ResourceWindow : Window
{
	private LuaButtonList buttonList;
	private DragList m_draglist;
	private GameObject propertyContainer;
	
	public override void destroy ()
	{
		LoadManager.UnloadUnusedAssets();
		base.destroy ();
	}
	protected override void OnStart ()
	{
		InitUI();
	}
	
	protected void InitUI()
	{
		setSize(870,524);
		name = "ResourceWindow";
		buttonList = UICreate.create<LuaButtonList>(content,-140,30, 0);
		buttonList.setType(22,"ResourceWindow","ButtonSwitch");
		UISprite bgSprite = UICreate.createUISprite(content,"board2",435.7f,-235,null,null);
		bgSprite.SetDimensions(835,440);
		bgSprite.depth=-3;

		m_draglist = new DragList(content, new UnityEngine.Vector4(0,-162,885,428), DragList.Horizontal, "dragList");
		m_draglist.setLocation(435, -77, 0);
        m_draglist.setCell<ResourceCell>(110, 825, 1, 1, 0, 0);
		m_draglist.setBarVisible(false);
		// Takes a fresh depth from PopupUtil so the list draws above what is already open.
		m_draglist.depth = PopupUtil.getNewDepth();
		propertyContainer = UICreate.createGameObject(content,35,-400);
		
		
		UpdateData();
	}
	
	public void UpdateData()
	{		
		var list = new List<ResourceData>(StrongManager.GetInstance().ReturnResource());

        // setListData takes a List<object>, so the ResourceData list is copied into one.
        m_draglist.setListData(list.ToArray().ToList<object>());
		
	}
			
}
