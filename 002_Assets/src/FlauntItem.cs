/*
 * Builds the panel that shows one flaunted item inside a FlauntWindow. initComponet creates every
 * widget. setDatas decodes the item message, fills the widgets and stacks them top to bottom by
 * moving the containMAXHeight cursor down, then reports the total height back to the window. If
 * setDatas runs before the widgets exist, the data and window are parked in tempData and flawin
 * and replayed at the end of initComponet.
 */
using UnityEngine;
using AssemblyCSharp;

public class FlauntItem : BasePanel
{
	public bool isCreate = false;
	private bool isWaiting = false;

	/// <summary>
	/// Running y cursor for the layout, negative downwards. It starts at -140, just under
	/// separatorSprite1 at -135. Each widget is placed at the cursor, then the cursor drops by the
	/// widget's printed height plus padding.
	/// </summary>
	public int containMAXHeight = -140;
	private UISprite bgSprite;
	private UISprite nameBg;
	private UILabel itemNameText;
	private UILabel itemLvlText;
	private UILabel itemDesText;
	private UILabel itemBindText;
	private UILabel itemPriceText;
	private ToolImage itemImage;
	private UISprite moneySprite;

	private UILabel itemlistDes;

	private UISprite separatorSprite1;
	private UISprite separatorSprite2;

	private object tempData = null;
	private int thisID;

	private GameObject go;

	void Start ()
	{
		// Unity runs Start after AddComponent returns, so a setDatas called right after
		// AddComponent arrives first and is deferred until this point.
		initComponet();
	}

	
	public void initComponet()
	{
		nameBg = UICreate.createUISprite(gameObject,"titleBg4",175,-25,null,null);
	    nameBg.SetDimensions(300, 30);
		nameBg.name = "nameBg";
		nameBg.depth = 0;
		bgSprite = UICreate.createUISprite(gameObject,"defaultBaseboard2",0,0, null, null);
		bgSprite.pivot = UIWidget.Pivot.TopLeft;
		bgSprite.transform.localPosition = new Vector3(15 , -42);
		bgSprite.name = "bg";
		bgSprite.depth = 0;
		
		itemNameText = UICreate.createLabel(this.gameObject,"",0,0,100,30,20);
		itemNameText.alignment = NGUIText.Alignment.Center;
		itemNameText.pivot = UIWidget.Pivot.Center;
		itemNameText.transform.localPosition = new Vector3(175, -25, 0);
		itemNameText.name = "itemNameText";
		itemNameText.depth = 1;
		
		go = UICreate.createGameObject(this.gameObject,0,0,0);
		itemImage = go.AddComponent<ToolImage>();
		itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
		itemImage.setLocation(65 , -90, 0);
		go.name = "itemImage";
		itemImage.setPackImageDepth(2);
		itemImage.showItemCount = false;
		itemImage.enable = false;

		separatorSprite1 = UICreate.createUISprite(gameObject,"cutoffRule2",0,0, null, null);
		separatorSprite1.name = "separatorSprite1";
		separatorSprite1.transform.localPosition = new Vector3(175 , -135,0);
		separatorSprite1.SetDimensions(300, 3);
		
		itemLvlText = UICreate.createLabel(this.gameObject,"",0,0,100,30,20);
		itemLvlText.transform.localPosition = new Vector3(65+50, -90-2, 0);
		itemLvlText.name = "itemLvlText";
		itemLvlText.depth = 2;
		
		itemDesText = UICreate.createNormalLabel(gameObject,"",0,0,100,30,20);
		itemDesText.overflowMethod = UILabel.Overflow.ResizeHeight;
		itemDesText.pivot = UIWidget.Pivot.TopLeft;
		itemDesText.name = "itemDesText";
		itemDesText.SetDimensions (300, 20);
		itemDesText.spacingY = 4;

		itemBindText = UICreate.createLabel(this.gameObject,"",22,-170,100,30,20);
		itemBindText.name = "itemBindText";
		
		separatorSprite2 = UICreate.createUISprite(gameObject,"cutoffRule2",0,0, null, null);
		separatorSprite2.name = "separatorSprite3";
		separatorSprite2.SetDimensions(300, 3);

		// The label text set here is replaced in setDatas by the 100584 text plus the item's gain
		// description.
		itemlistDes = UICreate.createNormalLabel(gameObject, LanUtil.getValue(105500),0,0,100,30,20);
		itemlistDes.pivot = UIWidget.Pivot.TopLeft;
		itemlistDes.name = "itemlistDes";
		itemlistDes.spacingY = 7;
		itemlistDes.overflowMethod = UILabel.Overflow.ResizeHeight;
		itemlistDes.SetDimensions (300, 20);
		itemlistDes.color = Color.white;
		
		// This text is a placeholder; setDatas always overwrites it with either a price or the
		// 105502 text.
		itemPriceText = UICreate.createLabel(this.gameObject,LanUtil.getValue(105501)+"  23450",0,0,100,30,20);
		itemPriceText.pivot = UIWidget.Pivot.TopLeft;
		itemPriceText.name = "itemPriceText";
		
		moneySprite = UICreate.createMoneyIcon(this.gameObject,1);
		moneySprite.gameObject.SetActive(false);
		
		// isCreate must be true before the replay below, or setDatas would defer again.
		isCreate = true;

		if(isWaiting)
		{
			isWaiting = false;
			setDatas(tempData, flawin);
		}

	}
	
	FlauntWindow flawin;
	/// <summary>
	/// Keeps fw only for the deferred replay and clears it on exit; the layout itself calls fw
	/// directly.
	/// </summary>
	public void setDatas(object data, FlauntWindow fw)
	{
		// Null data is ignored and the window is not resized.
		if (data == null)
			return;
		
		tempData = data;
		flawin = fw;
		
		if (!isCreate) {

			isWaiting = true;
			return;
		}
		// The parked data is consumed here, so a later initComponet will not replay it again.
		tempData = null;

		FlauntVO vo = data as FlauntVO;
		// vo.msg holds a serialized Proto10002; its item_id and bind_status build the ToolVO shown
		// here.
		Proto.Proto10002 msg = MsgUtil.unSerialize (vo.msg, typeof(Proto.Proto10002)) as Proto.Proto10002;
		thisID = msg.item_id;
		
		ToolVO itemVO = new ToolVO ();
		itemVO = MoreUtil.PackVo (thisID.ToString());
		itemVO.bind = msg.bind_status;
		itemImage.Value = itemVO;
		itemNameText.text = ToolUtil.getItemNameWithColor (itemVO);
		itemLvlText.text = LanUtil.getValue("100546") + itemVO.use_lvl;
		itemDesText.text = HtmlUtil.Color(itemVO.des,HtmlUtil.black);
		itemDesText.gameObject.AddComponent<HreflLabel> ();
		itemDesText.gameObject.transform.localPosition = new Vector3 (30, containMAXHeight, 0);
		// Example: the cursor is at -140 and the description prints 40 high, so the cursor moves
		// to -190.
		containMAXHeight -= ((int)itemDesText.printedSize.y + 10);
		
		itemBindText.text = ToolUtil.BIND_TYPE_ARR [itemVO.bind];
		itemBindText.transform.localPosition = new Vector3 (30, containMAXHeight, 0);
		// Only printed height minus 2 is taken here, so the separator sits 2 units into the bind
		// label's box. A 20-high label moves the cursor from -190 to -208.
		containMAXHeight -= ((int)itemBindText.printedSize.y -2);
		
		separatorSprite2.transform.localPosition = new Vector3 (175, containMAXHeight, 0);
		containMAXHeight -= 5;
		
		itemlistDes.text =  HtmlUtil.Color(LanUtil.getValue(100584)+itemVO.gainDes,HtmlUtil.black);
		itemlistDes.transform.localPosition = new Vector3 (30, containMAXHeight, 0);
		itemlistDes.gameObject.AddComponent<HreflLabel> ();
		// With an empty gain description, the cursor drops by printed height minus 25. A 20-high
		// label therefore moves the cursor up by 5, pulling the price row closer.
		if (itemVO.gainDes=="")
		{
			containMAXHeight -= ((int)itemlistDes.printedSize.y-25);
		}
		else
		{
			containMAXHeight -= ((int)itemlistDes.printedSize.y + 5);
		}

		itemPriceText.transform.localPosition = new Vector3 (30, containMAXHeight, 0);
		// A positive price shows the amount and a money icon named "money_" plus sellMoneyType,
		// drawn 10 below the price row. Otherwise the 105502 text is shown and the icon is hidden.
		if (itemVO.price > 0) {
			itemPriceText.text = LanUtil.getValue(105501)+"    "+itemVO.price;
			moneySprite.spriteName = "money_" + itemVO.sellMoneyType;
			moneySprite.transform.localPosition = new Vector3 (97, containMAXHeight -10, 0);

			moneySprite.gameObject.SetActive(true);
		} else {
			itemPriceText.text = LanUtil.getValue(105502);
			moneySprite.gameObject.SetActive(false);
		}
		
		
		// Leaves 35 units for the price row. The absolute value becomes the window height.
		containMAXHeight -= 35;
		fw.setBGsize(DataUtils.absInt (containMAXHeight));
		
		// The baseboard is inset 15 on each side of the window width. It starts at y -42, hence 50
		// less than the content height.
		bgSprite.SetDimensions (fw.width - 30, DataUtils.absInt (containMAXHeight)-50);
		
		flawin = null;
	}
	/// <summary>
	/// Positive height of the laid-out content, taken from the final cursor.
	/// </summary>
	public override int getHeight(){
		return DataUtils.absInt ( containMAXHeight );
	}
}
