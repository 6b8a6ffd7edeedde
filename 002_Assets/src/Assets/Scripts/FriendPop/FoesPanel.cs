/*
 * Shows a tab that lists player entries in a horizontal DragList of FriendItem cells over a
 * background board, with a tip label when the list is empty. init builds the UI once, sends
 * "sFoesInfo" and marks the foes window as current. setData fills the list whenever it arrives.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class FoesPanel : MonoBehaviour,ITabbed 
{
	DragList dragList;
	UILabel tipLabel;
	object data;
	bool IsCreated = false;
	UISprite bgSprite;

	void Start () {
        this.gameObject.name = "FoesPanel";
        this.transform.localScale = Vector3.one;
	}

	/// <summary>
	/// Widgets are built only while their fields are null. If setData ran before this, the stored
	/// data is applied here, so a list that arrives early still appears.
	/// </summary>
	private void CreateUI(){
		if (dragList == null) {
			FriendItem.showSendFlowerButton = false;
			dragList = new DragList (this.gameObject, new Vector4 (400f, -148f, 886f, 396f), DragList.Horizontal, "dragList");
			dragList.setCell<FriendItem> (105, 438, 2, 1, 183f, 0);
			dragList.setLocation (53, -67, -2);
			dragList.setBarVisible (false);
			dragList.depth = PopupUtil.getNewDepth ();
		}

		if (bgSprite == null) {
			bgSprite = UICreate.createUISprite(this.gameObject, "defaultBaseboard9",457, -215);
			bgSprite.SetDimensions(918, 411);
			bgSprite.depth = 1;
		}


		FriendUtil.friendMenuDepth = PopupUtil.getNewDepth ();
		if (data != null) {
			setData (data);
		}
			IsCreated = true;
	}

	/// <summary>
	/// The tip is shown first and hidden only once the list exists and holds items. d must be a
	/// List&lt;object&gt;, or Count throws.
	/// </summary>
	public void setData(object d){
		data = d;
		setNoDataTip (true);
		if (dragList != null) {
			dragList.setListData (d as List<object>);
			setNoDataTip((d as List<object>).Count > 0? false :true);
		}
	}

	public void setNoDataTip(bool isShow){
		if (tipLabel == null) {
			tipLabel = UICreate.CreateTipLabel (this.gameObject, LanUtil.getValue(100071), 470, -210);
			tipLabel.fontSize = 30;
			tipLabel.depth = PopupUtil.getNewDepth();
		}
		tipLabel.gameObject.SetActive (isShow);
	}

	/// <summary>
	/// CreateUI runs only on the first call. The foes request is sent on every call.
	/// </summary>
	public void init(){
		if (!IsCreated)
			CreateUI ();
		AppFacade.getInstance ().SendNotification ("sFoesInfo");
		FriendUtil.currentWinIndex = FriendUtil.TYPE_FOES_WINDOW;
	}

	/// <summary>
	/// IsCreated is not reset, so a later init does not rebuild the nulled list.
	/// </summary>
	public void dispose(){
		if (tipLabel != null) {
			tipLabel = null;
		}
		if (dragList != null) {
			dragList.dispose();
			dragList = null;
		}
		if (bgSprite != null) {
			bgSprite = null;
		}
	}

	public bool isCreated(){
		return true;
	}

	public string getTitle(){
		return LanUtil.getValue(100070);
	}

	public string getEnglishTitle(){
		return "FoesPanel";
	}
}
