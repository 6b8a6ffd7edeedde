/*
 * Horizontal paged list that snaps to one page at a time. Start calls init, which builds a
 * soft-clipped UIPanel with UICenterOnChild, a horizontal-only UIDraggablePanel, a TileList of the
 * configured cell type, a BoxCollider that catches drags, and a radio-dot grid. Cell type, size,
 * depth, showRadio and the callbacks are read once in init, so they must be set before Start runs.
 * Data given earlier is stored and applied there. After a drag, OnDragFinished picks a page
 * through SelectedIndex, which fires selectChange and springs the content to that page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	// 这个是选择副本界面的拖拽组件
	public class FuBenListDrag:MonoBehaviour
	{
		// 选择Toggle变化时的回调事件
		public UIEventListener.VoidDelegate selectChange;

		// 拖拽结束的回调事件
		public UIDraggablePanel.OnDragFinished onFinishDrag;

		// 列表选择变化的回调事件
		public TileList.OnSelectionChange onListSelectChange;

		// 拖拽列表的对象
		public TileList dragList;

		// 显示范围的Panel
		public UIPanel dragPanel;

		// 儿子显示对象中，radio对象的引用
		public GameObject radioObj;

		// 列表的单元数据
		public ArrayList listData;

		// 单元对象的类型
		private Type Cell;

		// 选择副本的图片名称
		public string selectSpriteName;

		// Toggle的组名
		public string groupName;

		//可以显示的范围的宽和高
		public int w=200,h=300;

		// 初始的深度为0
		public int depth=0;

		private int _selectedIndex=0;

		// 是否显示radio圆点组
		public Boolean showRadio=true;

		private void Start()
		{
			transform.localScale= new Vector3(1,1,1);

			init();
		}

		// 初始化界面
		private void init()
		{
			GameObject panelObj=UICreate.createGameObject(this.gameObject,0,0,0);
			// 添加panel组件
			dragPanel=panelObj.AddComponent<UIPanel>();
			//裁剪方式
			dragPanel.clipping=UIDrawCall.Clipping.SoftClip;
			// The clip window is w by h around the panel origin, so exactly one cell-sized page is
			// visible.
			dragPanel.clipRange=new Vector4(0,0,w,h);
			dragPanel.clipSoftness=new Vector2(1,1);
			//设置深度最小的父节点的消息
			dragPanel.depth=depth;

			// 拖拽的居中组件
			dragPanel.gameObject.AddComponent<UICenterOnChild>();
			// 添加可拖拽的panel组件
			UIDraggablePanel demo = dragPanel.gameObject.AddComponent<UIDraggablePanel>();
			//There is nothing to scroll -- just reposition
			demo.disableDragIfFits=true;
			// 设置不可垂直滑动
			demo.scale=new Vector3(1,0);
			// 是否显示radio，如果显示，需要给拖拽接手添加拖拽完成事件
			if (showRadio)
				demo.onDragFinished+=OnDragFinished;
			// Only the delegate held at init time is attached; assigning onFinishDrag later has no
			// effect.
			demo.onDragFinished+=onFinishDrag;

			// 添加容器
			dragList=UICreate.createTileList(dragPanel.gameObject,0,0);
			// 设置单元的类型
			dragList.setCellType(Cell);
			// 设置选择副本的图片
			dragList.selectSpriteName=selectSpriteName;
			// 设置单元的宽和高
			dragList.cellWidth=w;
			dragList.cellHeight=h;
			// 设置列表选择变化时的回调事件
			dragList.onSelectionChange=onListSelectChange;
			// 添加碰撞盒子组件，需要设置对应的大小和中心点的坐标，不给中心点的坐标可能会导致bug
			BoxCollider boxCollider=dragPanel.gameObject.AddComponent<BoxCollider>();

			// 添加拖拽组件
			UIDragPanelContents uiDrag=dragPanel.gameObject.AddComponent<UIDragPanelContents>();
			// 设置可拖拽的panel
			uiDrag.draggablePanel=demo;

			// 初始化radio组件，只有当showRadio为真才会显示radio组件
			radioObj=UICreate.createGameObject(this.gameObject,0,80,0);
			radioObj.AddComponent<UIPanel>().depth=depth+1;

			UIGrid grid=radioObj.gameObject.AddComponent<UIGrid>();
			grid.cellWidth=30;

			// 已经设置了列表数据
			if(listData!=null)
			{
				// Example: 3 items with w 200 make a box 600 wide centred at 200. It covers -100
				// to 500, which matches cells centred at 0, 200 and 400.
				dragList.setListData(listData);
				// 设置碰撞盒子的大小
				boxCollider.size=new Vector3(w*listData.Count,h,1);
				// 设置碰撞盒子的中心点
				boxCollider.center=new Vector3(boxCollider.size.x/2-w/2,0);
				// Shifting the dots left by half their width centres them. For example, 4 items
				// with cellWidth 30 give x -60.
				radioObj.transform.localPosition= new Vector3(-listData.Count*grid.cellWidth/2,80,0);
			}

			radioObj.SetActive(showRadio);
		}

		// 设置大小
		public void setSize(int w,int h)
		{
			this.w=w;
			this.h=h;
		}

		// 设置位置
		public void setLocation(int x,int y,float z=0)
		{
			gameObject.transform.localPosition= new Vector3(x,y,z);
		}

		// 设置列表数据，传入的是列表对象
		public void setListData(List<object> list)
		{
			// The list is copied and kept even before init, which applies it later.
			listData=new ArrayList(list);
			if(dragList==null)
				return;
			dragList.setListData(list);
			var boxCollider=dragPanel.gameObject.GetComponent<BoxCollider>();
			// This path uses half the height and no -w/2 shift. For example, 3 items with w 200
			// give a 600-wide box centred at 300.
			boxCollider.size=new Vector3(w*list.Count, h / 2, 1);
			boxCollider.center=new Vector3(boxCollider.size.x/2,0);
		}

		// 设置列表数据，传入的是ArrayList对象
		public void setListData(ArrayList list)
		{
			if(dragList!=null)
			{
				listData=list;
				dragList.setListData(list);
				var boxCollider=dragPanel.gameObject.GetComponent<BoxCollider>();
				boxCollider.size=new Vector3(w*list.Count, h / 2, 1);
				boxCollider.center=new Vector3(boxCollider.size.x/2,0);
				
				// A fresh dot container is built when its child count differs from the item count.
				if(radioObj.transform.childCount!=list.Count)
				{
					GameObject.Destroy(radioObj);
					radioObj=UICreate.createGameObject(this.gameObject,0,0,0);
					UIGrid grid=radioObj.gameObject.AddComponent<UIGrid>();
					grid.cellWidth=30;
					radioObj.transform.localPosition= new Vector3(-list.Count*grid.cellWidth/2,80,0);
				}
				
				radioObj.SetActive(showRadio);
			}else{
				listData=list;
			}
		}

		// 设置单元的类型
		public void setCell<T>()
		{
			Cell=typeof(T);
		}
		// 获取选择列表返回的值
		public object getSelectedValue()
		{
			// This fails if no data has been set or the index is past the end of the list.
			var obj= listData[_selectedIndex];
			return obj;
		}
		public int SelectedIndex
		{
			get{
				return _selectedIndex;
			}
			// 选择的选项改变
			set{
				// Setting the same index returns early, so no callback fires and the panel does
				// not move.
				if(_selectedIndex==value) return;
				_selectedIndex=value;

				if(selectChange!=null)
					selectChange(gameObject);

				// The content springs to -index*w at strength 8. For example, index 2 with w 200
				// moves it to x -400.
				SpringPanel.Begin(dragPanel.gameObject, new Vector3(-_selectedIndex*w,0,0), 8);
			}
		}

		//拖拽结束调用这个方法
		private void OnDragFinished()
		{
			// The page is the truncated clip offset divided by w. For example, offset 250 with w
			// 200 gives 1, and a leftward swipe moves it to 2. The upper bound comes from the dot
			// container's child count, not from listData.
			int n=(int)(dragPanel.clipRange.x/w);
			if (UICamera.currentTouch.totalDelta.x < 0f) 
				n++;
			if (dragPanel.clipRange.x <= 0)
				n = 0;
			if (n > radioObj.transform.childCount - 1) 
				n = radioObj.transform.childCount - 1;

			SelectedIndex = n;
		}

	}
}
