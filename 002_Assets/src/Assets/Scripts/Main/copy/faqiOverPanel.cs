/*
 * Builds a result panel with a background, an effect, a heading, the elapsed time, a caption and a
 * horizontally scrolling row of reward items. The item list is not passed in: it is read from
 * GameCopyUtil.getStatementsID. GameCopyUtil.ClearStatements is called when the object is
 * destroyed, so the read and the clear of that GameCopyUtil state come as a pair. faqiInit must
 * run before Start.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class faqiOverPanel:MonoBehaviour 
{
	
	private GameObject Parent;
	private Dictionary<string,object> data;
	private UIAtlas atlas;
	private int passTime;
	
	private List<string> goodsID = new List<string>();
	
	/// <summary>
	/// Stores the parent, data, atlas and elapsed milliseconds for Start to use; it draws nothing
	/// itself.
	/// </summary>
	public void faqiInit(GameObject p,Dictionary<string,object> data,UIAtlas atlas,int pTime){
		this.Parent=p;
		this.data=data;
		this.atlas = atlas;
		passTime = pTime;
	}
	
	private void Start ()
	{
		SimpleBg bg = UICreate.createSimpleBg(Parent.gameObject, UrlManager.GetImagesPath("bg/bgjs_win.png"), 0, 0, 1000, 380);
		bg.depth = 0;
		
		UIEffect effect = UICreate.createEffect (bg.gameObject, UrlManager.ModelPath("GUI_shengli", "effects/mainUI"), 0, 0, -300, loadfish, true);
		
		UILabel name = UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181006)+data["name"], 101, 0, 0,1, 1, 20);
		name.fontSize = 24;
		name.transform.localPosition = new Vector3(0, 65, -250); 

		UILabel label = UICreate.createLabelType (Parent.gameObject, "[b4c8d2]"+LanUtil.getValue(181007)+"[-][00be00]"+DateUtil.MsToStr(passTime,true)+"[-]", 101, 0, 0, 1, 1, 20);
        label.fontSize = 22;
		label.pivot = UIWidget.Pivot.TopLeft;
        label.transform.localPosition = new Vector3(-115, -5, -250);
		
		UILabel label2 = UICreate.createLabelType (Parent.gameObject, "[b4c8d2]"+LanUtil.getValue(181008)+"[-]", 101, 0, 0, 1, 1, 20);
        label2.fontSize = 22;
		label2.pivot = UIWidget.Pivot.TopLeft;
        label2.transform.localPosition = new Vector3(-115, -55, -250);
		//创建掉落物品
		GameObject dragobj = initDragPanel(Parent.gameObject.transform, "", 372, 96);
		// A null or empty list creates no icons, but the empty strip stays in place.
		List<SingleItem> statementsIDList = GameCopyUtil.getStatementsID ();
		if(statementsIDList!=null&& statementsIDList.Count>0){
			statementsIDList = GameCopyUtil.GoodsSort(statementsIDList);
			int goodsx=-138;
			int goodsy=0;
			// Icons step 90 units right from x -138 at y 0; items beyond the 372-unit-wide clip
			// are reached by scrolling the strip.
			for(int i=0;i<statementsIDList.Count;i++){
				ToolImage img = UICreate.create<ToolImage> (dragobj, 0, 0, 0);
				img.Value = MoreUtil.PackVo (statementsIDList[i].itemId.ToString ());
				img.transform.localPosition = new Vector3 (goodsx, goodsy, -250);
				img.usePackSize = false;
				img.counts = statementsIDList[i].count;
				img.w = 72;
				img.h = 72;
				img.setDepth (2);
				// Drags on an icon move the strip's scroll view, so the player can scroll by
				// dragging any item.
				img.gameObject.AddComponent<UIDragScrollView>().scrollView = dragobj.GetComponent<UIScrollView>();

				goodsx += 90;
			}
		}
	}
	    /// <summary>
	    /// Creates a child at (180, -100) holding a horizontal UIScrollView with a soft-clipped
	    /// UIPanel of sizeX by sizeY; the UIPanel exists because NGUI's UIScrollView requires one.
	    /// </summary>
	    public GameObject initDragPanel(Transform parent, string name, float sizeX, float sizeY)
        {
            GameObject panel = new GameObject();
            
            panel.name = "DragPanel";
            panel.transform.parent = parent;
            panel.transform.localPosition = new Vector3(180f, -100, -250);
            panel.transform.localScale = Vector3.one;
            
            UIScrollView scrollView = panel.AddComponent<UIScrollView>();
            scrollView.movement = UIScrollView.Movement.Horizontal;
            scrollView.disableDragIfFits = true;
            
            UIPanel uiPanel = panel.GetComponent<UIPanel>();
            uiPanel.clipping = UIDrawCall.Clipping.SoftClip;
            uiPanel.clipOffset = new Vector2(0, 0);
            uiPanel.clipSoftness = new Vector2(4, 4);
            uiPanel.clipRange = new Vector4(0, 0, sizeX, sizeY);
            uiPanel.depth = PopupUtil.getNewDepth();
            
            return panel;
        }
	private void loadfish(GameObject go){
		EffectUtil.SetRenderQueue (go.transform, 3590);
	}
	
	void Update() {
		
	}

	/// <summary>
	/// Clears the GameCopyUtil statements that Start read, once this panel is destroyed.
	/// </summary>
	void OnDestroy(){
		GameCopyUtil.ClearStatements ();
	}
}
