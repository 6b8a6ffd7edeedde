/*
 * Draws a win panel under a given parent: background, win effect, map name, pass time and a
 * horizontally scrolling row of reward items taken from GameCopyUtil's statements. xilianInit must
 * supply the parent, data and pass time before Unity calls Start, which builds everything;
 * OnDestroy clears those statements when the panel goes away.
 */
using System.Collections.Generic;
using System;
using UnityEngine;


public class xilianOverPanel : MonoBehaviour {
	private GameObject Parent;
	private Dictionary<String, object> data;
	private UIAtlas atlas;
	private int passTime;
	private List<string> goodsID = new List<string> ();

	public void xilianInit(GameObject p, Dictionary<String, object> data, UIAtlas atlas, int pTime) {
		this.Parent = p;
		this.data = data;
		this.atlas = atlas;
		this.passTime = pTime;
	}

	void Start(){
		SimpleBg bg = UICreate.createSimpleBg(Parent.gameObject, UrlManager.GetImagesPath("bg/bgjs_win.png"), 0, 0, 1000, 380);
        bg.depth = 0;

		// loadfish runs once the effect has loaded and sets its render queue to 3590.
		UIEffect mEffect = UICreate.createEffect(bg.gameObject, UrlManager.ModelPath("GUI_shengli", "effects/mainUI"), 0, 0, -300, loadfish);
	
		//名称
		UILabel gameNamel = UICreate.createLabelType(Parent.gameObject,LanUtil.getValue(181006)+data["name"],101,0,0,1,1,20);
        gameNamel.fontSize = 24;
        gameNamel.transform.localPosition = new Vector3(0, 65,-250);

		//通关时间
		UILabel passTimel = UICreate.createLabelType(Parent.gameObject, "[b4c8d2]"+LanUtil.getValue(181007)+"[-]"+"[00be00]"+DateUtil.MsToStr(this.passTime,true)+"[-]",101,0,0,1,1,20);
		passTimel.fontSize =22;
		passTimel.pivot = UIWidget.Pivot.TopLeft;
        passTimel.transform.localPosition = new Vector3(-115, -5,-250);

		//奖励情况
		UILabel award = UICreate.createLabelType(Parent.gameObject, "[b4c8d2]"+LanUtil.getValue(181008)+"[-]",101,0,0,1,1,20);
		award.fontSize =22;
		award.pivot = UIWidget.Pivot.TopLeft;
        award.transform.localPosition = new Vector3(-115, -55,-250);

	
		//道具列表
		GameObject dragPanelGameObject = initDragPanel(Parent.gameObject.transform,"", 372, 96);
		List<msg.SingleItem> list = GameCopyUtil.getStatementsID();
		list = GameCopyUtil.GoodsSort(list);
		int len = list.Count;
		// Cells run left to right from x -138 in steps of 90 (-138, -48, 42 and so on); the
		// 372-wide clip shows part of the row and the rest scrolls into view.
		int itemX= -138,itemY=0;
		for (int i = 0,  row = 0; i < len; ++i) {
			ToolImage itemCell = UICreate.create<ToolImage>(dragPanelGameObject,0,0,0);
			
			string id = list[i].itemId.ToString();
			itemCell.Value = MoreUtil.PackVo(id);
			itemCell.transform.localPosition =  new  Vector3(itemX,itemY,-250);	
			itemCell.ShowSingleGrid = false;
			itemCell.usePackSize=false;
			itemCell.counts = list[i].count;
			itemCell.w = 80;
			itemCell.h = 80;
			itemCell.setDepth(2);
			// Each cell forwards drags to the panel's scroll view, so the row scrolls when an item
			// is dragged.
			itemCell.gameObject.AddComponent<UIDragScrollView>().scrollView =  dragPanelGameObject.GetComponent<UIScrollView>();
			itemX += 90;
			row++;
		}

	}

	private void loadfish(GameObject go){
		EffectUtil.SetRenderQueue(go.transform, 3590);
	}

	//道具列表
	public GameObject initDragPanel(Transform parent, string name, float sizeX, float sizeY)
	{
		// Creates a horizontal scroll panel at a fixed local position under parent, soft-clipped
		// to sizeX by sizeY, with a new depth from PopupUtil.
		GameObject dragPanelGameObject = new GameObject();
		dragPanelGameObject.name = "DragPanel";
		dragPanelGameObject.transform.parent = parent;
		dragPanelGameObject.transform.localPosition = new Vector3(176, -106, -250);
		dragPanelGameObject.transform.localScale = Vector3.one;
		UIScrollView scrollView = dragPanelGameObject.AddComponent<UIScrollView>();
		scrollView.movement = UIScrollView.Movement.Horizontal;
		// Dragging is turned off when every cell fits inside the clip area.
		scrollView.disableDragIfFits = true;
		// UIScrollView requires a UIPanel, so the panel added along with it is fetched here.
		UIPanel panel = dragPanelGameObject.GetComponent<UIPanel>();
		panel.clipping = UIDrawCall.Clipping.SoftClip;
		panel.clipOffset = new Vector2(0, 0);
		panel.clipSoftness = new Vector2(4, 4);
		panel.clipRange = new Vector4(0,0,sizeX,sizeY);
		panel.depth = PopupUtil.getNewDepth();
		return dragPanelGameObject;
	}

	void Update () {

	}

	void OnDestroy(){
		GameCopyUtil.ClearStatements();
	}
}
