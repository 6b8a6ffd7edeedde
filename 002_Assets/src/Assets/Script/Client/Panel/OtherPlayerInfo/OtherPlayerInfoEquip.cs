/*
 * Builds a read-only view of another player's equipment. It shows thirteen labelled slot cells,
 * the player's faction, title and name, a fight-power number made of atlas sprites, and a rotating
 * 3D model that a private camera renders into a texture. Everything is built in Awake through
 * createChildren, which reads the static roleData and playerInfoWin, so both must be set before
 * the component is added. SetOtherPlayerEquip fills the slots from the player's bag and returns
 * the non-wing gear, which together with any worn fashions becomes the model's UsData. Clicking a
 * filled slot opens the item detail popup, and dispose and OnDestroy tear down the model, the
 * slots and the render texture.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

/**
 *  查看其他玩家装备界面
 * */
//其它玩家的基本属性界面BasePanel面板
public class OtherPlayerInfoEquip : BasePanel {

    private const int btnWidthGap = 306; //节点坐标

    public static OtherPlayerInfoEquip instance;

    private AssemblyCSharp.UsData modelData;

    private EquipImage equipImage;

    private UILabel getLabel;

    private GameObject Effect;
	
	private RotationPlayer rotationPlayer;

	private bool isStarLight = false;

	private GameObject refineEffect;

	private List<int> suitLevelConfig;


	/// <summary>
	/// Parent object for the fight-power sprite created in SetFaght; it is static and must already
	/// be set when Awake runs.
	/// </summary>
	public static GameObject playerInfoWin;//窗口

    public PackConfig.cellClickType imageType = PackConfig.cellClickType.NONE;

    private List<EquipImage> imageArr = null;

    /// <summary>
    /// One row of x, y panel coordinates per slot, in the order of slot number: row i - 1 is slot
    /// i, and nameList below must keep the same order and the same count of thirteen.
    /// </summary>
    private float[,] btnPos = new float[,]{ //装备格子位置
		                         { 74, -292},   { 284, -292},   { 374, -120},   { 374, -292},
		                        { 374, -206}, { -17, 53}, { -17, -34},
		                         { -17, -120}, { -17, -206}, { -17, -292}, { 374, -34}, {374,53}, { 180, -292}};

	/// <summary>
	/// Slot captions indexed like the btnPos rows; being static, they are read once when the class
	/// is first used.
	/// </summary>
	static string[] nameList = {LanUtil.getValue(273005), LanUtil.getValue(273006), LanUtil.getValue(273007), LanUtil.getValue(273008),
		LanUtil.getValue(273009), LanUtil.getValue(273010), LanUtil.getValue(273011), LanUtil.getValue(273012),
		LanUtil.getValue(273013), LanUtil.getValue(273014), LanUtil.getValue(273015), LanUtil.getValue(273016), LanUtil.getValue(105154)};

	private List<object> upgradeCostList = new List<object>(); //升级需要的东西
	private List<object> intensifyCostList = new List<object>(); //强化需求的材料

	private int starIndex = 0;

	private List<int> intensifyLevel = new List<int>();
	
	private UIAtlas numBerAtlas;
	/// <summary>
	/// Static and read inside createChildren during Awake, so it must hold the viewed player before
	/// the component is created; SetRoleData writes this same field.
	/// </summary>
	public static HumanInfoVO roleData;
	private SimpleBg bgRole;
	private GameObject imageContain;
	
	/// <summary>
	/// Non-wing equipment keyed by part, handed to the model as its equipList.
	/// </summary>
	private Dictionary<int, EquipVO> equipData;
	/// <summary>
	/// Characters of the last number drawn by setNumBerIcon, kept so their count can be read
	/// afterwards.
	/// </summary>
	private char[] strs;
	
	/// <summary>
	/// Set by ChangeFightForce when the power was scaled down by 10000; setNumBerIcon then appends
	/// the extra unit sprite.
	/// </summary>
	private bool isTenK = false;

	/// <summary>
	/// Kept so OnDestroy can release the texture that the model camera renders into.
	/// </summary>
	private RenderTexture modelRenderTex;

	private OtherPlayerInfoEquip(){}

	/// <summary>
	/// The atlas must be assigned before createChildren, because SetFaght draws its digits from it.
	/// </summary>
	private void loadNumberAtlas(){
		numBerAtlas = MyUISettings.number;
		createChildren();
	}
    // Use this for initialization
    void Awake() {
		instance = this;
        loadNumberAtlas();
    }

    protected override void OnStart() {
		PlayerEquipPanel.type = HandleType.NONE;
        base.OnStart();
		suitLevelConfig = new List<int> ();

		gameObject.transform.localScale = Vector3.one;
	}
	
	/// <summary>
	/// Only writes the static field; it does not rebuild a view that Awake has already built.
	/// </summary>
	public void SetRoleData(HumanInfoVO role){
		roleData = role;		
	}

    protected void createChildren() {
    	imageContain = UICreate.createGameObject(gameObject,0,0,0);
    	imageContain.name = "imageContain";
		imageContain.transform.localPosition = new Vector3(0,0,0.1f);
		imageContain.transform.localScale = UnityEngine.Vector3.one;
		bgRole = UICreate.createSimpleBg(imageContain, UrlManager.GetImagesPath("bg/bgdb_1.png"),180,-105,464,506);
		bgRole.depth = -1;
		SimpleBg bgname = UICreate.createSimpleBg(bgRole.gameObject,UrlManager.GetImagesPath("bg/bgdb_3.png"),0,-110,247,73);
		bgname.depth = (0);
		UITexture modelTexture = NGUITools.AddChild<UITexture>(imageContain);
		modelTexture.name="ModelTexture";
		modelTexture.transform.localPosition = new Vector3(150,-100,0);
		modelTexture.SetDimensions(485,475);
		modelTexture.depth = (bgRole.depth + 2);
		
		// The camera sits at y 2000, away from the UI, renders orthographically with a transparent
		// clear colour into renderTex, and the UITexture above shows that texture; the texture is
		// resized to 485x475 before use so that it matches the UITexture's dimensions.
		GameObject cameraobj=UICreate.createGameObject(gameObject,0,2000,0);
		cameraobj.name="modelCamera";
		Camera camera= cameraobj.AddComponent<Camera>();
		camera.orthographic = true;
		camera.orthographicSize = 0.7f;
		camera.farClipPlane=5f;
		camera.backgroundColor = new Color(0,0,0,0);
		cameraobj.transform.eulerAngles = new Vector3( 0,-180,0);
		RenderTexture renderTex= new RenderTexture(50, 50,10);
		renderTex.width = 485;
		renderTex.height=475;
		camera.targetTexture = renderTex;
		modelTexture.mainTexture = renderTex;
		modelRenderTex = renderTex;
		modelTexture.shader = UnityEngine.Shader.Find("Unlit/Premultiplied Colored");

		UILabel nameLab = null;

		if (roleData.faction != ""){
			nameLab = UICreate.createLabelType(bgRole.gameObject, LanUtil.getValue(273017) + "[3c646e]" + roleData.faction + "[-]", 101, 0, 0, 1, 1, 20);
			nameLab.pivot = UIWidget.Pivot.Center;
			nameLab.effectStyle = (UILabel.Effect.None);
			nameLab.transform.localPosition = new Vector2(-5,200);
		}

		string titleStr = "";
		// A title of 0 means no title, which leaves titleStr empty so that only the name shows.
		if (roleData.title != 0) {
			titleStr = PlayerTitleManager.GetInstance().GetTitleName(roleData.title);
		}
		
		UILabel nameLab2 = UICreate.createLabelType(bgRole.gameObject, "", 124, 0, 0, 1, 1, 20);
		nameLab2.text = titleStr + roleData.name;
		nameLab2.pivot = UIWidget.Pivot.Center;
		nameLab2.transform.localPosition = new Vector2(-5,174);
		SetFaght();

		imageArr = new List<EquipImage>();
		// i runs from 1 to 13 so that it matches the slot numbers used by bag items, while array
		// access uses i - 1; each slot gets a cell, a caption and a grid background at the same
		// position.
		for (int i = 1; i <= btnPos.GetLength(0); i++)
		{
			GameObject imageOwner = new GameObject();
			equipImage = imageOwner.AddComponent<EquipImage>();
			imageOwner.name = "equipImage" + i.ToString();
			imageOwner.layer = gameObject.layer;
			imageOwner.transform.parent = gameObject.transform;
			equipImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
			equipImage.setLocation(btnPos[i - 1, 0], btnPos[i - 1, 1]);
			equipImage.showItemCount = false;
			equipImage.setPackImageDepth(5);
			equipImage.showBind = false;
			equipImage.cellType = imageType;
			equipImage.ShowSingleGrid = false;
			imageArr.Add(equipImage);
			
			UILabel equipType = UICreate.createLabelType(gameObject, "", 127, (int)btnPos[i-1, 0], (int)btnPos[i-1, 1], 1, 1, 25);
			equipType.pivot = (UIWidget.Pivot.Center);
			equipType.text = nameList[i - 1];
			equipType.SetDimensions(72, 30);
			equipType.depth = 5;
			equipType.name = "equipType";
			equipType.transform.localPosition = new Vector2(btnPos[i-1, 0], btnPos[i-1, 1]);

			UIAtlasSimpleBg bgLevList = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("otherToolIcon","equip_grid"),0,0,1,1);
			bgLevList.name = "equip_grid";
			bgLevList.depth = 4;
			bgLevList.SetDimensions(84, 84);
			bgLevList.transform.localPosition = new Vector3(btnPos[i-1, 0], btnPos[i-1, 1], 0);
		}
		
		// Must run after the loop, because SetOtherPlayerEquip writes into imageArr by slot
		// number.
		equipData = SetOtherPlayerEquip();
		
		Dictionary<int,FashionVO> _fashions = new Dictionary<int, FashionVO>();
		
		// Each worn fashion is looked up for occ / 100 (integer division drops the last two
		// digits) and stored by its m_type; Dictionary.Add throws if two of them share an m_type.
		if(roleData.armId!=0)
		{
			int _occ=roleData.occ/100;//需要获取2000的站立形象
			FashionVO fashionVO=FashionManager.GetInstance().RetrunFashionVo(roleData.armId,_occ);
			_fashions.Add(fashionVO.m_type,fashionVO);
		}
		if(roleData.coatId!=0)
		{
			int _occ=roleData.occ/100;//需要获取2000的站立形象
			FashionVO fashionVO=FashionManager.GetInstance().RetrunFashionVo(roleData.coatId,_occ);
			_fashions.Add(fashionVO.m_type,fashionVO);
		}
		if(roleData.weaponId!=0)
		{
			int _occ=roleData.occ/100;//需要获取2000的站立形象
			FashionVO fashionVO=FashionManager.GetInstance().RetrunFashionVo(roleData.weaponId,_occ);
			_fashions.Add(fashionVO.m_type,fashionVO);
		}
		
		// The model is described by the player's job, level and faction, the non-wing equipment
		// and the fashions, and is flagged as a UI model with fashion display on.
		modelData = new UsData();
        modelData.occCareer = roleData.occ;
        modelData.IsUI = true;
		modelData.srcCid = AssemblyCSharp.AnUtil.getUserCId(modelData.career, 1);
		modelData.category = "roles";
		modelData.nickname = "";
        modelData.hp = 1;
		modelData.kind = AssemblyCSharp.AnKind.USER;
		modelData.lvl = roleData.lvl;
		modelData.league_name = roleData.faction;
		modelData.equipList = equipData;
		modelData.isShowFahion =true;
		
		modelData.fashionList = _fashions;
		
		// rotationPlayer is null on this first build, so the model is created once under the
		// camera object; the collider line needs a child named rotationPlayer under cameraobj.
		if(rotationPlayer == null)
		{
			rotationPlayer = new RotationPlayer(cameraobj,
			                                    "",
			                                    modelData,null,null);
			rotationPlayer.updateModel(modelData);
			rotationPlayer.setLocation(25, -120, 400);
			cameraobj.transform.FindChild("rotationPlayer").GetComponent<BoxCollider>().center=new Vector3(-180,-1880,-880);
		}
    }

	/// <summary>
	/// Draws the fight-power title sprite under playerInfoWin, with the digit sprites as its
	/// children starting 47 units to its right; nothing is drawn for a power of zero or below.
	/// </summary>
	private void SetFaght()
	{	
		if (roleData.ce <= 0) {
			return;
		}

		// Must come before setNumBerIcon, which reads the isTenK flag set here.
		double force = ChangeFightForce(roleData.ce);
		
		UISprite fghtSprite = UICreate.createUISprite(playerInfoWin,"txt_zhandouli",0,0,null,numBerAtlas);		
		fghtSprite.SetDimensions(70, 26);
		fghtSprite.depth = bgRole.depth + 3;
		setNumBerIcon(fghtSprite.gameObject,force,47,0);
		int fghtSpriteX,length;
		if (isTenK){
			length = strs.Length - 1;
			fghtSpriteX =  76 + length * 20 + 10 + 26;
		}else{
			length = strs.Length;
			fghtSpriteX =  76 + length * 20;
		}
		fghtSprite.transform.localPosition = new Vector3(200, -290, -400);		
	}
	

	/// <summary>
	/// Values above 10000 are divided by 10000 and rounded to two decimals, so 123456 becomes 12.35
	/// with isTenK set; exactly 10000 is returned unchanged.
	/// </summary>
	private double ChangeFightForce(double p){
		if (p>10000){
			double result = System.Math.Round(p/10000,2);
			isTenK = true;
			return result;
		}else{
			return p;	
		}
	}

	/// <summary>
	/// Each bag item becomes an EquipVO placed in imageArr at index number - 1, so number must lie
	/// in 1..13. Wings get the marriage flag and appear in their slot but are left out of the
	/// returned map, which keys the rest by part and throws on a repeated part.
	/// </summary>
	private Dictionary<int, EquipVO> SetOtherPlayerEquip()
	{
		Dictionary<int, EquipVO> result = new Dictionary<int, EquipVO>();
		
		for (int i = 0; i < roleData.bag.itemList.Count; i++)
		{
			EquipVO equip = MoreUtil.equip(roleData.bag.itemList[i].itemId.ToString()) as EquipVO;
			equip.SetEquipInfo(roleData.bag.itemList[i].iMsg);
			equip.uuid = roleData.bag.itemList[i].uuid;

			equip.part = (int)roleData.bag.itemList[i].number;

			if (equip.part == ToolUtil.PART_WING) {
				equip.isMarryActive = roleData.isMarryActive;
			}

			imageArr[(int)roleData.bag.itemList[i].number - 1].Value = equip;
			imageArr[(int)roleData.bag.itemList[i].number - 1].name = "Equip_" + i;
			imageArr[(int)roleData.bag.itemList[i].number - 1].onClick = ClickEquip;

			if (equip.part == ToolUtil.PART_WING){
				continue;
			}else{
				result.Add(equip.part, equip);
			}
		}
		return result;
	}
	
	/// <summary>
	/// The clicked object carries the EquipImage whose Value was set in SetOtherPlayerEquip; the
	/// detail opens in the other-player mode over a transparent background.
	/// </summary>
	private void ClickEquip(GameObject go)
	{
		EquipVO equip = go.GetComponent<EquipImage>().Value as EquipVO;
		PopupUtil.showTransparentBg();
		ItemDetailUtil.openDetail(PackConfig.cellClickType.OTHERPLAYER_EQUIP,equip);
	}

	/// <summary>
	/// Creates one sprite per character of num's string form, 14 units apart starting at x, named
	/// gd plus the digit; a decimal point uses f_dian, set 5 units lower. For 12.35 at x 47, the
	/// sprites land at 47, 61, 75 (the point), 89 and 103, and with isTenK the f_wan sprite goes at
	/// 5*14+47+5 = 122.
	/// </summary>
	private void setNumBerIcon(GameObject parent,double num,int x,int y){
		strs = num.ToString().ToCharArray();
		for (int i=0; i<strs.Length; i ++){
			string name = "";
			if (strs[i] == '0'){
				name = "gd" +strs[i];
			}else if (strs[i] == '1'){
				name = "gd" +strs[i];
			}else if (strs[i] == '2'){
				name = "gd" +strs[i];
			}else if (strs[i] == '3'){
				name = "gd" +strs[i];
			}else if (strs[i] == '4'){
				name = "gd" +strs[i];
			}else if(strs[i] == '5'){
				name = "gd" +strs[i];
			}else if(strs[i] == '6'){
				name = "gd" +strs[i];
			}else if(strs[i] == '7'){
				name = "gd" +strs[i];
			}else if(strs[i] == '8'){
				name = "gd" +strs[i];
			}else if(strs[i] == '9'){
				name = "gd" +strs[i];
			}else if(strs[i] == '.'){
				name = "f_dian";
				UISprite sprite = UICreate.createUISprite(parent,name,i*14+x,y-5,null,numBerAtlas);
				sprite.depth = bgRole.depth + 3;
				continue;
			}
			
			UISprite sprite1 = UICreate.createUISprite(parent,name,i*14+x,y,null,numBerAtlas);
			sprite1.depth = bgRole.depth + 3;
			
		}
		if (isTenK){
			UISprite wSprite = UICreate.createUISprite(parent,"f_wan",strs.Length*14+x+5,y,null,numBerAtlas);
			wSprite.depth = bgRole.depth + 3;
		}
	}

    /// <summary>
    /// Destroys the model and every slot object. The equipImage field still references the last
    /// slot built in createChildren, so it is cleaned and dropped before the base teardown.
    /// </summary>
    public override void dispose() {
        if(rotationPlayer!=null)
        {
            rotationPlayer.destroy();
        }

        if (imageArr != null && imageArr.Count > 0)
        {
            foreach (EquipImage equipImage in imageArr)
            {
                equipImage.Clean();
                UnityEngine.Object.Destroy(equipImage.gameObject);
            }
            imageArr.Clear();
            imageArr = null;
        }

        if(equipImage != null)
        {
            equipImage.Clean();
            equipImage = null;
        }

        base.dispose();

    }

    /// <summary>
    /// A RenderTexture is an asset, not a component, so it is not destroyed with the GameObject;
    /// releasing and destroying it here frees its memory.
    /// </summary>
    void OnDestroy() {
        if (modelRenderTex != null)
        {
            modelRenderTex.Release();
            UnityEngine.Object.Destroy(modelRenderTex);
            modelRenderTex = null;
        }
    }
}
