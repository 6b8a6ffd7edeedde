/*
 * Builds an NGUI detail panel for a shared fashion item and lays its widgets out from top to
 * bottom. initComponet creates the labels, sprites and item slot. setDatas decodes the item
 * message, fills the widgets and stacks them by moving containMAXHeight downward by each printed
 * height. It also loads a rotating character model wearing the item and reports the final height
 * to the owning FlauntWindow. If setDatas runs before the widgets exist, the data is parked and
 * initComponet replays it; getHeight exposes the laid-out height and dispose destroys the panel
 * object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FlauntFashion : BasePanel
{
	/// <summary>
	/// Set at the end of initComponet; setDatas fills widgets only once this is true.
	/// </summary>
	public bool isCreate=false;
	/// <summary>
	/// Marks that setDatas ran before the widgets were built, so initComponet must replay it with
	/// thisvo and flawin.
	/// </summary>
	private bool isWaiting=false;
	private UILabel itemNameText;
	private UILabel itemLvlText;
	private UILabel itemDesText;
	private UILabel itemBindText;
	private UILabel itemPriceText;
	private UILabel itemProText;
	private UILabel itemlistDes;

	private ToolImage itemImage;
	private ToolImage tempitemImage;

	private UISprite titleBg;
	private UISprite bg;
	private UISprite moneySprite;
	private UISprite separatorSprite1;
	private UISprite separatorSprite2;
	private UISprite separatorSprite3;

	/// <summary>
	/// Running y coordinate of the next free row, negative and growing downward. setDatas subtracts
	/// each block's height from it and getHeight reports its absolute value. The start of -143
	/// equals the description label's y.
	/// </summary>
	public int containMAXHeight = -143;
	private int thisID=0;
	private FlauntVO thisvo=null;
	
	
	private GameObject go;
	private GameObject petModel;

	private List<object> giftList ;
	private int tempHeight= 0;

	/// <summary>
	/// Owner window that receives the final background size; held only until setDatas finishes its
	/// layout, then cleared.
	/// </summary>
	private FlauntWindow flawin ;

	private string modelName ="";
	/// <summary>
	/// Model preview built in loadModelByID; its avatar object is destroyed before a new preview
	/// replaces it.
	/// </summary>
	public AssemblyCSharp.RotationPlayer avatar = null;
	
	private AssemblyCSharp.UsData modelData;
	private Dictionary<int,EquipVO> fashionDic ;
	/// <summary>
	/// Gender handed to the model, 2 or 1, derived from the item id in loadModelByID.
	/// </summary>
	private int sex = 0;

	private Dictionary<int,int> careers =new Dictionary<int, int>(){{1018,1},{1019,3},{1020,2}};

	// Use this for initialization
	void Start ()
	{
		initComponet ();
	}

	/// <summary>
	/// Creates the widgets at fixed local positions under this panel. Widgets whose y depends on
	/// content (itemProText, separators 2 and 3, the price text and the money icon) stay at the
	/// origin until setDatas places them.
	/// </summary>
	public void initComponet ()
	{
		#region 图片名称
		itemNameText = UICreate.createLabel (this.gameObject,"", 0, 0,100,30,20);
		itemNameText.name = "itemNameText";
		itemNameText.alignment = NGUIText.Alignment.Center;
		itemNameText.pivot = UIWidget.Pivot.Center;
		itemNameText.transform.localPosition = new Vector3(176,-26,0);
		#endregion
		
		#region  级别
		itemLvlText = UICreate.createBlackLabel (this.gameObject,"", 0, 0,100,30,20);
		itemLvlText.name = "itemLvlText";
		itemLvlText.pivot=UIWidget.Pivot.TopLeft;
		itemLvlText.transform.localPosition = new Vector3(111,-58,0);
		itemLvlText.spacingY = 4;
		#endregion
		
		#region 绑定状况
		itemBindText = UICreate.createLabel (this.gameObject,"", 111, -95,100,30,20);
		itemBindText.name = "itemBindText";
		#endregion
		
		#region 描述
		itemDesText = UICreate.createBlackLabel(this.gameObject,"", 0, 0 ,100,30,20);
		itemDesText.name = "itemDesText";
		itemDesText.pivot=UIWidget.Pivot.TopLeft;
		itemDesText.transform.localPosition = new Vector3(30,-143,0);
		itemDesText.SetDimensions(300,100);
		itemDesText.spacingY = 4;
		itemDesText.overflowMethod=UILabel.Overflow.ClampContent;
		#endregion
		

		itemProText =  UICreate.createBlackLabel(this.gameObject,"", 0, 0 ,100,30,20);
		itemProText.name = "itemProText";
		itemProText.pivot=UIWidget.Pivot.TopLeft;
		itemProText.SetDimensions(300,100);
		itemProText.spacingY = 4;
		itemProText.overflowMethod=UILabel.Overflow.ClampContent;

		#region 获得途径
		itemlistDes = UICreate.createBlackLabel(this.gameObject,LanUtil.getValue(105500),0, 0 ,100,30,20);
		itemlistDes.pivot=UIWidget.Pivot.TopLeft;
		itemlistDes.name = "itemlistDes";
		itemlistDes.transform.localPosition = new Vector3(22,-111.8f,0);
		itemlistDes.SetDimensions(180,100);
		itemlistDes.spacingY=7;
		itemlistDes.overflowMethod=UILabel.Overflow.ClampContent;
		itemlistDes.color = Color.white;
		#endregion
			
		
		titleBg = UICreate.createUISprite(this.gameObject,"titleBg4",176,-26,null,null);
		titleBg.SetDimensions(277,33);

		#region  BG
		bg = UICreate.createUISprite(this.gameObject,"defaultBaseboard2", 0,0 ,null,null);
		bg.pivot =UIWidget.Pivot.TopLeft;
		bg.transform.localPosition = new Vector3(14 ,-47);
		#endregion
		#region 物品
		go = UICreate.createGameObject(this.gameObject, 0, 0, 0);
		itemImage = go.AddComponent<ToolImage>();//自定义的物品数据结构，一格
		itemImage.setSize(PackUtil.packBgWidth, PackUtil.packBgWidth);
		itemImage.setLocation(61 , -93, -1);
		go.name="items";
		itemImage.showItemCount=false;
		itemImage.enable = false;
		itemImage.setPackImageDepth(2);

		UICreate.createImageGrid(this.gameObject,itemImage.transform.localPosition.x,itemImage.transform.localPosition.y);
		#endregion
		#region 物品价钱
		itemPriceText = UICreate.createLabel(this.gameObject,LanUtil.getValue(105501) , 0, 0 ,100,30,20);
		itemPriceText.name = "itemPriceText";
		itemPriceText.pivot=UIWidget.Pivot.Right;
		itemPriceText.transform.localPosition = new Vector3(0,0,0);
		itemImage.showItemCount=false;

		moneySprite=UICreate.createMoneyIcon(this.gameObject,1,0,0,-0.01f,0);
		#endregion
		
		#region 界线
		separatorSprite1 = UICreate.createUISprite(this.gameObject,"cutoffRule2" , 0, 0,null,null);
		separatorSprite1.transform.localPosition =  new Vector3(175 ,-138,0);
		separatorSprite1.transform.localScale = new Vector3(1,1,1);
		separatorSprite1.name="separatorSprite1";

		separatorSprite2 = UICreate.createUISprite(this.gameObject,"cutoffRule2" , 0, 0,null,null);
		separatorSprite2.name="separatorSprite2";
		separatorSprite2.transform.localScale = new Vector3(1,1,1);

		separatorSprite3 = UICreate.createUISprite(this.gameObject,"cutoffRule2" , 0, 0,null,null);
		separatorSprite3.transform.localScale = new Vector3(1,1,1);
		separatorSprite3.name="separatorSprite3";

		separatorSprite1.SetDimensions(300,2);
		separatorSprite2.SetDimensions(300,2);
		separatorSprite3.SetDimensions(300,2);
		#endregion
		
		isCreate = true;
		
		// Replays data that arrived early, so it is laid out now that the labels exist.
		if(isWaiting)
		{
			isWaiting = false;
			setDatas(thisvo,flawin);
		}
	}
	
	/// <summary>
	/// Returns without change when data is not a FlauntVO. Otherwise it stores the data and window,
	/// then either defers because the widgets are not built yet, or decodes and lays out at once.
	/// </summary>
	public void setDatas (object data,FlauntWindow fw)
	{
		FlauntVO tempvo = data as FlauntVO;

		if(tempvo==null)
			return ;

		thisvo = tempvo;
		flawin = fw;

		if(!isCreate)
		{
			isWaiting = true;
		}
		else
		{
			// The message bytes are parsed as Proto10003; item_id selects the equipment definition
			// and bind_status overrides that definition's bind value.
			Proto.Proto10003 cmd = AssemblyCSharp.MsgUtil.unSerialize(tempvo.msg, typeof(Proto.Proto10003)) as Proto.Proto10003;
			ToolVO tempvovo = new ToolVO(); 
			
			tempvovo = MoreUtil.equip(cmd.item_id.ToString());

			tempvovo.bind = cmd.bind_status;

			itemNameText.text = ToolUtil.getEquipItemName(tempvovo as EquipVO, "");
			itemLvlText.text =LanUtil.getValue("100546")+ tempvovo.use_lvl;
			itemDesText.text = tempvovo.des;
			// bind is used directly as an index into BIND_TYPE_ARR.
			itemBindText.text = ToolUtil.BIND_TYPE_ARR[tempvovo.bind];


			// A positive price shows the amount with a money icon named after sellMoneyType;
			// otherwise alternate text is shown and the icon is hidden.
			if(tempvovo.price>0)
			{
				itemPriceText.text = LanUtil.getValue(105501) + tempvovo.price;

				moneySprite.spriteName = "money_"+tempvovo.sellMoneyType ;
				moneySprite.gameObject.SetActive(true);
			}
			else
			{
				itemPriceText.text =LanUtil.getValue(105502);

				moneySprite.gameObject.SetActive(false);
			}


			itemImage.Value = tempvovo;


			// Layout walk example: a description printed 40 high moves the row from -143 to -183,
			// and the stats label starts there.
			containMAXHeight-=(int)itemDesText.printedSize.y;

			itemProText.transform.localPosition = new Vector3(30, containMAXHeight ,0);

			itemProText.text = equipDetail(tempvovo);

			// Subtracting (height - 20) gives back 20 units: stats printed 60 high take the row
			// from -183 to -223, where separator 3 is placed.
			containMAXHeight-=(int)itemProText.printedSize.y-20;

			separatorSprite3.transform.localPosition =  new Vector3(175 ,containMAXHeight,0);

			// Reserves 176 units for the model; tempHeight keeps the top of that space (-399 in
			// the example) so loadModelByID can place the avatar.
			containMAXHeight-=176;
			tempHeight =containMAXHeight ;


			// Must follow the tempHeight assignment, because the avatar is positioned relative to
			// it.
			loadModelByID(tempvovo);


			containMAXHeight-=70;
			itemlistDes.text =LanUtil.getValue(105503) + HtmlUtil.Color(tempvovo.gainDes, HtmlUtil.black);;
			itemlistDes.transform.localPosition = new Vector3(22,containMAXHeight,0);
			itemlistDes.gameObject.AddComponent<HreflLabel>();

			// The gain-source text, separator 2, the price row and a 20 unit bottom margin follow.
			// The final absolute value sizes both the window background and this panel's own
			// background, which is 45 shorter.
			containMAXHeight-=(int)itemlistDes.printedSize.y+10;
			separatorSprite2.transform.localPosition =  new Vector3(175,containMAXHeight+0.5f,0);

			containMAXHeight-=10;
			itemPriceText.transform.localPosition = new Vector3(205,containMAXHeight-6,0);
			moneySprite.transform.localPosition =  new Vector3(175,containMAXHeight-5,0);
			
			containMAXHeight-=20;
			
			
			flawin.setBGsize(DataUtils.absInt(containMAXHeight));
			bg.SetDimensions(322,DataUtils.absInt(containMAXHeight)-45);

			// Cleared so the window is not kept after the layout has been reported.
			flawin=null;

		}
	}

	/// <summary>
	/// Returns one line per positive stat in the order defence, hp, hit, dodge, crit, toughness,
	/// each as localized name, full-width colon and value. Zero or negative stats are skipped. A
	/// ToolVO that is not an EquipVO yields an empty string, as does an item with no positive
	/// stats.
	/// </summary>
	public string equipDetail(ToolVO tempVO){
		
		EquipVO  tempvo  =tempVO as EquipVO;

		string tempcontent="";
		
		if(tempvo==null)
			return "";
		
		if(tempvo.defence>0){

			tempcontent+=IntensifyUtil.switchProStringToName("defence")+"："+tempvo.defence+"\n" ;
		}
		if(tempvo.hp>0){
			tempcontent+=IntensifyUtil.switchProStringToName("health")+"："+tempvo.hp+"\n" ;
		}
		if(tempvo.hit>0){
			tempcontent+=IntensifyUtil.switchProStringToName("hit")+"："+tempvo.hit+"\n";
		}
		if(tempvo.dodge>0){
			tempcontent+=IntensifyUtil.switchProStringToName("dodge")+"："+tempvo.dodge+"\n";
		}
		if(tempvo.crit>0){
			tempcontent+=IntensifyUtil.switchProStringToName("crit")+"："+tempvo.crit+"\n";
		}
		if(tempvo.toughness>0){
			tempcontent+=IntensifyUtil.switchProStringToName("toughness")+"："+tempvo.toughness+"\n";
		}

		return tempcontent;
	}

	private void loadModelByID(ToolVO fashionVO)
	{

		// Gender comes from the id divided by 1000: id 12345 gives 12, which is even, so sex is 2;
		// id 13345 gives 13, so sex is 1.
		int sexid = Convert.ToInt32(fashionVO.id)/1000;
		if(sexid%2 == 0){
			sex = 2;
		}else
			sex = 1;
		
		fashionDic = new Dictionary<int, EquipVO>();
		modelData = new AssemblyCSharp.UsData();

		fashionDic =new Dictionary<int, EquipVO>();
		modelData = new AssemblyCSharp.UsData();

		int fashionCareer = -1;
		if(fashionVO.mallData!=null){
			
			foreach(var tempkv in careers){
				if(fashionVO.mallData.typeList.Contains(tempkv.Key))
					fashionCareer = tempkv.Value;
			}
			
		}
		
		if(fashionCareer == -1)
			fashionCareer = PlayerData.getInstance().data.career;

		// Describes a user character for the preview with an empty nickname, hp 1 and camp 0,
		// using the career and gender derived from the item.
		modelData.occCareer = ToolUtil.getEquipCareer(fashionVO.id);
		modelData.gender = sex;
		
		modelData.category = "roles";
		modelData.srcCid =AssemblyCSharp.AnUtil.getUserCId(modelData.career,modelData.gender);
		modelData.nickname ="";
		modelData.hp =1;
		modelData.kind =AssemblyCSharp.AnKind.USER;
		modelData.IsUI =true;
		modelData.camp_id =0;

		// Part 2 puts the item in the cloth slot and clears the first weapon slot; any other part
		// puts it in the first weapon slot. Either way the dictionary becomes the model's
		// equipList.
		if(ToolUtil.getEquipsPart(fashionVO.id)==2){
			fashionDic[ToolUtil.PART_CLOTH]=fashionVO as EquipVO;

			fashionDic[ToolUtil.PART_WEAPON_1]=null;
			modelData.equipList = fashionDic;
		}else{
			fashionDic[ToolUtil.PART_WEAPON_1]=fashionVO as EquipVO;
			modelData.equipList = fashionDic;
		}
		
		// Destroys the previous preview's object before a new one is built on the same panel.
		if(avatar != null && avatar.avatar != null){
			UnityEngine.Object.Destroy(avatar.avatar);
			avatar = null;
		}

		// A new preview is created only for parts 2 and 11, attached to this panel's gameObject.
		if(ToolUtil.getEquipsPart(fashionVO.id)==2){
			avatar = new AssemblyCSharp.RotationPlayer(gameObject,"",modelData,null,null);
		}
		else if(ToolUtil.getEquipsPart(fashionVO.id)==11){
			avatar = new AssemblyCSharp.RotationPlayer(gameObject,"",modelData,null,null);
		}

		// Placed 50 units below tempHeight at depth -150 and scaled to 0.8 before changeBody is
		// called.
		avatar.setLocation(166,tempHeight-50,-150);
		avatar.setLocalScale(0.8f,0.8f,0.8f);
		avatar.changeBody();
	}

	/// <summary>
	/// Total laid-out height as a positive number; it reflects the layout once setDatas has run.
	/// </summary>
	public override int getHeight ()
	{
		return DataUtils.absInt(containMAXHeight) ;
	}

	/// <summary>
	/// Resets the running height to -110 and destroys the panel's gameObject together with its
	/// child widgets.
	/// </summary>
	public void dispose(){
		containMAXHeight =-110;
		
		petModel=null;

		giftList =null ;

		UnityEngine.Object.Destroy(gameObject);
	}
}
