/*
 * Implements the tab that lists the player's own auction listings, paged by server responses. init
 * builds the UI once and resets the page counter. setListData receives each response: it replaces
 * the list for a first page and appends later pages, after which currPage holds the next page
 * expected. When the DragList wants more rows, newDataCallBack only reports that the last page was
 * reached, once currPage exceeds totalPage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

	public class MyAuctionPanel:MonoBehaviour,ITabbed{
		
		DragList dragList;//显示物品的背包
		/// <summary>
		/// Next page expected; refreshList resets it to 1.
		/// </summary>
		private int currPage = 1;
		UILabel textTips;//没有物品显示的提示文本
		
		UILabel titleLabel;//背包标题
		UISprite titleBg;//标题背景
		
		int totalPage;//总页数
		/// <summary>
		/// Guards init so the widgets are built only once.
		/// </summary>
		bool IsCreated = false;
		
		//视图初始化
		private void initUI(){
			
			titleBg = UICreate.createUISprite(
					gameObject,
					"titleBg4",
					445+10,
					-30,
					null,
					null);
			titleBg.SetDimensions(900,36);
			titleBg.depth = 1;
			titleBg.name = "titleBg";
			
			titleLabel = UICreate.createLabel(
					titleBg.gameObject,
					LanUtil.getValue("100325"),
					0,
					0,
					100,
					30,
					20
					);
			titleLabel.fontSize = 22;
			titleLabel.pivot = UIWidget.Pivot.Left;
			titleLabel.transform.localPosition = new Vector3(-390,-2,0);
			titleLabel.depth = 2;
			titleLabel.name = "titleLabel";
			textTips = UICreate.createColorLabel(
					gameObject,
					LanUtil.getValue("100320"),
					285+10,
					-230,
					437,
					30,
					20);
			textTips.fontSize = 26;
			textTips.gameObject.SetActive(false);
			textTips.depth=3;

			dragList = new DragList(gameObject, new Vector4(339+10, -115, 904, 342), DragList.Horizontal, "dragList");
			dragList.setCell<MyAuctionListItem>(112,890,1,1,353,0);
			dragList.setLocation(105,-110,0);
			dragList.isHorizontalPage = false;
			dragList.setBarVisible(false);

			// With next-page loading on, the DragList calls newDataCallBack when it needs more
			// rows.
			dragList.isNeedToLoadNextData = true;
			dragList.autoRefreshNextPageCallBack = newDataCallBack;
			dragList.depth = PopupUtil.getNewDepth();
			IsCreated = true;
		}
		
		private void newDataCallBack(){
			if(currPage>totalPage){
				OperateAlert.getInstance().show(LanUtil.getValue("100382"));
			}
		}
		
		//设置物品显示数据
		public void setListData(object data)
		{
			Hashtable ht = data as Hashtable;
			totalPage = Convert.ToInt32(ht["totalPage"]);
			currPage = Convert.ToInt32(ht["currPage"]);
			// A response for page 2 or later within totalPage is appended, while page 1 or a page
			// past totalPage replaces the list. With totalPage 3, page 1 replaces the list and
			// currPage becomes 2, then pages 2 and 3 append, leaving currPage at 4 so
			// newDataCallBack shows the end message.
			if(Convert.ToInt32(ht["totalPage"])>=currPage && currPage!=1){
				AddNewDatas((List<object>)ht["itemList"]);
			}else{
				// Passes an empty list before the new rows are set.
				dragList.setListData(new List<object>());
				dragList.setListData(ht["itemList"] as List<object>);
				if((ht["itemList"] as List<object>).Count >0){
					textTips.gameObject.SetActive(false);
					// The drag panel is enabled only with three or more rows; two rows leave it
					// disabled.
					dragList.uiDPanel.enabled = (ht["itemList"] as List<object>).Count < 3 ? false : true;
				}else{
					textTips.gameObject.SetActive(true);
				}
				++currPage;
			}
		}
		
		/// <summary>
		/// Empty or null pages are ignored and do not advance currPage.
		/// </summary>
		private void AddNewDatas(List<object> arr){
			if (arr != null && arr.Count>0){
				++this.currPage;
				dragList.addNewData(arr);
			}
		}
		
		//刷新物品列表
		public void  refreshList()
		{
			currPage = 1;
		}
		
		public void  init()
		{
			if (!IsCreated) 
				initUI();
			refreshList();
		}
		
		public void dispose(){
			if (dragList != null){
				dragList.dispose();
				dragList = null;
			}
		}
		
		/// <summary>
		/// Always reports true, whatever IsCreated holds.
		/// </summary>
		public bool isCreated()
		{
			return true;
		}

		public String getTitle()
		{
			return LanUtil.getValue("100302");
		}
		
		public String getEnglishTitle()
		{
			return "MyAuctionPanel";
		}
	}
