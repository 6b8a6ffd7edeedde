/*
 * Builds and refreshes the GodSoulWindow panel. It shows seven GodSoulItem slots (six normal slots
 * and a core slot with index 7), a bag list dragged sideways, three currency labels, and buttons
 * that open other windows through the "menuOpen" notification. OnStart builds the UI first and
 * then registers a GodSoulMediator; destroy removes that mediator by name and releases the atlas
 * resource. The public Update methods read GodSoulManager state and do nothing until InitUI has
 * set isCreate, so calls that arrive before the UI exists are dropped. InitUI ends with
 * UpdateData, so the panel shows the manager's current data at once.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class GodSoulWindow : Window
{
    
    private GodSoulMediator godsoulMediator;

    private LuaButtonList buttonList;


    private DragList dragList;

    private List<GodSoulItem> itemList;
    private int perPageCount = 25;

    private UILabel labExp;
    private UILabel labPiece;
    private UILabel labStone;

    /// <summary>
    /// Guards every refresh method, because the labels, itemList and dragList exist only after
    /// InitUI.
    /// </summary>
    private bool isCreate=false;

    protected override void OnStart()
    {
        InitUI();
        godsoulMediator = new GodSoulMediator(this);
        AppFacade.getInstance().RegisterMediator(godsoulMediator);

        
    }

    /// <summary>
    /// The mediator is removed by the literal name "GodSoulMediator", so that name has to match the
    /// one the mediator registers under.
    /// </summary>
    public override void destroy()
    {
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("godSoul", "uiatlas"));
        LoadManager.UnloadUnusedAssets();

        AppFacade.getInstance().RemoveMediator("GodSoulMediator");
        base.destroy();
    }

    /// <summary>
    /// UpdateData must stay the last step, since it uses every widget created above.
    /// </summary>
    protected void InitUI()
    {
        //设置面板大小
        setSize(870, 530);
        gameObject.name = "GodSoulWindow";


        //剩余按纽创建
        buttonList = UICreate.create<LuaButtonList>(content, -140, 30, 0);
        //左侧选项按钮创建
        buttonList.setType(6,"GodSoulWindow","ButtonSwitch");

        GameObject _content = UICreate.createGameObject(content, 205, -224, 0);

		UISprite panel=UICreate.createUISprite(_content,"window_board",228, -2, null ,null);
		panel.SetDimensions (830, 424);

        // Positions of the six normal slots, given indices 1 to 6 in this order. The core slot is
        // appended as index 7, so itemList[i] holds cell i+1 and the red point names run from
        // GodSoulCell1 to GodSoulCell7.
        Vector2[] positions = { new Vector2(-61, -123), new Vector2(-135, 9), new Vector2(-61, 141), 
            new Vector2(178, 141), new Vector2(218, 9),  new Vector2(178, -123)};

        itemList = new List<GodSoulItem>();
        for (int i = 0; i < positions.Length; i++)
        {

            Vector2 pos = positions[i];
            GodSoulItem item = UICreate.create<GodSoulItem>(_content, pos.x, pos.y, 0);
            item.index = i + 1;
            item.redPointName = "GodSoulCell" + item.index;
            item.onClickNull = OnClickNull;
            itemList.Add(item);
        }
        GodSoulItem coreItem = UICreate.create<GodSoulItem>(_content, 44, 17, 0);
        coreItem.itemType = GodSoulItemType.Core;
        coreItem.index = 7;
        coreItem.redPointName = "GodSoulCell7";
        coreItem.onClickNull = OnClickNull;

       
        itemList.Add(coreItem);



		HoldOnTipsButton holdOnBtn=UICreate.CreateHoldOnTipsButton(_content,UrlManager.ModuleAtlasPath("godSoul", "property"),-142,-187,OnHoldOn);
        holdOnBtn.closeMode = HoldOnTipsButton.CloseMode.AnyClick;



        GameObject dragListParent = UICreate.createGameObject(content, 0, 0, 0);
        // Each GodSoulListRow cell receives one row of up to five bag items from UpdateBag.
        dragList = new DragList(dragListParent, new Vector4(131, -159, 372, 416), DragList.Horizontal, "dragList");
        dragList.setCell<GodSoulListRow>(90, 360, 1, 1, 175, 0);
        dragList.setLocation(530, -70, -2);
        dragList.depth = getParentDepth() + 1;
        dragList.setBarVisible(false);
        dragList.getTileList.initPositionNums = 8;

        // This background sprite has a collider and UIDragPanelContents tied to the list's panel,
        // so dragging on empty space also scrolls the list. Depth -1 keeps it under the rows.
        UISprite bg=UICreate.createUISprite(dragListParent, "window_bgBtn", 665, -226,null,null);
        bg.gameObject.AddComponent<BoxCollider>();
        bg.autoResizeBoxCollider = true;
        bg.SetDimensions(370, 420);
        bg.gameObject.AddComponent<UIDragPanelContents>().draggablePanel = dragList.uiDPanel;
        bg.depth = -1;

        GameObject costParent = UICreate.createGameObject(gameObject, 208, -551, 0);

        // The sprite names also serve as the keys in OnClickIcon: money1 is exp, money2 is stone
        // and money3 is piece.
        labExp = CreateMoney(costParent,"money1",-170,0);
        labStone = CreateMoney(costParent,"money2",170,0);
        labPiece = CreateMoney(costParent,"money3",0,0);


        // The level-up button starts hidden, so only the decompose button shows. Both buttons use
        // OnBtnClick, which tells them apart by GameObject name.
        Button btnHecheng = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310497)), 615, -493, 154, 56, 28);
        btnHecheng.name = "BtnHeCheng";
        btnHecheng.styleName = "ButtonOrange";
        btnHecheng.setDepth(2);
        btnHecheng.onClick = OnBtnClick;
        btnHecheng.gameObject.SetActive(false);

        Button btnDecompose = UICreate.createButton(content, "[82460a]" + LanUtil.getValue(LanUtil.getValue(310498)), 776, -475, 154, 56, 28);
        btnDecompose.effectStyle(UILabel.Effect.None, Color.white);
        btnDecompose.name = "BtnDecompose";
        btnDecompose.setDepth(2);
        btnDecompose.onClick = OnBtnClick;

        isCreate = true;

        UpdateData();

    }

    void OnClickNull(GameObject go)
    {
        string value = LanUtil.getValue(LanUtil.getValue(310499));
        FloatTextControl.Show(value);
    }

    void OnHoldOn(HoldOnTipsButton go)
    {
        HoldOnTipsVO vo = new HoldOnTipsVO();
        vo.title = LanUtil.getValue(LanUtil.getValue(310500));
        vo.desc = GetPropertyTips();

        
        go.SetData(vo);
    }
    /// <summary>
    /// Builds one line per property: the name, then a green "+value", closed by "[-]". Example: two
    /// properties give "A [41ff00]+5[-]\nB [41ff00]+3[-]". With no properties it returns a
    /// localized fallback text.
    /// </summary>
    string GetPropertyTips()
    {
        List<GodSoulPropertyVO> properties = GodSoulManager.GetInstance().GetGodSoulProperty(false);
        string str = "";
        if (properties.Count > 0)
            str = string.Format("{0} {1}+{2}[-]", properties[0].name, "[41ff00]", properties[0].valueP);
        for (int i = 1; i < properties.Count; i++)
        {
            str += "\n" + string.Format("{0} {1}+{2}[-]", properties[i].name, "[41ff00]", properties[i].valueP);

        }
        if (string.IsNullOrEmpty(str))
            return LanUtil.getValue(LanUtil.getValue(310501));
        return str;
    }


    /// <summary>
    /// Compares the player level with each slot's configured open level. An unlocked slot shows its
    /// equipped VO and name, or empty text when the slot holds nothing. A locked normal slot shows
    /// the required level plus a localized suffix in yellow, and a locked core slot shows a fixed
    /// localized text.
    /// </summary>
    public void UpdateCells()
    {
		if(!isCreate)
			return;
        
        for (int i = 0; i < itemList.Count; i++)
        {

            GodSoulItem item = itemList[i];
            int openLvl = GodSoulUtil.GetCellOpenLevel(item.index);

            if (PlayerData.getInstance().data.lvl >= openLvl)
            {
                GodSoulVO vo = GodSoulManager.GetInstance().GetGodSoulCell(item.index);
                
                item.SetGodSoul(vo);

                if (vo == null)
                    item.SetText("");
                else
                {
                    item.SetText(GodSoulUtil.GetNameLevel(vo));
                }
            }
            else
            {
                string str;
                if (itemList[i].itemType == GodSoulItemType.Normal)
                    str = openLvl + LanUtil.getValue(LanUtil.getValue(310479));
                else 
                    str = LanUtil.getValue(LanUtil.getValue(310502));
                itemList[i].SetText("[ffe600]" + str);
            }
        }
        
    }

    public void PlaySuccessEffect()
    {
        EffectUtil.PlayEffect(UrlManager.ModelPath("GUI_neidan_fenjie", "effects/mainUI"), 0, 0, 0);
    }
    /// <summary>
    /// Splits the bag into rows of five. Example: 12 items give rows of 5, 5 and 2, because the
    /// last row closes at i == Count-1 even when it is short. An empty bag gives no rows.
    /// </summary>
    public void UpdateBag()
    {
        if (!isCreate )
            return;

        List<GodSoulVO> bagVos = GodSoulManager.GetInstance().GetGodSoulsBag();
        List<List<GodSoulVO>> listData = new List<List<GodSoulVO>>();

        List<GodSoulVO> cacheVos = new List<GodSoulVO>();
        for (int i = 0; i < bagVos.Count; i++)
        {
            cacheVos.Add(bagVos[i]);

            if (cacheVos.Count == 5 || i == bagVos.Count - 1)
            {
                listData.Add(cacheVos);
                cacheVos = new List<GodSoulVO>();
            }
           

 

        }

        // ConvertAll only upcasts each row, since setListData takes a List<object>.
        dragList.setListData(listData.ConvertAll<object>(g =>
        {
            return g;
        }));
 
    }
	public void UpdateBagCellEffect()
	{
		//用for 循环更新可见的item的effect

		List<ListCell> items =dragList.getTileList.cellList;
		
		// Every cell in the tile list must be a GodSoulListRow; any other type gives null here,
		// and the next call throws.
		for (int i = 0; i < items.Count; i++)
		{
			GodSoulListRow godsoulItem = items[i] as GodSoulListRow;

			godsoulItem.UpdateEffectState();
		}
	}
    public void UpdateData()
    {
        UpdateCost();
        UpdateCells();
        UpdateBag();
    }
    public void UpdateCost()
    {
		if(!isCreate)return;

        string exp =GodSoulManager.GetInstance().exp.ToString();
        string piece = GodSoulManager.GetInstance().piece.ToString();
        string stone = GodSoulManager.GetInstance().stone.ToString();


        labExp.text = exp;
        labPiece.text = piece;
        labStone.text = stone;

       
    }
    /// <summary>
    /// Compares the label texts with the current manager values, so it has an effect only before
    /// UpdateCost rewrites the labels. Each label whose value changed plays the cost effect.
    /// </summary>
    public void PlayCostEffect()
    {
        if (!isCreate)
            return;


        string exp = GodSoulManager.GetInstance().exp.ToString();
        string piece = GodSoulManager.GetInstance().piece.ToString();
        string stone = GodSoulManager.GetInstance().stone.ToString();

        if (labExp.text != exp)
            EffectUtil.PlayCostLableEffect(labExp.gameObject);
        if (labPiece.text != piece)
            EffectUtil.PlayCostLableEffect(labPiece.gameObject);
        if (labStone.text != stone)
            EffectUtil.PlayCostLableEffect(labStone.gameObject);

    }

    private void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "BtnHeCheng")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GodSoulLevelUpWindow", 0,0,null,null));
        }
        else if (go.transform.name == "BtnDecompose")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GodSoulDecomposeWindow", 0, 0, null, null));
        }
    }

    /// <summary>
    /// Builds one currency row: a right-pivoted label, a 34x34 icon with a widened collider, and a
    /// framed background at depth -1. The icon gets spriteName as its name, which OnClickIcon later
    /// uses as a lookup key.
    /// </summary>
    public UILabel CreateMoney(GameObject parent,string spriteName,float x,float y)
    {
        GameObject go = UICreate.createGameObject(parent, x, y, 0);

        UILabel la = UICreate.createLabel(go, "", 97, 0, 100, 30, 20);
		la.color = new Color(30/255f, 30/255f, 30/255f);
        la.pivot = UIWidget.Pivot.Right;
        la.depth = 1;
		la.effectStyle = UILabel.Effect.None;

		UIAtlasImage image = UICreate.createUIAtlasImage(go, UrlManager.ModuleAtlasPath("godSoul",spriteName), 0, 0, 34, 34);
        image.onClick = OnClickIcon;

		image.setBoxColliderPro(new Vector3(60,0),new Vector3(150,35));

		image.name = spriteName;
		UISprite bg=UICreate.createUISprite(go, "btnsmall_kuang", 59, 0,null,null);
		bg.SetDimensions (150, 30);
		bg.depth =-1;
        return la;

    }

    /// <summary>
    /// Maps the clicked icon's name to an item id string and opens its detail view. A name other
    /// than money1 to money3 throws KeyNotFoundException.
    /// </summary>
    void OnClickIcon(GameObject go)
    {
        Dictionary<string, string> cell = new Dictionary<string, string>();
        cell["money1"] = "3990040000011";
        cell["money2"] = "3990040000012";
        cell["money3"] = "3990040000013";

        
        

        ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, MoreUtil.PackVo( cell[go.name]));
    }
}
