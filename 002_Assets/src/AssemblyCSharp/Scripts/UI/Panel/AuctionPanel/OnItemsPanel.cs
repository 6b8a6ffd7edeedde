/*
 * Builds the auction panel's two scrolling areas: a four-column grid of the player's pack items
 * and a two-column grid of the player's current listings. OnStart creates the background and both
 * DragLists, loads pack data into auctionList and calls SetUpItemList. SetUpItemdata fills the
 * listing area whenever sale data arrives. Clicking a pack item stores it in AuctionUtil.sellVo
 * and opens its detail view. Listing cells reach the panel through the static instance to record
 * preDownItem. UpdateItems rebuilds the pack grid after an item changes.
 */
using UnityEngine;
using System.Collections.Generic;

public class OnItemsPanel : BasePanel {
	private string _panelName = "OnItemsPanel";
		public override string panelName {
		get {
			return _panelName;
		}
		set {
			_panelName = value;
		}
	}
	private  List <PackImage> auctionItemList;

    private UISprite bgContent;
    private AssemblyCSharp.DragList SellDragList;
    private AssemblyCSharp.DragList PackDragList;
    /// <summary>
    /// Set in OnStart and null until then; SellUpItemCell reaches the panel through it to record
    /// the clicked listing.
    /// </summary>
    public static OnItemsPanel instance;
    /// <summary>
    /// Pack items shown in the pack grid: loaded from PackListUtil in OnStart, then edited or
    /// reloaded by UpdateItems.
    /// </summary>
    private List<ToolVO> auctionList;
    /// <summary>
    /// Empty-pack message sprite made by NotItemMsg; SetUpItemList destroys it before each rebuild.
    /// </summary>
    private UISprite auctionPack;
   
    /// <summary>
    /// GameObjects of the current pack cells, kept so the next SetUpItemList can destroy them.
    /// </summary>
    private List<GameObject> packList= new List<GameObject>();
    private List<SellUpItemCell> sellListImg = new List<SellUpItemCell>();
    /// <summary>
    /// Pack item last clicked, set by ItemClick.
    /// </summary>
    public ToolVO preUpItem;
    /// <summary>
    /// Listing last clicked, written by SellUpItemCell.UpItemClick.
    /// </summary>
    public ToolVO preDownItem;
    /// <summary>
    /// Created once by SetUpItemdata when there are no listings; after that it is only shown or
    /// hidden.
    /// </summary>
    private GameObject promptImg;

    protected override void OnStart()
    {
        instance = this;
        //背包
        UISprite bgbord = UICreate.createUISprite(gameObject,"board1", 315, -36);
        bgbord.depth = 1;
        bgbord.SetDimensions(590, 50);

        UILabel name = UICreate.createLabel(bgbord.gameObject, LanUtil.getValue(161201), -310, 0);
        name.effectStyle = UILabel.Effect.None;
        name.fontSize = 24;

		name.pivot = UIWidget.Pivot.Center;
		name.transform.localPosition = Vector2.zero;
		name.depth = bgbord.depth+1;
        //售卖区域
        createContent();
        //物品列表支持多个
        SellDragList = new AssemblyCSharp.DragList(bgContent.gameObject, new Vector4(140, -140, 580, 380), AssemblyCSharp.DragList.Horizontal, "SellDragList");
        // SellDragList, created just above, is parented to bgContent, which is why createContent
        // runs before it.
        SellDragList.setLocation(-328, 115);
		SellDragList.depth = AuctionWindow.depth+1;
        SellDragList.isHorizontalPage = false;

        
        UISprite board2 = UICreate.createUISprite(gameObject, "window_jiange", 628, -230);
        board2.SetDimensions(40, 438);
        board2.transform.localEulerAngles = new Vector3(0, 0, 180);


        ///背包区域
        PackDragList = new AssemblyCSharp.DragList(gameObject, new Vector4(132, -170, 366, 438), AssemblyCSharp.DragList.Horizontal, "PackDragList");
        PackDragList.setLocation(660, -60);
        PackDragList.isHorizontalPage = false;
		PackDragList.depth = AuctionWindow.depth+1;
        // Must be loaded before SetUpItemList, which iterates this list.
        auctionList = PackListUtil.getInstance().getAllPackData();

        SetUpItemList();



        UISprite typeImg = UICreate.createUISprite(gameObject,"th", 30, -480);

        UILabel typeName = UICreate.createLabel(gameObject,"[3c646e]"+LanUtil.getValue(161202), 50, -480);
        typeName.effectStyle = UILabel.Effect.None;
        typeName.fontSize = 24;

        // While the auction connection flag is false, a loading message covers the panel.
        if (AuctionConfig.isLink == false)
        {
            UILabel label = UICreate.createLoadMsgLab(gameObject, LanUtil.getValue(161118), new Vector3(0, 0, 0), new Vector2(760 / 2, 438), AuctionWindow.depth + 2);
        }

    
    }

    /// <summary>
    /// Creates the listing background only once, so OnStart and SetUpItemdata can both call it in
    /// either order.
    /// </summary>
    private void createContent()
    {
        if (bgContent == null)
        {
            bgContent = UICreate.createUISprite(gameObject, "window_board", 500, -230);
            bgContent.SetDimensions(960, 440);
            bgContent.depth = 0;
        }
    }
    public void SetUpItemList()
    {
        // Old cells and the empty-pack sprite are destroyed first so a rebuild does not stack new
        // cells over old ones.
        for (int i = 0; i < packList.Count; i++)
            Destroy(packList[i]);
        packList.Clear();
        if (auctionPack != null)
            Destroy(auctionPack.gameObject);
        auctionItemList = new List<PackImage>();

        int index = 0;
        // Per-column row counters: col3 counts rows in column 0, col2 in column 1, col1 in column
        // 2 and col0 in column 3. Item i goes to column i % 4 at x = 90 * column and y = -85 *
        // row. For example, i = 5 is the second item in column 1 and lands at (90, -85).
        int col3 = 0; int col2 = 0; int col1 = 0; int col0 = 0;

        if (auctionList.Count < 1) {
            NotItemMsg();
        }

        for (int i = 0; i < auctionList.Count; i++)
        {
            GameObject item = null;

            if (i % 4 == 0)
            {
                item = UICreate.createGameObject(PackDragList.myDragScrollList.gameObject, 90 * 0, 85 * (-col3));
                col3++;
            }
            else if (i % 4 == 1)
            {
                item = UICreate.createGameObject(PackDragList.myDragScrollList.gameObject, 90 * 1, 85 * (-col2));
                col2++;
            }
            else if (i % 4 == 2)
            {
                item = UICreate.createGameObject(PackDragList.myDragScrollList.gameObject, 90 * 2, 85 * (-col1));
                col1++;
            }
            else if (i % 4 == 3)
            {
                item = UICreate.createGameObject(PackDragList.myDragScrollList.gameObject, 90 * 3, 85 * (-col0));
                col0++;
            }
            // Cells get no built-in click action (NONE) and use ItemClick instead;
            // UIDragPanelContents lets a drag on a cell scroll the list.
            PackImage uuidImg = item.AddComponent<PackImage>();
            uuidImg.Value = auctionList[i];

            //cus setting
            uuidImg.cellType = PackConfig.cellClickType.NONE;
            uuidImg.onClick = ItemClick;
            item.AddComponent<UIDragPanelContents>();
            packList.Add(item);
        }
    }
    private void NotItemMsg()
    {
        auctionPack = UICreate.createUISprite(gameObject, "jy_jianbian", 0, 0, null, AuctionWindow.actionAtlas);
        auctionPack.depth = 1;

        UILabel soldNum = UICreate.createLabel(auctionPack.gameObject, LanUtil.getValue(161203), 0, 0);
        soldNum.pivot = UIWidget.Pivot.Center;
		soldNum.transform.localPosition = Vector2.zero;
        soldNum.effectStyle = UILabel.Effect.None;
        soldNum.depth = auctionPack.depth + 1;
    }

    /// <summary>
    /// Looks up vo by uuid in auctionList. If it is found, the entry is removed and the grid is
    /// rebuilt at once. If not, the whole pack is reloaded and the rebuild runs 0.5 s later. Invoke
    /// calls SetUpItemList by its name string, so renaming that method silently stops the delayed
    /// rebuild.
    /// </summary>
    public void UpdateItems(ToolVO vo)
    {
        bool isSold = true;
        for (int i = 0; i < auctionList.Count; i++)
        {
            if (auctionList[i].uuid == vo.uuid)
            {
                auctionList.RemoveAt(i);
                isSold = false;
                SetUpItemList();
                break;
            }
        }
        if (isSold)
        {
            auctionList = PackListUtil.getInstance().getAllPackData();
            Invoke("SetUpItemList", 0.5f);
        }
    }

    //選中物品
    void ItemClick(GameObject go)
    {

        preUpItem= go.GetComponent<PackImage>().Value as ToolVO;
        // OnSaleWindow.setUI later reads AuctionUtil.sellVo.TuiJianPrice, so the value is stored
        // before the detail view opens.
        AuctionUtil.sellVo = preUpItem;
        AssemblyCSharp.ItemDetailUtil.openDetail(PackConfig.cellClickType.PACK_IN_TRADE, AuctionUtil.sellVo);
    }

    /// <summary>
    /// Replaces every listing cell with those in data. For a null or empty list it shows the
    /// no-listing prompt instead, creating it on first use.
    /// </summary>
    public void SetUpItemdata(msg.TradeItemIntroduceList data)
    {
        for (int i = 0; i < sellListImg.Count; i++)
        {
            if (sellListImg[i] != null)
                Destroy(sellListImg[i].gameObject);
        }
        sellListImg.Clear();

		if(data!=null&&data.itemList!=null&&data.itemList.Count>0){
			if(promptImg!=null){
				promptImg.gameObject.SetActive(false);
			}

			for(int i=0;i<data.itemList.Count;i++){
                GameObject node = UICreate.createGameObject(SellDragList.getTileList.gameObject, 0, 0);

                // Two cells per row, rows 115 units apart: even i goes to x = 0 and odd i to x =
                // 288, both in row i / 2. For example, i = 3 is placed at (288, -115).
                if (i % 2 == 0)
                {
                    node.transform.localPosition = new Vector2(0, -115 * i / 2);
                }
                else
                {
                    node.transform.localPosition = new Vector2(288, -115 * (i - 1) / 2);
                }
				SellUpItemCell img = node.AddComponent<SellUpItemCell>();
				img.SetUI(data.itemList[i]);
				sellListImg.Add(img);
			}
		}else{
			if(promptImg==null){
				createContent();
				promptImg = UICreate.createGameObject(bgContent.gameObject,0,0);
				
				UILabel sellLabel = UICreate.createLabel(promptImg.gameObject,"[828282]"+ LanUtil.getValue(161205), -195, 0);
				
				sellLabel.pivot = UIWidget.Pivot.Center;
				sellLabel.transform.localPosition = new Vector3(-190,0,0);
				sellLabel.effectStyle = UILabel.Effect.None;
                sellLabel.fontSize = 24;
			}else{
                promptImg.gameObject.SetActive(true);
			}
		}
    }
}
