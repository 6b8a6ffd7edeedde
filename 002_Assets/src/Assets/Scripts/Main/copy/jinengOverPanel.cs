/*
 * Builds a star-rated result panel with five star sprites, of which the first starNum are shown,
 * then a heading, the elapsed time, a caption, a scrollable item row and a closing line chosen by
 * the star count. Init must run before Start. Items come from the list given to Init and are
 * skipped when help is 1. OnDestroy calls GameCopyUtil.ClearStatements.
 */
using msg;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
public class jinengOverPanel:MonoBehaviour 
{
	
	private GameObject Parent;
	private Dictionary<string,object> data;
	private UIAtlas atlas;
	private int passTime;
	private List<SingleItem> itemList;
	
	private List<string> goodsID = new List<string>();
	private int starNum ;//星级
	private int help ;
	/// <summary>
	/// Only stores its values; crateStar compares star against the star indexes 0 to 4.
	/// </summary>
	public void Init(GameObject p,Dictionary<string,object> data,UIAtlas atlas,int pTime,List<SingleItem> itemList,int star,int help)
	{
		this.Parent=p;
		this.data=data;
		this.atlas = atlas;
		passTime = pTime;
		this.itemList = itemList;
		this.starNum=star;
		this.help=help;
	}

	private void Start ()
	{

		// Stars are drawn first, and they hang under this component's own object rather than under
		// Parent.
		crateStar (starNum);
		UILabel name = UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181006)+data["name"], 101, 0, 0,1, 1, 20);
		name.fontSize = 24;
		name.transform.localPosition = new Vector3(0, 65, -250); 
		
		UILabel label = UICreate.createLabelType (Parent.gameObject, "[b4c8d2]"+LanUtil.getValue(181007)+"[-][00be00]"+DateUtil.MsToStr(passTime,true)+"[-]", 101, 0, 0, 1, 1, 20);
		label.fontSize = 24;
		label.pivot = UIWidget.Pivot.TopLeft;
		label.transform.localPosition = new Vector3(-115, -5, -250);
		
		UILabel label2 = UICreate.createLabelType (Parent.gameObject, "[b4c8d2]"+LanUtil.getValue(181008)+"[-]", 101, 0, 0, 1, 1, 20);
		label2.fontSize = 24;
		label2.pivot = UIWidget.Pivot.TopLeft;
		label2.transform.localPosition = new Vector3(-115, -55, -250);

		//创建掉落物品
		GameObject dragobj = initDragPanel(Parent.gameObject.transform, "", 372, 96);
		// When help is 1 no item icons are made, but the strip and its caption are still shown.
		if (help != 1) {
			List<SingleItem> statementsIDList = itemList;
			statementsIDList = GameCopyUtil.GoodsSort(statementsIDList);
			int goodsx=-138;
			int goodsy=0;
			int count=0;
			for(int i=0;i<statementsIDList.Count;i++){
				ToolImage img = UICreate.create<ToolImage> (dragobj, 0, 0, 0);
				img.Value = MoreUtil.PackVo (statementsIDList[i].itemId.ToString ());
				// The Vector3 is given only x and y, so z is 0 relative to the strip.
				img.transform.localPosition = new Vector3 (goodsx,goodsy);
				img.usePackSize = false;
				img.counts = statementsIDList[i].count;
				img.w = 72;
				img.h = 72;
				img.setDepth (2);
				img.gameObject.AddComponent<UIDragScrollView>().scrollView = dragobj.GetComponent<UIScrollView>();
				
				goodsx += 90;
				count++;
			}
		}
		UILabel des=UICreate.createLabelType(Parent.gameObject, "",101,0,0,1,1,20);
		des.fontSize = 24;
		des.transform.localPosition=new Vector3(0,-160);
		// Five stars picks one of two texts, depending on whether the current scene id equals
		// 3010008; any other star count gets a third text.
		if (starNum == 5) {
			if(MapConfig.currSceneId == 3010008)
			{
				des.text =LanUtil.getValue(104005);
			}
			else
			{
				des.text =LanUtil.getValue(104004);
			}

		}else{
			des.text =LanUtil.getValue(104006);
		}
	}
	/// <summary>
	/// 根据星级生成图片
	/// </summary>
	/// <param name="starLevel">Star level.</param>
	void crateStar(int starLevel)
	{
		// The five sprites sit symmetrically on an arc, with x at -110, -61, 0, 61 and 110 and y
		// rising toward the middle one.
		List<GameObject> starList = new List<GameObject>();
		SimpleBg bg = UICreate.createSimpleBg(this.gameObject, UrlManager.GetImagesPath("bg/bgjs_xingxing.png"), 0, 180, 272, 106);
		bg.depth=1;

		UISprite icon1 = UICreate.createUISprite(bg.gameObject, "bgjs_xingxing1", -110, -24, null, null);
		icon1.depth = bg.depth+1;
		starList.Add(icon1.gameObject);
		
		UISprite icon2 = UICreate.createUISprite(bg.gameObject, "bgjs_xingxing2", -61, 6, null, null);
		icon2.depth = bg.depth+1;
		starList.Add(icon2.gameObject);
		
		UISprite icon3 = UICreate.createUISprite(bg.gameObject, "bgjs_xingxing3", 0, 20, null, null);
		icon3.depth = bg.depth+1;
		starList.Add(icon3.gameObject);
		
		UISprite icon4 = UICreate.createUISprite(bg.gameObject, "bgjs_xingxing2", 61, 6, null, null);
		icon4.depth = bg.depth+1;
		starList.Add(icon4.gameObject);
		
		UISprite icon5 = UICreate.createUISprite(bg.gameObject, "bgjs_xingxing1",  110, -24, null, null);
		icon5.depth = bg.depth+1;
		starList.Add(icon5.gameObject);
		// Star i shows when i <= starLevel-1: starLevel 3 shows the three leftmost stars, 0 or
		// less shows none, and 5 or more shows all five.
		for (int i = 0; i < 5; i++) {
			starList[i].SetActive(i<=starLevel-1);
		}

	}
	/// <summary>
	/// Same drag strip as the other panels: a horizontal UIScrollView at (180, -100), soft-clipped
	/// to sizeX by sizeY and given a depth from PopupUtil.
	/// </summary>
	public GameObject initDragPanel(Transform parent, string name, float sizeX, float sizeY)
	{
		GameObject panel = new GameObject();
		
		panel.name = "DragPanel";
		panel.transform.parent = parent;
		panel.transform.localPosition = new Vector3(180f, -100f, -250);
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

	void Update() {
		
	}


	/// <summary>
	/// Clears GameCopyUtil's statements when the panel is destroyed, even though the items here
	/// came from Init.
	/// </summary>
	void OnDestroy(){
		GameCopyUtil.ClearStatements ();
	}
}
