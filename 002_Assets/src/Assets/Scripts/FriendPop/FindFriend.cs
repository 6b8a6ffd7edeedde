/*
 * Drives a friend-finding tab with two panels: a list of pushed players on the left and a name
 * search with a single result card on the right. init builds the widgets, requests a pushed set
 * with "sFriendPushInfo" and sets the window index. setData fills the left list, and
 * setFindFriendData fills the card and keeps the result in currentFindFriendVo. The add buttons
 * send "sAddFriendToList" with a one-id list and type 1. The left add button uses the shared
 * FriendUtil.currentFriendPushInfo, and refreshDataAfterAdd later removes that entry and clears
 * it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace AssemblyCSharp{
	public class FindFriend : MonoBehaviour,ITabbed
	{
		Button addBtn;
		Button changeBtn;

        TextInput nameInput;
		Button findBtn;
		Button findAddBtn;

		UILabel playerNameLabel;
		UILabel lvLabel;
		UISprite headImage;
		UILabel factionLabel;



		/// <summary>
		/// Last search result from setFindFriendData. It stays null until a result arrives, and the
		/// find-add button refuses to act while it is null.
		/// </summary>
		FriendVO currentFindFriendVo;

		GameObject viewUIObject;

		DragList dragList;

		UISprite leftTitleBg;
		UILabel leftTitle;

		UISprite rightTitleBg;
		UILabel rightTitle;

		UISprite findBg;
		UISprite findGrid;

		UILabel tipLabel;
		UISprite bgSprite;
		UISprite bgSprite2;

		void Start () {
            this.gameObject.name = "FindFriend";
            this.transform.localScale = Vector3.one;
		}

		/// <summary>
		/// Each widget is created only when its field is null, so repeated init calls reuse
		/// existing ones. All coordinates are relative to this object, which is first moved to
		/// (-20, 50).
		/// </summary>
		protected void InitUI(){

			this.transform.localPosition = new Vector3 (-20, 50, 0);

			// The tip starts hidden; setData shows it only for an empty list.
			if (tipLabel == null) {
				tipLabel = UICreate.CreateTipLabel(this.gameObject, LanUtil.getValue(100026), 255, -235);
				tipLabel.fontSize = 30;
				tipLabel.depth = 5;
				tipLabel.gameObject.SetActive(false);
			}

			if (leftTitleBg == null) {
				leftTitleBg = UICreate.createUISprite(this.gameObject, "titleBg4" , 240, -85);
				leftTitleBg.name = "leftTitleBg";
				leftTitleBg.SetDimensions (330, 35);
				leftTitleBg.depth = 0;
			}
		
			if (bgSprite == null) {
				bgSprite = UICreate.createUISprite (this.gameObject, "defaultBaseboard9", 250, -225);
				bgSprite.SetDimensions (462, 328);
				bgSprite.depth = 1;
			}

			if (leftTitle == null) {
				leftTitle = UICreate.createLabel (this.gameObject, LanUtil.getValue(100027), 195, -85, 100, 30, 20);
				leftTitle.fontSize = 22;
				leftTitle.name = "leftTitle";
				leftTitle.depth = 2;
			}

			if (bgSprite2 == null) {
				bgSprite2 = UICreate.createUISprite (this.gameObject, "defaultBaseboard9", 710, -225);
				bgSprite2.SetDimensions (443, 326);
				bgSprite2.depth = 1;
			}
		
			if (rightTitleBg == null) {
				rightTitleBg = UICreate.createUISprite(this.gameObject, "titleBg4" , 710, -85);
				rightTitleBg.name = "rightTitleBg";
				rightTitleBg.depth = 0;
				rightTitleBg.SetDimensions (330, 35);
			}

			if (rightTitle == null) {
				rightTitle = UICreate.createLabel (this.gameObject,LanUtil.getValue(100003), 660, -85, 100, 30, 20);
				rightTitle.fontSize = 22;
				rightTitle.name = "rightTitle";
				rightTitle.depth = 2;
			}

			if (findBg == null) {
				findBg = UICreate.createUISprite (this.gameObject, "defaultBaseboard6", 711, -260);
				findBg.SetDimensions (406, 100);
				findBg.name = "findBg";
				findBg.depth = 1;
			}

			if (dragList == null) {
				FriendItem.showSendFlowerButton = false;
				dragList = new DragList (this.gameObject, new Vector4 (178f, -87f, 446f, 276f), DragList.Horizontal, "dragList");
				dragList.setCell<FriendItem> (105, 438, 1, 1, 183f, 0);
				dragList.setLocation (70, -157, 0);
				dragList.setBarVisible (false);
				dragList.depth = PopupUtil.getNewDepth ();
			}

			if (findGrid == null) {
				findGrid = UICreate.createUISprite (this.gameObject, "single_grid", 565, -261);
				findGrid.SetDimensions (PackUtil.packBgSize, PackUtil.packBgSize);
				findGrid.name = "findGrid";
				findGrid.depth = 2;
			}

			// The sprite name is cleared so no head shows until setFindFriendData sets one.
			// CalculateNextDepth places it above the widgets already under this object.
			if (headImage == null) {
				headImage = UICreate.createUISprite (this.gameObject, "u1_f", 565, -261);
				headImage.SetDimensions (78, 78);
				headImage.name = "HeadImage";
				headImage.spriteName = "";
				headImage.depth = NGUITools.CalculateNextDepth (this.gameObject);
			}

			if (playerNameLabel == null) {
				playerNameLabel = UICreate.createLabel (this.gameObject, "label", 0, 0, 100, 30, 20);
				playerNameLabel.depth = NGUITools.CalculateNextDepth (this.gameObject);
				playerNameLabel.name = "find_playerNameLabel";
				playerNameLabel.transform.localPosition = new Vector3 (640, -235, 0);
                playerNameLabel.text = "";
				playerNameLabel.SetDimensions (170, 30);
			}

			if (lvLabel == null) {
				lvLabel = UICreate.createLabel (this.gameObject, "label", 0, 0, 100, 30, 20);
				lvLabel.depth = NGUITools.CalculateNextDepth (this.gameObject);
				lvLabel.name = "find_lvLabel";
				lvLabel.transform.localPosition = new Vector3 (640, -260, 0);
                lvLabel.text = "";
				lvLabel.SetDimensions (170,30);
			}

			if (factionLabel == null) {
				factionLabel = UICreate.createLabel (this.gameObject, "label", 0, 0, 100, 30, 20);
				factionLabel.depth = NGUITools.CalculateNextDepth (this.gameObject);
				factionLabel.name = "factionLabel";
				factionLabel.transform.localPosition = new Vector3 (569, -285, 0);
                factionLabel.text = "";
				factionLabel.SetDimensions (170,30);
			}

			if (addBtn == null) {
				addBtn = UICreate.createButton (this.gameObject,"button", 0, 0, 154, 56, 28);//add btn
				addBtn.setText (LanUtil.getValue ("100006"));
				addBtn.setLocation (88, -432, -10);
				addBtn.setDepth (3);
				addBtn.setSize (154, 56);
				addBtn.name = "addBtn";
				addBtn.onClick = onAddBtnClick;
			}

			if (changeBtn == null) {
				changeBtn = UICreate.createButton (this.gameObject,"button", 0, 0, 154, 56, 28);
				changeBtn.setText (LanUtil.getValue ("100007"));
				changeBtn.setLocation (260, -432, -10);
				changeBtn.setSize (154, 56);
				changeBtn.name = "changeBtn";
				changeBtn.setDepth (3);
				changeBtn.onClick = onChangeBtnClick;
			}

			if (nameInput == null) {
				nameInput = UICreate.createInput (this.gameObject, 0, 0, 100, 30);
				nameInput.setLocation (510, -125, 0);
				nameInput.setSize (260, 35);
				nameInput.name = "nameInput";
			}

			if (findBtn == null) {
				findBtn = UICreate.createButton (this.gameObject,"button",0,0,154,56,28);
				findBtn.setText (LanUtil.getValue ("100008"));
				findBtn.setLocation (855, -143, -10);
				findBtn.setDepth (3);
				findBtn.setSize (154, 56);
				findBtn.name = "findBtn";
				findBtn.onClick = onFindBtnClick;
			}

			if (findAddBtn == null) {
				findAddBtn = UICreate.createButton (this.gameObject,"button", 0, 0, 154, 56, 28);
				findAddBtn.setText (LanUtil.getValue ("100009"));
				findAddBtn.setLocation (855, -432, -10);
				findAddBtn.setDepth (3);
				findAddBtn.setSize (154, 56);
				findAddBtn.name = "findAddBtn";
				findAddBtn.onClick = onFindAddBtnClick;
			}

		}

		/// <summary>
		/// Without a current pushed entry, this shows an alert and sends nothing. Otherwise it
		/// sends that entry's id as a one-element list.
		/// </summary>
		void onAddBtnClick(GameObject btn){
			if (FriendUtil.currentFriendPushInfo == null) {
				OperateAlert.getInstance().show(LanUtil.getValue (100028));
				return;
			}

			List<long> list = new List<long>();
			list.Add (FriendUtil.currentFriendPushInfo.id);

			Hashtable parm = new Hashtable ();
			parm.Add ("list", list);
			parm.Add ("type", 1);

			AppFacade.getInstance().SendNotification("sAddFriendToList", parm);
		}

		/// <summary>
		/// Sends the same request init sends, asking for a new pushed set.
		/// </summary>
		void onChangeBtnClick(GameObject btn){
			AppFacade.getInstance ().SendNotification ("sFriendPushInfo");
		}

		/// <summary>
		/// The name is trimmed, so input that is only whitespace counts as empty and gets the
		/// alert.
		/// </summary>
		void onFindBtnClick(GameObject btn){
			string playerName = nameInput.getText().Trim();
			if (playerName.Length > 0) {
				AppFacade.getInstance().SendNotification("sFindFriend", playerName);
				return;
			}

			OperateAlert.getInstance().show(LanUtil.getValue("100010"));
		}

		/// <summary>
		/// Builds the same payload as onAddBtnClick but with the searched player's id. It needs
		/// currentFindFriendVo to be non-null, which onFindAddBtnClick checks first.
		/// </summary>
		void onInBlackCallback(){
			List<long> list = new List<long> ();
			list.Add (currentFindFriendVo.id);

			Hashtable parm = new Hashtable();
			parm.Add("list", list);
			parm.Add("type", 1);

			AppFacade.getInstance().SendNotification("sAddFriendToList", parm);
		}

		void onFindAddBtnClick(GameObject btn){
			if (currentFindFriendVo == null) {
				OperateAlert.getInstance().show(LanUtil.getValue("100011"));
			}

			if (currentFindFriendVo == null) {
				return;
			}

			// When FriendUtil.isBlack reports the id, a confirm window is shown with
			// onInBlackCallback as its confirm action instead of sending at once.
			if(FriendUtil.isBlack(currentFindFriendVo.id)){

				MyAlert.getInstance().showWindow(
					LanUtil.getValue(100029),
					onInBlackCallback,
					LanUtil.getValue(100030),
                    null,0,false,24,450,250,480,true);
				return;	
			}
			onInBlackCallback();
		}

        /// <summary>
        /// Uses dragList and tipLabel without null checks, so InitUI must have run. data must be a
        /// List&lt;object&gt;, or Count throws.
        /// </summary>
        public void setData(object data)
        {
			dragList.setListData (data as List<object>);

			if ((data as List<object>).Count == 0) {
				tipLabel.gameObject.SetActive(true);
			}else{
				tipLabel.gameObject.SetActive(false);
			}
        }

        /// <summary>
        /// The first new list is replaced at once, so list is the DragList's own items collection
        /// and Remove edits it directly.
        /// </summary>
        public void refreshDataAfterAdd()
        {
            List<object> list = new List<object>();

            list = dragList.list.items;

            foreach (object o in list)
            {
                // With a non-empty list, currentFriendPushInfo must be non-null here or .id
                // throws. The break after Remove is required because continuing a foreach after
                // modifying the list would throw.
                if ((o as FriendVO).id == FriendUtil.currentFriendPushInfo.id)
                {
                    list.Remove(o);
                    break;
                }
            }

			FriendUtil.currentFriendPushInfo = null;


			setData (list);

			// After the refresh, the cell whose GetId matches the first remaining item is found
			// and clicked, so the first entry becomes selected. No click happens if no cell
			// matches.
			if (list.Count > 0) {
			
				object selectedFriend = list[0];
				
				List<ListCell> cells = dragList.list.cellList;
				
				int m = cells.Count;
				
				for (int i = 0; i < m; i ++) {
					ListCell cell = cells[i];
					
					if((cell as FriendItem).GetId() == (selectedFriend as FriendVO).id){
						
						(cell as FriendItem).onAllClick(null);
						
						
						break;
						
                }
            }
        }
        }

        /// <summary>
        /// Data that is not a FriendVO is ignored, leaving the previous result shown.
        /// </summary>
        public void setFindFriendData(object data)
		{
			FriendVO friendVo = data as FriendVO;
			if(friendVo != null){

				currentFindFriendVo = friendVo;

				playerNameLabel.text = friendVo.name;
                // Levels above 1000 are split into two format arguments: lvl 2050 gives 2 and 50.
                // Smaller levels get a suffix, so lvl 85 shows 85 followed by that text.
                if (friendVo.lvl > 1000)
                    lvLabel.text = string.Format(LanUtil.getValue(100362), friendVo.lvl / 1000, friendVo.lvl % 1000);
                else
                    lvLabel.text = friendVo.lvl + LanUtil.getValue(100363);
				factionLabel.text = friendVo.factionName;

				// The sprite name uses career minus one: career 2 gives "u1_f".
				headImage.spriteName = "u" + (friendVo.career - 1) + "_f";
	        }
		}

		/// <summary>
		/// InitUI runs on every call but is idempotent because of its null checks. friendMenuDepth
		/// is taken after the widgets exist.
		/// </summary>
		public void init(){
            
			InitUI ();
            AppFacade.getInstance().SendNotification("sFriendPushInfo");
			FriendUtil.currentWinIndex = FriendUtil.TYPE_FIND_FRIEND_WINDOW;
            FriendUtil.friendMenuDepth = PopupUtil.getNewDepth();
		}

		public bool isCreated(){
			return true;
		}

		public string getTitle(){
			return LanUtil.getValue(100003);
		}

		public string getEnglishTitle(){
			return "FindFriend";
		}

		/// <summary>
		/// Only some references are dropped: buttons, the input, tipLabel and the three info labels
		/// are kept. A later InitUI therefore reuses those and creates new instances of the nulled
		/// widgets.
		/// </summary>
		public void dispose(){
			if (headImage != null) {
				headImage = null;
			}

			if (leftTitleBg != null) {
				leftTitleBg = null;
			}

			if (leftTitle != null) {
				leftTitle.text = "";
				leftTitle = null;
			}

			if (rightTitleBg != null)
				rightTitleBg = null;

			if (rightTitle != null) {
				rightTitle.text = "";
				rightTitle = null;
			}

			if (findGrid != null)
				findGrid = null;

			if (findBg != null)
				findBg = null;

			if (dragList != null) {
				dragList.dispose();
				dragList = null;
			}

			if (bgSprite != null) {
				bgSprite = null;
			}

			if (bgSprite2 != null) {
				bgSprite2 = null;
			}
		}
	}
}
