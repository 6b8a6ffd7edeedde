/*
 * A tab page for managing the friend list in bulk. init builds a background, a DragList of
 * FriendItem rows filled from the player's friend list, and five buttons, then marks FriendUtil's
 * shared window index as the manage window. The invert, delete-selected and delete-all buttons
 * collect ids from the rows' check boxes and pass them to delFriend, which stores them in
 * currentDelList and asks for confirmation before sending sDelFriend. The blacklist button sends
 * the selected ids at once, and cancel unticks every row. dispose releases the list and drops the
 * widget references.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
namespace AssemblyCSharp
{
	public class FriendManager: MonoBehaviour
		,ITabbed
		
	{
		private Button invertDelBtn;
		private Button chooseDelBtn;
		private Button allDelBtn;
		
		private Button moveToBlackBtn;
		private Button allCancelBtn;
		private GameObject thisObject;
		private UIPanel uiPanel;
		private UIDraggablePanel uiDPanel;
		private DragList dragList;
		private List<long> currentDelList;
		private void Start(){
			
			gameObject.name = "FriendManager";
			transform.localScale = Vector3.one;
		}
		object data;
		private UISprite bgSprite;
		protected void InitUI()
		{
			// The list is taken again from the player data on every InitUI call.
			data = PlayerData.getInstance().data.friendList.friendList;
			
			if(bgSprite == null)
			{
				bgSprite = UICreate.createUISprite(gameObject,"defaultBaseboard9",457,-174);
				bgSprite.SetDimensions(918,328);
				bgSprite.depth = 1;
			}
			
			if(dragList == null)
			{
				// Cleared before the list creates its rows, so these rows have no flower button.
				FriendItem.showSendFlowerButton = false;
				dragList = new DragList(gameObject,new Vector4(400,-105,918-32,310),DragList.Horizontal,"dragList" ); 
				dragList.setCell<FriendItem>(105,438,2,1,183,0);
				dragList.setLocation(53,-67,-2);
				dragList.isHorizontalPage = false;
				dragList.setBarVisible(false);
				dragList.depth = PopupUtil.getNewDepth();
				
				// The list is filled here only when it is first built; later updates come through
				// setData.
				if (data != null)
					setData (data);
			}
			//button
			if(invertDelBtn == null)
			{
				invertDelBtn = UICreate.createButton(gameObject,"button",0,0,154,56);//名称，宽，高
				invertDelBtn.setText(LanUtil.getValue("100012"));
				invertDelBtn.setLocation(135,-375,-10);
				invertDelBtn.setSize(154,56);
				invertDelBtn.name = "invertDelBtn";
				invertDelBtn.onClick = oninvertDelBtnBtnClick;
			}
			if(chooseDelBtn == null)
			{
				chooseDelBtn = UICreate.createButton(gameObject,"button",0,0,154,56);//名称，宽，高
				chooseDelBtn.setText(LanUtil.getValue("100013"));
				chooseDelBtn.setLocation(285,-375,-10);
				chooseDelBtn.setSize(154,56);
				chooseDelBtn.name = "chooseDelBtn";
				chooseDelBtn.onClick = onchooseDelBtnBtnClick;
			}
			if(allDelBtn == null)
			{
				allDelBtn = UICreate.createButton(gameObject,"button",0,0,154,56);//名称，宽，高
				allDelBtn.setText(LanUtil.getValue("100014"));
				allDelBtn.setLocation(435,-375,-10);
				allDelBtn.setSize(154,56);
				allDelBtn.name = "allDelBtn";
				allDelBtn.onClick = onallDelBtnBtnClick;
			}

			if(moveToBlackBtn == null)
			{
				moveToBlackBtn = UICreate.createButton(gameObject,"button",0,0,154,56);//名称，宽，高
				moveToBlackBtn.setText(LanUtil.getValue("100015"));
				moveToBlackBtn.setLocation(585,-375,-10);
				moveToBlackBtn.setSize(154,56);
				moveToBlackBtn.name = "moveToBlackBtn";
				moveToBlackBtn.onClick = onmoveToBlackBtnBtnClick;
			}
			if(allCancelBtn == null)
			{
				allCancelBtn = UICreate.createButton(gameObject,"button",0,0,154,56);//名称，宽，高
				allCancelBtn.setText(LanUtil.getValue("100016"));
				allCancelBtn.setLocation(735,-375,-10);
				allCancelBtn.setSize(154,56);
				allCancelBtn.name = "allCancelBtn";
				allCancelBtn.onClick = onallCancelBtnBtnClick;
			}
		}
		/// <summary>
		/// Flips every row's check box and collects the ids that are ticked afterwards; e.g. with
		/// row A ticked and row B not, only B is offered for deletion.
		/// </summary>
		private void oninvertDelBtnBtnClick(GameObject btn)
		{
			List<long> result = new List<long>();
			List<ListCell> cellList = dragList.list.cellList;

			ListCell temp;
			int max = cellList.Count;
			for(int i=0;i < max;i++)
			{
				temp = cellList[i];
				
				(temp as FriendItem).Selected = !(temp as FriendItem).Selected;
				if((temp as FriendItem).Selected)
				{
					result.Add((temp as FriendItem).GetId());
				}
			}
			delFriend(result);
		}
		private void onchooseDelBtnBtnClick(GameObject btn)
		{
			List<long> result = new List<long>();
			List<ListCell> cellList = dragList.list.cellList;
			
			ListCell temp;
			int max = cellList.Count;
			for(int i=0;i < max;i++)
			{
				temp = cellList[i];
				if((temp as FriendItem).Selected)
				{
					result.Add((temp as FriendItem).GetId());
				}
			}
			delFriend(result);
		}
		private void onallDelBtnBtnClick(GameObject btn)
		{
			List<long> result = new List<long>();
			List<ListCell> cellList = dragList.list.cellList;
			
			ListCell temp;
			int max = cellList.Count;
			for(int i=0;i < max;i++)
			{
				temp = cellList[i];
				(temp as FriendItem).Selected = true;
				result.Add((temp as FriendItem).GetId());
			}
			delFriend(result);
		}

		private void onmoveToBlackBtnBtnClick(GameObject btn)
		{
			List<long> result = new List<long>();
			List<ListCell> cellList = dragList.list.cellList;
			
			ListCell temp;
			int max = cellList.Count;
			for(int i=0;i < max;i++)
			{
				temp = cellList[i];
				if((temp as FriendItem).Selected)
				{
					result.Add((temp as FriendItem).GetId());
				}
			}
			// Selected ids are sent with a type value of 3 and no confirmation, even when none are
			// selected.
			Hashtable h = new Hashtable();
			h.Add("list",result);
			h.Add("type",3);
			AppFacade.getInstance().SendNotification("sAddFriendToList",h);
		}
		
		private void delFriend(List<long> result)
		{
			// An empty selection only shows a notice; otherwise the ids wait in currentDelList
			// until the alert's confirm callback runs.
			if(result.Count > 0)
			{ 
				currentDelList = result;
				MyAlert.getInstance().showWindow(LanUtil.getValue(100031),new MyAlert.ConfirmCallback(delCallBack),LanUtil.getValue(100032),null,0,false);	
			}else
			{
				OperateAlert.getInstance().show(LanUtil.getValue("100017"));
			}
		}
		/// <summary>
		/// Sends the most recently stored id list; it runs only from the confirm callback set in
		/// delFriend.
		/// </summary>
		private void delCallBack()
		{
			if(currentDelList != null)
			AppFacade.getInstance().SendNotification("sDelFriend",currentDelList);
		}	
		private void onallCancelBtnBtnClick(GameObject btn)
		{
			List<ListCell> cellList = dragList.list.cellList;
			ListCell temp;
			int max = cellList.Count;
			for(int i=0;i < max;i++)
			{
				temp = cellList[i];
				(temp as FriendItem).Selected = false;
			}
		}
		




		/// <summary>
		/// d is kept even before the list exists, so InitUI can use it later; d is cast with as
		/// List&lt;object&gt;, so any other type reaches setListData as null.
		/// </summary>
		public void setData(object d)
		{
			data = d;
			if(dragList == null)return;
			dragList.setListData(d as List<object>);
			dragList.refresh();
		}

		/// <summary>
		/// Builds any missing UI, then sets the shared window index that FriendItem reads on click
		/// and in setData.
		/// </summary>
		public void init ()
		{
			InitUI();
			FriendUtil.currentWinIndex = FriendUtil.TYPE_FRIEND_MANAGE_WINDOW;
			FriendUtil.friendMenuDepth = PopupUtil.getNewDepth();
		}

		/// <summary>
		/// Always reports the page as created.
		/// </summary>
		public bool isCreated ()
		{
			return true;
		}

		public string getTitle ()
		{
			return LanUtil.getValue(100004);
		}

		public string getEnglishTitle ()
		{
			return "FriendManager";
		}

		/// <summary>
		/// Only the drag list is disposed; the buttons and background merely lose their references
		/// here.
		/// </summary>
		public void dispose ()
		{
			if(dragList != null)
			{
				dragList.dispose();
				dragList = null;
			}

			if(invertDelBtn != null)
				invertDelBtn = null;
			if(chooseDelBtn != null)
				chooseDelBtn = null;
			if(allCancelBtn != null)
				allCancelBtn = null;
			if(moveToBlackBtn != null)
				moveToBlackBtn = null;
			if(allDelBtn != null)
				allDelBtn = null;
			if(bgSprite != null){
				
				bgSprite = null;
			}
		}
	}
}
