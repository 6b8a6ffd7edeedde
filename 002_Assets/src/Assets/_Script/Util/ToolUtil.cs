/*
 * Static helpers for items and UI. ToolUtil reads fields out of item id strings by character
 * position, looks up further attributes in PackConfig, and builds NGUI color-tagged names and
 * material cost strings from bag counts through PackListUtil. TweenUitl builds iTween argument
 * tables, UILabelUtil styles labels from a lazily loaded labelTemple config, and UIUtil finds
 * which of four atlases holds a sprite. The localized arrays are filled when ToolUtil is first
 * used, so LanUtil must be ready by then.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

/**
 * 道具的工具类
 * 
 * **/
public class ToolUtil
{

	/// <summary>
	/// Three localized labels; every localized array here is read from LanUtil once, during static
	/// initialization.
	/// </summary>
	public static string[] BIND_TYPE_ARR = {LanUtil.getValue(107000), LanUtil.getValue(107001), LanUtil.getValue(107002)};

	public static string[] Money = new string[]{LanUtil.getValue(107022), LanUtil.getValue(107023), LanUtil.getValue(107024), LanUtil.getValue(107025)};
	/// <summary>
	/// Indexed by item color 0 to 5, in parallel with QuasInt. The last entry is a float Color;
	/// Unity clamps its channels to 0..1 when converting to Color32, so it becomes opaque red.
	/// </summary>
	public static Color32[] Quas = new Color32[]{new Color32(253, 255, 235, 255), new Color32(253, 255, 235, 255), 
		new Color32(0, 190, 240, 255), new Color32(255, 0, 255, 255), 
		new Color32(255, 127, 0, 255), new Color(255, 0, 0)};

	/// <summary>
	/// Hex colors for FontConfig.makeColorStr, indexed by item color 0 to 5; a color outside that
	/// range throws IndexOutOfRangeException wherever these are indexed.
	/// </summary>
	public static string[] QuasInt = new string[]{"3c646e", "3c646e", 
		"006eff", "911eff", 
		"c88700", "e15a41"};

	/// <summary>
	/// Indexed by the part number from getEquipsPart, with 0 left empty. It covers 0 to 12, and
	/// both rings share one label. Parts 13 and 22 fall outside it, and for those GetPartNameById
	/// returns an empty string.
	/// </summary>
	public static string[] partLabel = new string[]{"", LanUtil.getValue(110071), LanUtil.getValue(110061),LanUtil.getValue(110068),LanUtil.getValue(110070), LanUtil.getValue(110070), 
		LanUtil.getValue(110067), LanUtil.getValue(110062), LanUtil.getValue(110065), LanUtil.getValue(110063),LanUtil.getValue(110066),LanUtil.getValue(110064),LanUtil.getValue(110069)};
	

	public static string[] colorStr = new string[]{LanUtil.getValue(107015),LanUtil.getValue(107016),LanUtil.getValue(107017),LanUtil.getValue(107018),LanUtil.getValue(107019),LanUtil.getValue(107020),LanUtil.getValue(107021)};
	public static string[] career = new string[]{LanUtil.getValue(105138),LanUtil.getValue(110058),LanUtil.getValue(110059),LanUtil.getValue(110060)};
    
	/// <summary>
	/// Part numbers as read from id characters 1 and 2 by getSecondType.
	/// </summary>
	public static int PART_FOOT = 13;
	public static int PART_CUFF = 12;
	public static int PART_WING = 11;
	public static int PART_SHOE = 10;
	public static int PART_PANT = 9;
	public static int PART_BELT = 8;
	public static int PART_CLOTH = 7;
	public static int PART_HELM = 6;
	public static int PART_RING2 = 5;
	public static int PART_RING1 = 4;
	public static int PART_NECKLACE = 3;
	public static int PART_WEAPON_2 = 2;
	public static int PART_WEAPON_1 = 1;
    public static int PART_TITLE = 22;
	/// <summary>
	/// Six part numbers: cuff, necklace, both rings and both weapon slots.
	/// </summary>
	public static int[] AttackEquip = new int[]{PART_CUFF, PART_NECKLACE, PART_RING1, PART_RING2, PART_WEAPON_1, PART_WEAPON_2};

	public static string[] proType = new string[]{"defence", "attack"};

	//道具类型
	public const int UN_BIND         = 0;
    public const int BINDED          = 1;

    public const int ALL       = 0;
	public const int EQUIP     = 1;
	public const int JEWEL     = 2;
	public const int CONSU     = 3;
	public const int MATERIAL  = 4;
	public const int TASK      = 5;
	public const int GIFT      = 6;
	public const int DRUG      = 200;
	

	public static string[] nameColor = new string[]{"ffffff","ff0000","ffff00","ffffff","23a5ff","ff2336"};

	/// <summary>
	/// The id layout used below, by character index: 0 first type, 1-2 part or second type, 3
	/// career, 5 color, 6-7 grade, 8 bind flag. For example, "1010030500001" gives color 3, grade
	/// 5, career 0 and part 1. Ids shorter than 12 characters give color 1 here.
	/// </summary>
	public static int getItemColor(string id) {
		if(id.Length < 12){
			return 1;
		}
		string colorStr = id.Substring(5, 1);
		return int.Parse(colorStr);
	}
	
	/// <summary>
	/// Reads the same digits as getEquipsquality; an id shorter than 8 characters makes Substring
	/// throw.
	/// </summary>
	public static int getItemGrade(string id) {
		string gradeStr = id.Substring(6, 2);
		return int.Parse(gradeStr);
	}
	public static int getItemCareer(string id) {
		string careerStr = id.Substring(3,1);
		return int.Parse(careerStr);
	}
	/// <summary>
	/// Prefixes 101 and 102 keep four characters ("1010030500001" gives "1010"). Other ids keep
	/// three and append 0, so "2071..." gives "2070".
	/// </summary>
	public static string GetItemPickUpType(string id) {
		string name = id.Substring(0,3);
		if (name == "101" || name == "102") {
			name = id.Substring (0,4);
		} else {
			name = id.Substring(0,3)+"0";
		}
		return name;
	}

	public static int getFirstType(string id) {
		// Only ids longer than 12 characters are parsed; shorter ones give 0, and "1010030500001"
		// gives 1.
		if(id.Length>12){
			if(id != null && id != ""){
				return int.Parse(id.Substring(0, 1));
			}else{
				Debug.LogError("传入id有问题.."+id);
				return 0;
			}
		}else{
			return 0;
		}
	}

	public static int getSecondType(string id) {
		// For equipment this is the part; the 01 in "1010030500001" gives PART_WEAPON_1.
		return int.Parse(id.Substring(1, 2));
	}

	public static int getEquipsPart(string id) {
		return getSecondType(id);
	}


	public static int getEquipsquality(string id) {
		return int.Parse(id.Substring(6, 2));
	}

	/*
	 * 根据id获取白装id
	 */
	public static string getWhiteId(string id) {
		// Sets the color digit to 1: "1010030500001" becomes "1010010500001".
		string whiteId = id.Substring(0, 5) + "1" + id.Substring(6);
		return whiteId;
	}

	/*
	 * 根据id获取非绑定装备Id
	 */
	public static string getUnBindId(string id) {
		if(id == null || id == ""){
			Debug.LogError("传入Id有问题");
			return "";
		}
		// Sets the bind digit at index 8 to 0: "1010030510001" becomes "1010030500001".
		string unBindId = id.Substring(0, 8) + "0" + id.Substring(9);
		return unBindId;
	}

	public static bool isProps(string id) {
		// Ids of 12 characters or fewer count as first type 0, so they are not props.
		int firstType = getFirstType(id);
		if(firstType <= 1){
			return false;
		}else{
			return true;
		}
	}

	/// <summary>
	/// This config lookup and the ones below return a fallback ("" here, and false, -1 or 0
	/// elsewhere) when PackConfig.getItemByID throws or the key is absent.
	/// </summary>
	public static string getSrcId(string id) {
		Dictionary<string, object> temp = null;
		try{
			temp = PackConfig.getItemByID(id.ToString());
		}catch(Exception e) {
			return "";
		}

		if(temp.ContainsKey("src_cid")){
			return JsonUtil.getString(temp, "src_cid");
		}
		return "";
	}
	
	public static bool isSamePart(int part1, int part2) {
		// Rings 1 and 2 (parts 4 and 5) count as the same part, so either ring slot matches either
		// ring.
		if (part1 == part2) return true;
		if ((part1 == PART_RING1 || part1 == PART_RING2) && (part2 == PART_RING1 || part2 == PART_RING2))
			return true;
		return false;
	}

	public static bool canPutInFactionWarehouse (string id)
	{
		Dictionary<string, object> temp = null;
		try{
			temp = PackConfig.getItemByID(id.ToString());
		}catch(Exception e) {
			return false;
		}
		if(temp.ContainsKey("can_lstore")){
			// Only a can_lstore value of 1 allows it.
			return JsonUtil.getInt(temp, "can_lstore") == 1;
		}
		return false;
	}

	public static int getEquipCareer (string id) {
		Dictionary<string, object> temp = null;
		try{
			temp = PackConfig.getItemByID(id.ToString());
		}catch(Exception e) {
			return -1;
		}
		// -1 means no career could be read.
		if(temp.ContainsKey("career")){
			return JsonUtil.getInt(temp, "career");
		}
		return -1;
	}
	public static Color32 getPropsColor(int color) {
		return Quas [color];
	}

	public static string getColorString(int color) {
		return QuasInt [color];
	}

	public static string getEquipItemName(EquipVO vo, string color = "") {
		if (vo == null) return "???";
		// Only packType 1 adds the gold strengthening suffix from ItemCommand.GetGoldStrongData.
		if (vo.packType == 1) {//已经镶嵌
			string gold = ItemCommand.GetGoldStrongData(vo);
			string quality = QuasInt[vo.color];
			string gName = "";
			if (gold != "") {
				// When a color is given, the suffix gets its own NGUI color tag: name "Sword",
				// gold "5" and color "ff0000" give the quality-colored name followed by
				// "[ff0000]+5[-]". Without a color, "Sword+5" is colored as a whole.
				if (color != "") {
					gName = FontConfig.makeColorStr(vo.name, quality) + "[" + color + "]+" + gold + "[-]";
				} else {
					gName = FontConfig.makeColorStr(vo.name + "+" + gold, quality);
				}
			} else {
				gName = FontConfig.makeColorStr(vo.name, quality);
			}
			return gName;
		} else {
			return vo == null ? "???" : FontConfig.makeColorStr(vo.name, QuasInt[vo.color].ToString());
		}
	}

	public static string getItemNameWithColor(ToolVO vo) {
		return vo == null ? "???" : FontConfig.makeColorStr(vo.name, QuasInt[vo.color].ToString());
	}

	public static string GetPartNameById(string id) {
		// Ids under 13 characters, or with a part number beyond partLabel, give an empty string.
		if (id.Length < 13) return "";
		int part = getEquipsPart (id);
		string name = part < partLabel.Length ? partLabel [part] : "";
		return name;
	}

	public static string getItemNameWithColorById(string id) {
		// When the bag lookup returns null, the name is "???".
		ToolVO vo = PackListUtil.getInstance().getVoInBag(id, false);
		return vo == null ? "???" : FontConfig.makeColorStr(vo.name, QuasInt[vo.color].ToString());
	}

	/// <summary>
	/// Scratch VO shared by makeMaterialString and makeMaterialString5; each call overwrites it.
	/// </summary>
	private static ToolVO textItemVO = null;

	public static bool isEnoughMaterial(string id, long cost) {
		// Compares the count from getDragInfoVO with cost; a count equal to cost is enough.
		PackInfoVO packInfoVO = PackListUtil.getInstance().getDragInfoVO(id, true);
		if (packInfoVO.counts < cost) {
			return false;
		}
		return true;
	}

	public static bool IsHasUnBindMaterial(string id) {
		// Counts only unbound copies (bind type UN_BIND).
		long counts = PackListUtil.getInstance().getVoByBindType (id, ToolUtil.UN_BIND, -1).counts;
		if (counts > 0)
			return true;
		return false;
	}

	//1：名称加数量，2：名称加拥有数量，3：加颜色等级，4：数量加需求数量
	public static string makeMaterialString(string id, long cost, UILabel label = null, int type = 1, bool checkNum = true) {
		// The cost color turns red (FF0000) when checkNum is on and isEnoughMaterial fails. Types
		// 1 and 3 need only the cost, types 2 and 4 also read the bag VO's counts, and any other
		// type returns the colored name alone. For example, type 4 with 3 owned and cost 5 gives
		// the name, then a red 3, then "/5".
		string str = "";
		string color = "FFFFFF";

		textItemVO = PackListUtil.getInstance().getVoInBag(id, false);
		
		if (checkNum == true && !isEnoughMaterial(id, cost)) {
			color = "FF0000";
		}

		str = getItemNameWithColor (textItemVO);
		// label.name is set to the item id because onClickItem rebuilds the item from the clicked
		// GameObject's name.
		if (label != null) {
			FontConfig.fixedColliderSize (textItemVO == null ? "???" : textItemVO.name, label);
			label.name = textItemVO == null ? "" : textItemVO.id.ToString ();
			UIEventListener listener = UIEventListener.Get (label.gameObject);
			listener.onClick = onClickItem;
		}
		switch (type) {
		case 1:
			str = str + " x ";
			str = str + FontConfig.makeColorStr(cost.ToString(), color);
			break;
		case 2:
			string g = str + " " + cost.ToString () + "/" + FontConfig.makeColorStr (textItemVO.counts.ToString (), color);
			str =  g;
			break;
		case 3:
			str = str + FontConfig.makeColorStr(" * " + cost.ToString (), QuasInt[textItemVO.color]);
			break;
		case 4:
			string h = str + " " + FontConfig.makeColorStr(textItemVO.counts.ToString(), color) + "/" + cost.ToString();
			str = h;
			break;
		}
		return str;
	}
	static void onClickItem (GameObject gameObject)
	{
		AssemblyCSharp.ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, MoreUtil.PackVo(gameObject.name));
	}
	//id号 名称 + 需求数量/拥有数量
	public static string makeMaterialString2(string id, int cost) {
		string str = "";
		string color = "FFFFFF";

		ToolVO vo = PackListUtil.getInstance().getVoInBag(id, false);//取得vo
		
		// Uses the bag VO's own counts, not getDragInfoVO. With cost 5 and 3 owned, it shows a red
		// 5 followed by "/3", all wrapped in white.
		if (vo.counts < cost) {
			color = "FF0000";
		}
		
		str = FontConfig.makeColorStr(vo.name, QuasInt[vo.color]);

		str += FontConfig.makeColorStr(" " + FontConfig.makeColorStr(cost.ToString(), color) + "/" + vo.counts, "ffffff");
		return str;
	}

	//花龙专用版
	public static string makeMaterialForHuaLong(string id, int cost) {
		string str = "";
		string color = "FFFFFF";
		
		ToolVO vo = PackListUtil.getInstance().getVoInBag(id, false);//取得vo
		int material = cost;
		if(material < cost){
			color = "FF0000";
		}
		
		str = FontConfig.makeColorStr(vo.name, QuasInt[vo.color]);
		
		str += FontConfig.makeColorStr(" " + FontConfig.makeColorStr(cost.ToString(), color) + "/" + material, "ffffff");
		return str;

	}

	public static bool isMaterialEnough (string id, int need) {
		PackInfoVO packInfoVO = PackListUtil.getInstance().getDragInfoVO(id, true);//取得vo
		if (packInfoVO.counts < need) {
			return false;
		}
		return true;
	}

	public static int needMaterialCounts(string id, int need) {
		// Returns the shortfall: need 10 with 4 held gives 6, and holding enough or more gives 0.
		PackInfoVO packInfoVO = PackListUtil.getInstance().getDragInfoVO(id, true);//取得vo
		if (packInfoVO.counts < need) {
			return need - (int)packInfoVO.counts;
		}
		return 0;
	}

	//获得物品
	public static string getItemNameWithColor(string id) {
		// Unlike the ToolVO overload, this has no null check, so the bag lookup must return a VO.
		string str = "";
		string color = "FFFFFF";
		
		ToolVO vo = PackListUtil.getInstance().getVoInBag(id, false);//取得vo
		
		str = FontConfig.makeColorStr(vo.name, QuasInt[vo.color]);
		return str;
	}

	public static string makeMaterialString3(string id, int num) {
		string str = "";
		ToolVO vo = PackListUtil.getInstance().getVoInBag(id, false);//取得vo
		
		// The whole text "name*num" takes the quality color; makeMaterialString4 does the same
		// with "name: num".
		str = FontConfig.makeColorStr(vo.name +"*"+ num.ToString(), QuasInt[vo.color]);
		return str;
	}

	public static string makeMaterialString4(string id, int num) {
		string str = "";
		ToolVO vo = PackListUtil.getInstance().getVoInBag(id, false);//取得vo
		
		str = FontConfig.makeColorStr(vo.name +": "+ num.ToString(), QuasInt[vo.color]);
		return str;
	}

	public static bool getCloseORweaponByID(string fashionID)
	{
		// Matches "10302" anywhere in the id, not only as a prefix.
		if (fashionID.IndexOf ("10302") != -1) {
			return true;
		}else
		{
		return false;
		}
	}
	
	
	public static bool isFashionOrNot(string id)
	{
		Dictionary<string, object> temp = null;
		try{
			temp = PackConfig.getItemByID(id.ToString());
		}catch(Exception e) {
			return false;
		}
		
		// Only the presence of the fashion key matters; its value is not read.
		if(temp.ContainsKey("fashion")){
			return true;
		}
		return false;
	}
	
	public static string makeMaterialString5(string id, int cost, UILabel label = null, int type = 1, bool checkNum = true) {
		string str = "";
		// Unlike makeMaterialString, the VO comes from MoreUtil.PackVo with its counts replaced by
		// the drag-info count. The default color is 1A251B, and type 2 colors the whole
		// "cost/owned" pair.
		string color = "1A251B";
		
		textItemVO = MoreUtil.PackVo(id);
		textItemVO.counts = PackListUtil.getInstance().getDragInfoVO(id, true).counts;//取得vo
		
		if (checkNum == true && !isEnoughMaterial(id, cost)) {
			color = "FF0000";
		}
		
		str = getItemNameWithColor (textItemVO);
		if (label != null) {
			FontConfig.fixedColliderSize (textItemVO == null ? "???" : textItemVO.name, label);
			label.name = textItemVO == null ? "" : textItemVO.id.ToString ();
			UIEventListener listener = UIEventListener.Get (label.gameObject);
			listener.onClick = onClickItem;
		}
		switch (type) {
		case 1:
			str = str + " x ";
			str = str + FontConfig.makeColorStr(cost.ToString(), color);
			break;
		case 2:
			string e = cost.ToString() + "/" + textItemVO.counts.ToString();
			
			str = str + " " + FontConfig.makeColorStr(e, color);
			break;
		case 3:
			str = str + FontConfig.makeColorStr(" * " + cost.ToString(), QuasInt[textItemVO.color]);
			break;
		case 4:
			string f = str;
			
			str = f + " " + FontConfig.makeColorStr(textItemVO.counts.ToString(), color) + "/" + cost.ToString();
			break;
		}
		return str;
	}




	/*
	 * 判断是不是同一个id
	 * ignoreBind 是否忽略绑定状态
	 */
	public static bool equalsId(string id1, string id2, bool ignoreBind = false) {
		if (ignoreBind) {
			// With ignoreBind, ids that differ only in the bind digit match, such as
			// "1010030510001" and "1010030500001".
			return getUnBindId(id1).Equals(getUnBindId(id2));
		}else {
			return id1.Equals(id2);
		}
	}
	public static double getItemPrice(string id) {
		Dictionary<string, object> temp = null;
		try{
			temp = PackConfig.getItemByID(id.ToString());
		}catch(Exception e) {
			return 0;
		}
		if(temp.ContainsKey("price")){
			return JsonUtil.getDouble(temp, "price");
		}
		return 0;
	}
	public static void getItemNameDes(string itemId, out string itemName, out string itemDesc) {
		// There is no try/catch here, so lookup exceptions reach the caller; a null entry or a
		// missing key yields the literal text "null".
		Dictionary<string, object> temp = PackConfig.getItemByID(itemId.ToString());
		itemName = temp != null && temp.ContainsKey("name") ? JsonUtil.getString(temp, "name") : "null";
		itemDesc = temp != null && temp.ContainsKey("des") ? JsonUtil.getString(temp, "des") : "null";
	}
	public static int GetUseLvl(string id){
		return MoreUtil.PackVo(id).use_lvl;
	}


}

public class TweenUitl
{
	/// <summary>
	/// Keys follow iTween's argument names (scale, delay, time, easetype).
	/// </summary>
	public static Hashtable GetScaleArgs(Vector3 scale, float delay, float time, iTween.EaseType easeType = iTween.EaseType.linear)
	{
		Hashtable param = new Hashtable();
		param.Add("scale", scale);
		param.Add("delay", delay);
		param.Add("time", time);
		param.Add("easetype", easeType);
		return param;
	}

	/// <summary>
	/// onupdate is the name of the method iTween calls with each interpolated value between from
	/// and to.
	/// </summary>
	public static Hashtable GetValueArgs(float from, float to, float delay, float time,  string onupdate)
	{
		Hashtable param = new Hashtable();
		param.Add("from", from);
		param.Add("to", to);
		param.Add("delay", delay);
		param.Add("time", time);
		param.Add("onupdate", onupdate);
		return param;
	}
}
public class UILabelUtil
{
	/// <summary>
	/// Parsed style for one labelTemple config row, with colors read as NGUI hex strings.
	/// </summary>
	class LabelTemple {
		/**文字颜色**/
		public Color color;
		/**是否有外边**/
		public bool isOut = false;
		/**外边大小**/
		public float outSize;
		/**外边颜色**/
		public Color outColor;
		/**渐变顶部颜色**/
		public Color gradientTop;
		/**渐变底部颜色**/
		public Color gradientButtom;
		/**是否有渐变效果**/
		public bool isGradient = false;
		/**外边或者影子**/
		public int outType;

		public LabelTemple(string color, int outType, float outSize, string outColor, string gradientTop = "", string gradientButtom = "") {
			this.color = NGUIText.ParseColor(color, 0);
			this.outType = outType;
			// An outline applies only with a positive size and a color; a gradient applies only
			// when both ends are given.
			if (outSize > 0 && !string.IsNullOrEmpty(outColor)) {
				isOut = true;
				this.outSize = outSize;
				this.outColor = NGUIText.ParseColor(outColor, 0);
			}

			if (!string.IsNullOrEmpty(gradientTop) && !string.IsNullOrEmpty(gradientButtom)) {
				isGradient = true;
				this.gradientTop = NGUIText.ParseColor(gradientTop, 0);
				this.gradientButtom = NGUIText.ParseColor(gradientButtom, 0);
			}
		}
	}

	private static Dictionary<int, LabelTemple> templetDic;
	public static void setLabel(ref UILabel label, int type, int fontSize = 20) {
		// Values above 1000 pack the font size into the last three digits and override fontSize:
		// 3024 becomes type 3 with size 24.
		if (type > 1000) {
			fontSize = type % 1000;
			type = type / 1000;
		}
		label.transform.localScale = Vector3.one;
		label.bitmapFont = MyUISettings.HeitiFont;
		label.keepCrispWhenShrunk = UILabel.Crispness.Never;
		// type must exist in the config; otherwise the Dictionary indexer in getTemple throws
		// KeyNotFoundException.
		LabelTemple temple = getTemple(type);
		label.color = temple.color;
		label.fontSize = fontSize;
		if (temple.isOut) {
			// out_type is cast straight to UILabel.Effect, so config values must be that enum's
			// numbers.
			label.effectStyle = (UILabel.Effect)temple.outType;
			label.effectColor = temple.outColor;
			label.effectDistance = new Vector2(temple.outSize, temple.outSize);
		}
		else
			label.effectStyle = UILabel.Effect.None;
		if (temple.isGradient) {
			label.applyGradient = true;
			label.gradientTop = temple.gradientTop;
			label.gradientBottom = temple.gradientButtom;
		} else {
			label.applyGradient = false;
		}
	}

	private static void initTemplet() {
		int id;
		string color;
		int outType;
		float outSize;
		string outColor;
		string gradientTop;
		string gradientButtom;

		List<object> list = ConfigManager.getInstance().getMiniJson("labelTemple") as List<object>;
		// A missing config leaves templetDic empty, and because getTemple initializes only once,
		// it stays empty.
		if (list == null)
			return;
		object temp;
		for (int i = 0; i < list.Count; i++) {
			temp = list [i];

			id = JsonUtil.getInt(temp, "id");
			color = JsonUtil.getString(temp, "color");
			outSize = JsonUtil.getFloat(temp, "out_size");
			outType = JsonUtil.getInt(temp, "out_type");
			outColor = JsonUtil.getString(temp, "out_color");
			gradientTop = JsonUtil.getString(temp, "gradient_top");
			gradientButtom = JsonUtil.getString(temp, "gradient_buttom");

			// A repeated id replaces the earlier row.
			templetDic[id] = new LabelTemple(color, outType, outSize, outColor, gradientTop, gradientButtom);
		}
	}

	private static LabelTemple getTemple(int type) {
		if (templetDic == null) {
			// Created before initTemplet runs, because initTemplet writes into it.
			templetDic = new Dictionary<int, LabelTemple>();
			initTemplet();
		}
		return templetDic[type];
	}
}

public class UIUtil {
	public static UIAtlas GetAtlas(string spriteName) {
		// Atlases are checked in order, and the first that holds the sprite wins; if none does,
		// the first atlas is returned anyway.
		if (MyUISettings.atlas.GetSprite(spriteName) != null)
			return MyUISettings.atlas;
		else if (MyUISettings.atlas2.GetSprite(spriteName) != null)
			return MyUISettings.atlas2;
		else if (MyUISettings.atlas3.GetSprite(spriteName) != null)
			return MyUISettings.atlas3;
		else if (MyUISettings.atlas4.GetSprite(spriteName) != null)
			return MyUISettings.atlas4;
		return MyUISettings.atlas;
	}
}
