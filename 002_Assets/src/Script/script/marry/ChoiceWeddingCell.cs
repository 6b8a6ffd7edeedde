/*
 * Shows one slot in a wedding-time row, either the row's time label (int data) or a WeddingState
 * slot whose background shows its state. Clicking a free slot (state 0) opens a confirmation
 * alert; confirming sends the chosen week and index and reopens ChoiceWeddingTimeWindow. The click
 * is honoured only while the owning ChoiceWeddingBCell reports iscan.
 */
using UnityEngine;
using AssemblyCSharp;

public class ChoiceWeddingCell : DragListCell
{
	private UILabel indexLabel;
	private UILabel nameLabel;
	private UILabel scoreLabel;
	private UIAtlasImage boadSprite;
	private msg.WeddingState WeddingState;
	/// <summary>
	/// Eight localized labels, indexed by WeddingState.week in the confirmation text.
	/// </summary>
	private string[] indexlist={LanUtil.getValue("102122"),LanUtil.getValue("102123"),LanUtil.getValue("102124"),
		LanUtil.getValue("102125"),LanUtil.getValue("102126"),LanUtil.getValue("102127"),LanUtil.getValue("102128"),LanUtil.getValue("102129")};

	private UISprite aixin;

	protected override void createChildren()
	{
		transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren();

		// Hooks the cell into the shared draggable panel so that dragging on a cell still scrolls
		// the outer list; ChoiceWeddingTimeWindow sets this panel before any cells exist.
		if(MarryManager.GetInstance ().curUIDraggablePanel!=null){
			gameObject.GetComponent<UIDragPanelContents> ().draggablePanel=MarryManager.GetInstance ().curUIDraggablePanel;
		}

		boadSprite = UICreate.createUIAtlasImage (gameObject, UrlManager.ModuleAtlasPath ("MARRY", "hyyy_diban"), 0, 0, 94, 46);
		boadSprite.setDepth (1);
		boadSprite.enable = false;
		boadSprite.name="itemBg";

		aixin=UICreate.createUISprite (gameObject, "iconb_aixin", 0, 0, null, null);
		aixin.depth = 2;
		aixin.gameObject.SetActive (false);
		indexLabel = UICreate.createLabelType (gameObject, "", 101020, 0, 0, 1, 1, 20);
		indexLabel.depth = 1;

	}


	public void onAllClick(GameObject go) 
	{ 
		// Five levels up from the cell is the ChoiceWeddingBCell that holds its list; a row
		// scrolled out of range has iscan false, and then nothing happens.
		if(! gameObject.transform.parent.parent.parent.parent.parent.gameObject.GetComponent<ChoiceWeddingBCell>().iscan){
			return;
		}
		if (WeddingState != null) {
			if (WeddingState.state == 0) {
				MyAlert.cancelEnable = true;

				// The message combines the week label with the configured time for this slot's
				// indexId; chooseWedding runs only if the player confirms.
				MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(286008),indexlist[WeddingState.week],JsonUtil.getString(MarryManager.GetInstance().GetMarryconfig(),"weddingTimeList."+WeddingState.indexId+".time")),chooseWedding,"",null,0,false,24,400,250,480,true);
			} else if (WeddingState.state == 1) {
				
				FloatTextControl.addCenterMulti(LanUtil.getValue(286058));
			} else if (WeddingState.state == 2) {
				FloatTextControl.addCenterMulti(LanUtil.getValue(286073));
			}
		}
	}

	/// <summary>
	/// 选择婚宴时间
	/// </summary>
	private void chooseWedding(){
		// The value packs both keys as week*100+indexId, e.g. week 3 and index 12 give 312.
		AppFacade.getInstance().SendNotification ("schooseWeddingTime",WeddingState.week*100+WeddingState.indexId);
		AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("ChoiceWeddingTimeWindow",-1,0,null,null));
	}



	protected override void setData(object v){
		data = v;
		initData ();
	}

	//刷新数据
	private void initData(){
		// Int data, the first item of each row, fails the cast and shows only the configured time
		// for that row.
		WeddingState = data as msg.WeddingState;
		if (WeddingState == null) {
			int num = int.Parse (data.ToString ());
			indexLabel.text =JsonUtil.getString(MarryManager.GetInstance ().GetMarryconfig(),"weddingTimeList."+num+".time");
			return;
		}


		aixin.gameObject.SetActive (WeddingState.state==1);

		// Free slots alternate full and 0.2 alpha by odd or even indexId; states 1 and 2 override
		// this with full alpha and their own background image.
		boadSprite.setAlpha (WeddingState.indexId % 2 != 0 ? 1 : 0.2f);
		if (WeddingState.state == 1) {
			boadSprite.setAlpha (1);
			boadSprite.Url = UrlManager.ModuleAtlasPath ("MARRY", "hyyy_cheng");
		} else if (WeddingState.state == 2) {
			boadSprite.setAlpha (1);
			boadSprite.Url = UrlManager.ModuleAtlasPath ("MARRY", "hyyy_hui");
		}
	}

	public override void clean(){
		if(boadSprite!=null){
			boadSprite = null;
		}
		base.clean ();
	}
}
