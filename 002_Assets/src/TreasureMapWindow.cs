/*
 * Runs a piece-swapping picture puzzle for a treasure map. setData splits the map into six pieces
 * in a 3 by 2 grid or four in a 2 by 2 grid, places them on slot positions and shuffles those
 * positions while the puzzle is active. The player clicks one piece and then a neighbour in the
 * same row or column to swap their places. After each swap, checkDone compares every piece with
 * its home slot. When all match, it reports completion and blocks further clicks. A finished map
 * shows the dig coordinates and a button that moves the player there. callShow creates one static
 * instance and reuses it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
/**
 * 藏宝地图。
 */
public class TreasureMapWindow : Window {
	private static TreasureMapWindow instance;
	private UILabel tipLabel;
	private Button pathBtn;
	private UILabel pathLabel;
	private Image firstImage;
	private Image secondImage;
	private List<Image> imageList;
	private UIAtlasSimpleBg titleLabel;
	private UIAtlasSimpleBg winbg;
	private UIAtlasSimpleBg geBg;
	/// <summary>
	/// Piece sizes for the six-piece and four-piece layouts. getPosByIndex, canSwap and the
	/// highlight all read them, so changing one value moves the grid and the adjacency limits
	/// together.
	/// </summary>
	private int ninePicWidth = 185;
	private int ninePicHeight = 204;
	private int fourPicWidth = 278;
	private int fourPicHeight = 204;
	/// <summary>
	/// isNine is true for a six-piece map (counts == 6). It selects three columns and the "high"
	/// image folder.
	/// </summary>
	private bool isNine = false;
	private int widthGap = 1;
	private int heightGap = 1;
	/// <summary>
	/// isDone blocks clicks on pieces. isBeigin marks a puzzle in progress and only decides whether
	/// slot positions are shuffled.
	/// </summary>
	private bool isDone = false;
	private bool isBeigin=false;
	private int currentPx;
	private int currentPy;
    private Hashtable _data;
	public TreasureMapWindow() {
	}
	protected override void OnStart() {
		imageList = new List<Image>();
		setWidgetsAreStatic(false);
		initUI();
	}
	protected void initUI() {
		setSize(1000, 570);
		winbg = UICreate.createUIAtlasSimpleBg(imageContain.gameObject, UrlManager.ModuleAtlasPath("treasureMap",  "treasureMapBg"), 405, -279, 751, 434, 0.1f);
		// pathLabel.
		pathLabel = UICreate.createLabel(content, "label", 0, 0, 100, 30, 20);
		pathLabel.depth = NGUITools.CalculateNextDepth(content);
		pathLabel.name = "pathLabel";
		pathLabel.text = "";
		pathLabel.pivot = UIWidget.Pivot.TopLeft; 
		pathLabel.lineWidth = 130;
        pathLabel.transform.localPosition = new Vector3(625, -245, 0);
		pathLabel.gameObject.SetActive(false);
		pathLabel.depth = 1;
		pathBtn = UICreate.createButton(content, "button", 0, 0, 154, 56);
		pathBtn.setText(LanUtil.getValue(107485));
		pathBtn.setLocation(698, -353, 0);
		pathBtn.setSize(100, 40);
		pathBtn.name = "pathBtn";
		pathBtn.gameObject.SetActive(false);
		pathBtn.onClick = onPathBtnClick;
		pathBtn.setDepth(1);		
        // Applies data that callShow stored before content existed; when content is already built,
        // callShow calls setData itself.
        setData(_data);
	}
	private void ondoneBtnBtnClick(GameObject btn) {
		pathLabel.gameObject.SetActive(true);
		pathBtn.gameObject.SetActive(true);
		// Text 107486 is formatted with the target x and y. FactionUtil is then flagged that the
		// map is finished and checks the treasure at those coordinates.
		pathLabel.text=string.Format(LanUtil.getValue(107486),this.currentPx,this.currentPy);
		FactionUtil.isFinishTreasureShowEffect = true;
		FactionUtil.checkTreasure(this.currentPx, this.currentPy);
	}
	private void onDigBtnClick(GameObject btn) {
	}
	private void onPathBtnClick(GameObject btn) {
		BaseVo vo = new BaseVo ();
		vo.posX = this.currentPx;
		vo.posY = this.currentPy;
		vo.sceneId = 10300;
		WorldMapUtil.endVo = vo;
		// If the player is already in the target scene, the move goes straight to the point.
		// Otherwise it goes to that scene's special exit point. endVo is set first in both cases.
		if (PlayerData.getInstance().data.sceneId == vo.sceneId) {
			WorldMapUtil.move(WorldMapUtil.endVo);
		} else {
			WorldMapUtil.move(WorldMapUtil.getSpecialExitPoint(vo.sceneId));
		}
	}
	public void setData(Hashtable table) 
    {
        // The table values are unboxed with (int) casts, so they must be boxed ints; any other
        // numeric type throws InvalidCastException.
        int id = (int)table["id"];
        int counts = (int)table["counts"];
        int state = (int)table["state"];
        currentPx = (int)table["px"];
        currentPy = (int)table["py"];
        // Destroys pieces from an earlier call and resets the selection, so setData can run again
        // on the same window.
        foreach (Image old in imageList) {
            if (old != null) UnityEngine.Object.Destroy(old.gameObject);
        }
        imageList.Clear();
        clear();
        isDone = false;
        
		// Any state other than 1 counts as already solved: the pieces are locked, and the
		// coordinates and path button appear at once.
		if(state==1) {
			isBeigin=true;
		}else {
		    done();
		    ondoneBtnBtnClick(null);
			isBeigin=false;
		}

		isNine=counts==6;
		if(isNine) {
			// The grid background is built only while geBg is null, so the first setData call
			// creates it and later calls keep it.
			if(this.geBg == null){
                geBg = UICreate.createUIAtlasSimpleBg(base.gameObject, UrlManager.ModuleAtlasPath("treasureMap",  "sixGeBg"), 319, -279, 561, 413, 0f);
            }
		}else {
            if (this.geBg == null)
            {
                geBg = UICreate.createUIAtlasSimpleBg(base.gameObject, UrlManager.ModuleAtlasPath("treasureMap", "fourGeBg"), 319, -279, 561, 413, 0f);
            }
		}
		List<Vector2> xy=new List<Vector2>();
		for(int i=1;i<=counts;++i) {
			xy.Add(getPosByIndex(i));
		}
		if(isBeigin) {
			// After the reverse come ten random pair swaps. The int overload of
			// UnityEngine.Random.Range excludes its upper bound, so the indexes run from 0 to
			// length - 2.
			xy.Reverse();

			int length=xy.Count;
			for(int i=0;i<10;++i) {
				int random1=UnityEngine.Random.Range(0,length-1);
				int random2=UnityEngine.Random.Range(0,length-1);
				xy=getRandom(random1,random2,xy);
			}
		}

		int index = 1;
		// Piece n loads n.png, is placed at shuffled slot xy[n-1] and is added to imageList at
		// index n-1. checkDone relies on this order to know each piece's home slot.
		for(int j=1;j<=counts;++j) {
			string picUrl="";
			if(isNine) {
                picUrl = UrlManager.GetImagesPath("faction/treasureMap/high/" + id + "/" + index + ".png");
			}else {
				picUrl = UrlManager.GetImagesPath("faction/treasureMap/low/" + id + "/" + index + ".png");
			}

			// Pieces use a left pivot, so each x from getPosByIndex is the piece's left edge.
			Image image=UICreate.createImage(content,picUrl,0,-10,isNine?ninePicWidth:fourPicWidth,isNine?ninePicHeight:fourPicHeight);
			image.setPivot(UIWidget.Pivot.Left);
			image.setLocation((int)(xy[index-1].x),(int)(xy[index-1].y),0);
			image.onClick = onHeadImageClick;
			image.name = id + "-" + index;
			imageList.Add(image);
			index++;
		}

	}
	
	private Vector2 getPosByIndex(int index) {
		Vector2 vector=new Vector2();
		int line=isNine?3:2;
		// Slots fill row by row. In the six-piece grid, index 5 gives column (5-1)%3 = 1 and row
		// (5-1)/3 = 1, so x = 179 + 1*(185+1) = 365 and y = -126 - 1*(204+1) = -331.
		vector.x=179+(index-1)%line*((isNine?ninePicWidth:fourPicWidth)+widthGap);
		vector.y=-126-(index-1)/line*((isNine?ninePicHeight:fourPicHeight)+heightGap);
		return vector;
	}
	
	private List<Vector2> getRandom(int beginIndex,int endIndex,List<Vector2> pos) {
		// Swaps the two entries in place and returns the same list; equal indexes leave it
		// unchanged.
		if(beginIndex.Equals(endIndex))
			return pos;
		else {
			Vector2 begin=pos[beginIndex];
			Vector2 end=pos[endIndex];
			pos[beginIndex] = end;
			pos[endIndex] = begin;

			return pos;
		}
	}
	/**
	 * 点击了图片。
	 */
	private void onHeadImageClick(GameObject image) {
		if(isDone){
			return;
		}
		Image img=image.GetComponent<Image>();
		// Clicking the selected piece again cancels the selection. A first click highlights that
		// piece, drawing the highlight 20 larger than the piece. A second, different piece
		// triggers the swap attempt.
		if(firstImage!=null && firstImage==img) {
			clear();
		}else if(firstImage==null) {
			firstImage=img;
			// 显示高亮背景。
			FactionUtil.showLightBg(img.gameObject,true,0,0,-1,(isNine?ninePicWidth:fourPicWidth)+20,(isNine?ninePicHeight:fourPicHeight)+20, 2);
		}else if(secondImage==null) {
			secondImage=img;
			swapPicPos();
		}
	}
	/**
	 * 交换图片位置。
	 */
	private void swapPicPos() {
		if(firstImage!=null && secondImage!=null) {
			if(!canSwap()) {
				// 无法调换位置。
				clear();
				OperateAlert.getInstance().show(LanUtil.getValue(107487));
			}else {
				Vector3 firstVector=firstImage.transform.localPosition;
				Vector3 secondVector=secondImage.transform.localPosition;
			
				// Only positions are swapped, never list entries, so imageList order still gives
				// each piece's home slot for checkDone.
				firstImage.setLocation(secondVector.x,secondVector.y,secondVector.z);
				secondImage.setLocation(firstVector.x,firstVector.y,firstVector.z);
				checkDone();
				clear();
			}
		}
	}
	// 检测游戏是否已经完成。
	private void checkDone() {
		int length=imageList.Count;
		Image image=null;
		int count=0;
		for(int i=0;i<length;++i ) {
			Vector2 slotPos=getPosByIndex(i+1);
			image=imageList[i];
			// Coordinates are truncated to int before comparison. The loop stops at the first
			// misplaced piece, so count reaches length only when every piece is home.
			if((int)slotPos.x==(int)image.transform.localPosition.x && (int)slotPos.y==(int)image.transform.localPosition.y) {
				count++;
			}else {
				// 只要有一个不对，就是不对的.
				break;
			}
		}
		if(count==length) {
			// 已经拼完。
			OperateAlert.getInstance().show(LanUtil.getValue(107488));
			AppFacade.getInstance().SendNotification("sFinishTreasureMap");
			done();
		}
	}
	private void done() {
		isDone=true;
		isBeigin=false;
	}
	private bool canSwap() {
		Vector3 firstVector=firstImage.transform.localPosition;
		Vector3 secondVector=secondImage.transform.localPosition;
		if(DataUtils.absFloat(firstVector.x-secondVector.x)<10
		   && DataUtils.absFloat(firstVector.y-secondVector.y)<(isNine?ninePicHeight*1.5:fourPicHeight*1.5)) {
			return true;
		}else if(DataUtils.absFloat(firstVector.y-secondVector.y)<10
			&& DataUtils.absFloat(firstVector.x-secondVector.x)<(isNine?ninePicWidth*1.5:fourPicWidth*1.5)) {
			return true;
		}else
			return false;
	}
	private void clear() {
		firstImage=null;
		secondImage=null;
		FactionUtil.showLightBg(content,false,0,0,0,200,200,0);
	}
    public static void callShow(Hashtable data)
    {
		// The window object is created on first use and kept in instance; later calls reuse it.
		if(instance == null) {
			GameObject windowObject = new GameObject();
			instance = windowObject.AddComponent<TreasureMapWindow>();
			windowObject.name = "TreasureMapWindow";
			windowObject.transform.localPosition = new Vector3(0f, 0f, -5f);
		}
		instance.gameObject.SetActive(true);
        instance.show();
		// content exists only after initUI has run; before that, the data is stored and initUI
		// applies it.
		if(instance.content != null) {
            instance.setData(data);
		}
        instance._data = data;
	}
	public static void dispose() {
		// dispose and hide both dereference instance, so callShow must have run first.
		instance.destroy();
	}
	public override void destroy() {
		base.destroy();
	}
	public static void hide() {
		instance.gameObject.SetActive(false);
	}
}
