/*
 * Builds one chat-message row in NGUI: the sender's head, sex icon, name, VIP label and a speech
 * bubble, or a single centred line when shown as a tip. Raw text is first tried as a JSON list of
 * link segments, which are turned into NGUI url and colour markup. Plain text instead has its
 * expression codes replaced by a space marker, and a hidden scratch label measures where line
 * breaks and expression icons fall. The results go into the shared exID and exPos lists, and
 * rowNum carries on across calls. Sprites are then placed over the finished label, and the scratch
 * label is destroyed at the end of initChatContentView.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;
using AssemblyCSharp;

public partial class ChatContentView : MonoBehaviour {

	/// <summary>
	/// Scratch label used only to measure rendered text width; created and destroyed inside
	/// initChatContentView, and the other methods that touch it need it to exist.
	/// </summary>
	private UILabel label;
	private msg.ChatContent ChatContent = null;
	/// <summary>
	/// Grows by the name label and bubble heights so the caller can learn the row's total height;
	/// it starts at 10.
	/// </summary>
	public float contentY = 10f;
	private ChatManager CM = ChatManager.GetInstance();


	/// <summary>
	/// Line width in pixels after which text wraps; addWrapSymbol wraps the cumulative single-line
	/// width at multiples of it.
	/// </summary>
	private float labelWrapX = 300;
	//表情修正坐标
	private float exDeviationX = 16f;
	/// <summary>
	/// Subtracted from the computed expression y, so with -4 the icon sits 4 units higher.
	/// </summary>
	private float exDeviationY = -4f;
	//编辑器字与图片比例
	private float Proportion = 12f;
	/// <summary>
	/// Three spaces and a caret put in place of each expression code so the text leaves room for
	/// the icon; addWrapSymbol finds it as a space with a caret three characters later.
	/// </summary>
	private string Space = "   ^";
	//单行的宽度（图片）
	private float rowW = 0f;
	//一句用几行
	private int warpStrLen = 0;
	private int stringRowNum = 0;
	//表情的坐标
	private  List<Vector2> exPos = new List<Vector2>();
	//表情id的集合
	private  List<string> exID = new List<string>();
	//一行的聊天物件集合
	private  List<GameObject> oneRow = new List<GameObject>();
	private float objX = -48f;
	private int objPos = -48;
	/// <summary>
	/// Current row count, starting at 1 and shared by the wrap, sort and layout methods, so it
	/// keeps counting across calls on one instance.
	/// </summary>
	private int rowNum = 1;
	private bool isWarp = false;
	/// <summary>
	/// Objects made by createChatContent, kept in step with objRowNum so that entry i records the
	/// row of obj[i].
	/// </summary>
	private List<GameObject> obj = new List<GameObject>();
	private List<int> objRowNum = new List<int>();

	/// <summary>
	/// Indexed by an item's colour value minus one, so colour 3 gives "[ff00f5]".
	/// </summary>
	private string[] indexcolorlist = new string[]{"[ffffff]","[00a5ff]","[ff00f5]","[ff7800]","[ff1400]"};//1白2蓝3紫4橙5红
	/// <summary>
	/// 初始化聊天内容视图 （表情需要修正） 后做分割处理（每行分割）
	/// </summary>
	/// <param name="ID"></param>
	/// <param name="occ">职业</param>
	/// <param name="playerName"></param>
	/// <param name="chatContent">原数据</param>
	public void initChatContentView(double ID ,int occ, string playerName, string chatContent,int vipLevel,bool istips = false, msg.ChatContent _ChatContent = null){
		//分割json数据的行
		ChatContent = _ChatContent;
		// The occupation number, as text, doubles as the head portrait sprite name.
		string SH = occ.ToString();
		string PN = playerName;
		string CC = chatContent;
		int vh = vipLevel;
		int ocid = occ;

		// Hidden measuring label at (999,999); addWrapSymbol appends text to it to read widths.
		label = UICreate.createLabel(gameObject,"",999,999,100,30,22);
		label.spacingX = 1;
		label.spacingY = 4;
		label.text = "";

		// Input that is not a JSON list comes back unchanged, so equality means plain text that
		// still needs expression and wrap handling.
		string jsoncont = DivisionJson(CC);
		if (CC == jsoncont){
			if (_ChatContent!=null){
				// Guild red-packet messages (subType 5) replace the text with a description for
				// their kind, so no expressions are parsed for them.
				if (_ChatContent.subType == 5)
					CC =  GuildRedPacketManager.GetInstance().ChatDes(_ChatContent.kind);
				else{
					CC=  DivisionEx(CC);
					label.text="";
					// DivisionEx must run first: it fills exID and inserts the markers that
					// addWrapSymbol turns into positions in exPos.
					CC = addWrapSymbol(CC);
				}
			}else{
				CC=  DivisionEx(CC);
				label.text="";
				CC = addWrapSymbol(CC);
			}
		}
		else
			CC = jsoncont;

		UILabel contentLabel;
		// Tips show the original chatContent string, not the processed CC, with no head or name.
		if (istips){
			contentLabel = UICreate.createLabel(gameObject,chatContent,0,-6,100,30,20);
			contentLabel.fontSize = 22;
			contentLabel.spacingX = 1;
			contentLabel.spacingY = 4;
			contentLabel.pivot = UIWidget.Pivot.Center;
			contentLabel.gameObject.name = "ChatContent";
			contentLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
			contentLabel.transform.localPosition = new Vector3(-260,2);
			contentLabel.width = 542;
			// 创建聊天背景
			UISprite ccBG = UICreate.createUISprite(gameObject,"jianbian",26f,-2,null, CM.uiAtlas);
			ccBG.pivot = UIWidget.Pivot.TopRight;
			ccBG.SetAnchor(contentLabel.gameObject,-10,-5,18,6);
			ccBG.transform.localPosition = new Vector3(26,-2);
			ccBG.gameObject.name = "CCBG";
			contentY += ccBG.height;
		}
else{
			// Messages from the local player are laid out mirrored to the right; other senders use
			// the left-side branch below.
			if (ID==PlayerData.getInstance().data.roleId){
				
				UISprite head = UICreate.createUISprite(gameObject,SH,0,0, onAllClick,CM.uiAtlas);
				head.depth = 5;
				head.gameObject.name = "HeadPortrait";
				
				// occ / 100 picks the icon: 1xx gives the boy icon, 2xx the girl icon, and any
				// other value keeps the boy default.
				string sn = "hy_iconboy";
				if (ocid/100 == 1){
					sn = "hy_iconboy";
				}else if (ocid/100 == 2){
					sn = "hy_icongirl";
				}
				UISprite sex = UICreate.createUISprite(gameObject,sn,0f,0f,null, CM.uiAtlas);
				sex.pivot = UIWidget.Pivot.TopLeft;
				sex.transform.localPosition = new Vector3(-63,38,0);
				
				// 创建玩家名字
				UILabel playerNames = UICreate.createLabelType(sex.gameObject,PN,124020,26,25,1,1,20);
				playerNames.pivot = UIWidget.Pivot.TopRight;
				playerNames.transform.localPosition = new Vector3(-2,-4);
				playerNames.gameObject.name = "PlayerName";
				contentY += playerNames.height;

				// 创建VIP
				UILabel vip = UICreate.createLabelType(playerNames.gameObject,"VIP"+vh,130020,26,25,1,1,20);
				vip.pivot = UIWidget.Pivot.TopRight;
				vip.transform.localPosition = new Vector3(-playerNames.width-10,0);
				vip.gameObject.name = "PlayerVip";

				contentLabel = UICreate.createLabelType(gameObject,CC,125,0,-6,1,1,20);
				contentLabel.fontSize = 22;
				contentLabel.spacingX = 1;
				contentLabel.spacingY = 4;
				contentLabel.pivot = UIWidget.Pivot.TopLeft;
				contentLabel.gameObject.name = "ChatContent";
				contentLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
				// Shifting left by the label's own width makes the top-left-pivoted text end at x
				// = -48, right-aligned against the head.
				contentLabel.transform.localPosition = new Vector3(-48-contentLabel.width,2);
				//添加boxcollider
				BoxCollider bc = contentLabel.gameObject.AddComponent<BoxCollider>();
				bc.size = new Vector3(contentLabel.width,contentLabel.height);
				// With a top-left pivot the label extends right and down, so the collider centre
				// is at (width/2, -height/2) to cover it.
				bc.center = new Vector3(contentLabel.width/2f,contentLabel.height / -2f);
				if (_ChatContent!=null){
					if (_ChatContent.subType == 5){
						contentLabel.gameObject.AddComponent<UIEventListener>().onClick = OnClickRed;
					}else{
						contentLabel.gameObject.AddComponent<chatLinkEvent>().parent = contentLabel.gameObject;
					}
				}else{
					contentLabel.gameObject.AddComponent<chatLinkEvent>().parent = contentLabel.gameObject;
				}
				// 创建聊天背景
				UISprite ccBG = UICreate.createUISprite(gameObject,"hy_chatbg1",26f,-2,null, CM.uiAtlas);
				ccBG.pivot = UIWidget.Pivot.TopRight;
				ccBG.SetAnchor(contentLabel.gameObject,-10,-10,22,10);
				ccBG.transform.localPosition = new Vector3(26,-2);
				ccBG.gameObject.name = "CCBG";
				contentY += ccBG.height;

				
				if (_ChatContent!=null){
					if (_ChatContent.subType == 5){
						ccBG.spriteName = "ltqipao4";
					}
				}

				//生成表情图片
				for(int i=0;i<exID.Count;i++){
					// exID[i] is paired by index with exPos[i], the offset recorded for the same
					// marker inside the label.
					GameObject sprite = addExpression(gameObject,exID[i]);
					Vector3 labels = contentLabel.transform.localPosition;
					sprite.transform.localPosition = new Vector3(labels.x+(exPos[i].x)-exDeviationX,labels.y-(exPos[i].y)-exDeviationY);

				}
			}else{
				UISprite head = UICreate.createUISprite(gameObject,SH,0,0,onAllClick, CM.uiAtlas);
				head.depth = 5;
				head.gameObject.name = "HeadPortrait";
				
				string sn = "hy_iconboy";
				if (ocid/100 == 1){
					sn = "hy_iconboy";
				}else if (ocid/100 == 2){
					sn = "hy_icongirl";
				}
				UISprite sex = UICreate.createUISprite(gameObject,sn,0f,0f,onAllClick, CM.uiAtlas);
				sex.pivot = UIWidget.Pivot.TopRight;
				sex.transform.localPosition = new Vector3(63,38,0);
				
				// 创建VIP
				UILabel vip = UICreate.createLabelType(sex.gameObject,"VIP"+vh,130020,26,25,1,1,20);
				vip.pivot = UIWidget.Pivot.TopLeft;
				vip.transform.localPosition = new Vector3(2,-4);
				vip.gameObject.name = "PlayerVip";
				
				// 创建玩家名字
				UILabel playerNames = UICreate.createLabelType(vip.gameObject,PN,130020,26,25,1,1,20);
				playerNames.pivot = UIWidget.Pivot.TopLeft;
				playerNames.transform.localPosition = new Vector3(vip.width+10,0);
				playerNames.gameObject.name = "PlayerName";
				contentY += playerNames.height;
				
				contentLabel = UICreate.createLabelType(gameObject,CC,124,40,-6,1,1,20);
				contentLabel.fontSize = 22;
				contentLabel.spacingX = 1;
				contentLabel.spacingY = 4;
				contentLabel.pivot = UIWidget.Pivot.TopLeft;
				contentLabel.transform.localPosition = new Vector3(50,2);
				contentLabel.gameObject.name = "ChatContent";
				contentLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
				//添加boxcollider
				BoxCollider bc = contentLabel.gameObject.AddComponent<BoxCollider>();
				bc.size = new Vector3(contentLabel.width,contentLabel.height);
				bc.center = new Vector3(contentLabel.width/2f,contentLabel.height / -2f);
				if (_ChatContent!=null){
					if (_ChatContent.subType == 5){
						contentLabel.gameObject.AddComponent<UIEventListener>().onClick = OnClickRed;
					}else{
						contentLabel.gameObject.AddComponent<chatLinkEvent>().parent = contentLabel.gameObject;
					}
				}else{
					contentLabel.gameObject.AddComponent<chatLinkEvent>().parent = contentLabel.gameObject;
				}
				//创建聊天背景
				UISprite ccBG = UICreate.createUISprite(gameObject,"hy_chatbg2",26f,-2,null, CM.uiAtlas);
				ccBG.pivot = UIWidget.Pivot.TopLeft;
				ccBG.SetAnchor(contentLabel.gameObject,-22,-10,10,10);
				ccBG.transform.localPosition = new Vector3(26,-2);
				ccBG.gameObject.name = "CCBG";
				contentY += ccBG.height;
				//改变聊天背景

				if (_ChatContent!=null){
					if (_ChatContent.subType == 5){
						ccBG.spriteName = "ltqipao5";
					}
				}
				//生成表情图片
				for(int i=0;i<exID.Count;i++){
					GameObject sprite = addExpression(gameObject,exID[i]);
					Vector3 labels = contentLabel.transform.localPosition;
					sprite.transform.localPosition = new Vector3(labels.x+(exPos[i].x)-exDeviationX,labels.y-(exPos[i].y)-exDeviationY);
					
				}
			}


		}



		// The scratch label is only needed while measuring, so it is removed once the layout is
		// built.
		Destroy(label.gameObject);
	}
	public void onAllClick(GameObject go){
		// No menu opens for system messages without ChatContent or for the player's own messages.
		if (ChatContent == null || ChatContent.sourObjId == PlayerData.getInstance().data.roleId){
			return;
		}else{
			MenuListVO vo = new MenuListVO();
			vo.roleID = (long)ChatContent.sourObjId;
			vo.roleName = ChatContent.sourName;
			vo.roleLevel =ChatContent.sourLevel;
			if (FriendsManager.GetInstance().IsMyFriendbyid(ChatContent.sourObjId)){
				MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_FRIEND, vo);
			}else{
				// Non-friends get the plain enemy menu below the configured VIP level, otherwise
				// the vip3 variant.
				if(PlayerData.getInstance().data.vipType < CommonConfig.getPrivatevipTalknum())MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_ENEMY, vo);
				else MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_ENEMY_vip3,vo);
			}
		}
	}
	
	void OnClickRed(GameObject go)
	{
		// The red-packet window opens only for players in a faction; the chat UI is closed before
		// sending the menuOpen notification.
		if(FactionManager.GetInstance().Isinfaction())
		{
			ChatManager.GetInstance().CloseChatUI();
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("GuildRedPacketWindow",0,0,null,null));
		}
	}
	#region//表情分析与分割
	string DivisionEx(string Ccontent){
		// Splitting on '#' removes every '#'; a segment of four or more characters starting with
		// "b" is an expression code. Example: "hi#b001yo" gives "hi   ^yo" and adds "#b001" to
		// exID. Empty segments are skipped.
		string[] ccsplit = Ccontent.Split('#');

		string con = "";
		for(int i = 0;i<ccsplit.Length;i++){

			string c = ccsplit[i];
			if (c == "")
				continue;
			if (c.Length>=4 && c[0].ToString()=="b"){
				exID.Add("#"+c.Substring(0,4));
				c = c.Remove(0,4);
				c = Space+c;
			}
			con += c;
		}
		return con;
	}
	#endregion
	#region//聊天json解析Ccontent 和播报Ccontent 区分
	/// <summary>
	/// 解析String为json(*[成为枚举]*)
	/// </summary>
	/// <param name="Ccontent">content.</param>
	string DivisionJson(string Ccontent){
		string con = "";
		// Anything that does not deserialize to a JSON list (an object, plain text, null) is
		// returned as the original string.
		List<object> data = Json.Deserialize(Ccontent) as List<object>;
		if (data !=null){
			foreach (object obj in data) {
				con+= ToDivisionJson(obj);
			}
		}else{
			con = Ccontent;
		}
		return con;
	}
	/// <summary>
	/// json预处理string
	/// </summary>
	/// <returns>The division json.</returns>
	/// <param name="jsondata">Jsondata.</param>
	string ToDivisionJson(object jsondata){
		string con = "";
		string text = JsonUtil.getString(jsondata,"text");
		string lanktext =JsonUtil.getString(jsondata,"lanktext");
		Dictionary<string,object> lankmes =JsonUtil.getMiniObject(jsondata,"lankmes") as Dictionary<string,object>;
		string lanktype = JsonUtil.getString(jsondata,"lanktype");

		// With no link type, the segment is kept only when lankmes is absent or empty, with
		// lanktext filling {0} of the text.
		if (lanktype == null ||lanktype == ""){
			if (lankmes==null ||lankmes.Count==0){
				con = string.Format(text,lanktext);
			}
		}else{
			switch(lanktype){
			case "1":
				// Type 1 wraps lanktext as an underlined NGUI url carrying the type and lankmes'
				// objId, then puts it into {0}.
				con = string.Format("[url={0},{1}][u]{2}[-][/u][/url]",lanktype, lankmes["objId"],lanktext);
				con = string.Format(text,con);
				break;
			case "5":
				ToolVO vo = MoreUtil.getVoById(JsonUtil.getString(jsondata,"itemid"));
				con = string.Format("[url={0},{1}][u]{2}[/u][/url]",lanktype,JsonUtil.getString(jsondata,"lankmes"),vo.name);
				// Type 5 fills {0} with the item's colour tag and {1} with the item link; colour 0
				// or less falls back to the first (white) entry. Other link types give an empty
				// string.
				con = string.Format(text,indexcolorlist[vo.color > 0 ? vo.color - 1 : 0],con);
				break;
			}
			
		}
		return con;
	}
	#endregion
	#region//走的ChatContentSort
	public void chatContentSort(GameObject chatobj){
		UILabel tagobj = chatobj.GetComponent<UILabel>();
		if (tagobj){
			// objX starts at -48 and decreases by each object's width; passing -labelWrapX sets
			// isWarp, counts a new row and leaves that object out of oneRow.
			objX -= tagobj.width;
			if (objX < -labelWrapX){
				isWarp = true;
				rowNum++;
			}else
				oneRow.Add(tagobj.gameObject);
		}
		UISprite ccBG = chatobj.GetComponent<UISprite>();
		if (ccBG){
			// Sprites count at 0.6 of their width, matching the 0.6 scale set in addExpression.
			objX -= ccBG.width * 0.6f;
			if (objX < -labelWrapX){
				isWarp = true;
				rowNum++;
			}else
				oneRow.Add(ccBG.gameObject);
		}
	}
	/// <summary>
	/// Places a row left to right from startPos, advancing by each label's width or 0.6 of each
	/// sprite's width; sprites are raised by the negated exDeviationY.
	/// </summary>
	public void setChatContentPos(List<GameObject> oneRow , Vector3 startPos){
		Vector3 curPos = startPos;
		for (int i = 0;i < oneRow.Count;i++){
			UISprite sp = oneRow[i].GetComponent<UISprite>();
			if (sp){
				sp.transform.localPosition = new Vector3(curPos.x,curPos.y-exDeviationY);
				curPos = new Vector3(curPos.x + sp.width * 0.6f,curPos.y);
			}
			
			UILabel la = oneRow[i].GetComponent<UILabel>();
			if (la){
				la.transform.localPosition = new Vector3(curPos.x,curPos.y);
				curPos = new Vector3(curPos.x + la.width,curPos.y);
			}
		}
	}
	#endregion
	#region//弃用createChatContent
	/// <summary>
	/// 生成聊天Content(不带表情)，表情单独生成
	/// </summary>
	/// <param name="Ccontent">Ccontent.</param>
	public void createChatContent(string Ccontent){
		// Walks the string leftward from -48 like chatContentSort, splitting it into separate
		// labels and expression sprites tagged with row numbers.
		float nextX = -48f;

		//查询标志
		for(int i=0;i<Ccontent.Length;i++){
			string tagChar = Ccontent[i].ToString();
			// "#b" needs at least four more characters; the code is taken as five characters, and
			// the i + 4 step below plus the loop increment moves past all of them.
			if ((tagChar == "#" ) && Ccontent.Length > (i+4) && Ccontent[i+1].ToString() == "b"){
				string exID = Ccontent.Substring(i,5);

				//保存上一个文字记录
				if (label.text != ""){
					nextX -= label.width;

					// Pending text is flushed before the icon; if it crossed the wrap width, a new
					// row starts from -48.
					if ((nextX) < -labelWrapX){
						rowNum ++;
						nextX= -48;
					}

					obj.Add(createChatLabel(label.text).gameObject);
					objRowNum.Add(rowNum);
				}
				GameObject sprite = addExpression(gameObject,exID);
				//加间隔 -37 正加
				nextX -= 37;
				// Each expression is counted as 37 units wide.
				if (nextX < -labelWrapX){
					rowNum ++;
					nextX = -48;
				}
				
				obj.Add(sprite);
				objRowNum.Add(rowNum);
				label.text = "";
				//添加"表情上去后"
				i = i+4;
			}
			else{
				// Width is read before and after adding the character so only its own width is
				// subtracted.
				float lastLabelWidth = label.width;
				label.text += tagChar;
				nextX -= label.width - lastLabelWidth;
				
				
				
				if (nextX < -labelWrapX){
					nextX = -48;
					rowNum ++;
					
					obj.Add(createChatLabel(label.text).gameObject);
					objRowNum.Add(rowNum);
					
					label.text = "";
				}
			}
				
		}
		// Any text left after the scan becomes a final label on a new row.
		if (label.text != ""){
			rowNum++;
			obj.Add(createChatLabel(label.text).gameObject);
			objRowNum.Add(rowNum);
			
			label.text = "";
		}
	}
	#endregion
	#region//生成文字和表情
	/// <summary>
	/// 生成一个聊天文字
	/// </summary>
	/// <returns>The chat label.</returns>
	/// <param name="Ccontent">Ccontent.</param>
	public UILabel createChatLabel(string Ccontent){
		// Same style as the content labels; ResizeFreely lets the width follow the text.
		UILabel label = UICreate.createLabel(gameObject,Ccontent,0,-6,100,30,20);
		label.fontSize = 22;
		label.spacingX = 1;
		label.spacingY = 4;
		label.pivot = UIWidget.Pivot.TopLeft;
		label.gameObject.name = "ChatContent";
		label.overflowMethod = UILabel.Overflow.ResizeFreely;
		return label;
	}
	/// <summary>
	/// 表情添加换行算法
	/// </summary>
	/// <returns>The wrap symbol.</returns>
	/// <param name="ccon">Ccon.</param>
	public string addWrapSymbol(string ccon){
		// Appends characters one by one to both the scratch label and the result, inserting "\n"
		// whenever the label's single-line width passes labelWrapX * rowNum. Example: a width of
		// 305 on row 1 wraps, and row 2 then wraps past 600.
		string retcon = "";
		for(int ch = 0;ch<ccon.Length;ch++){
			label.text += ccon[ch];
			retcon += ccon[ch];

			if (ccon[ch].ToString()==" "){
				// A marker: the first space is added a second time, the next two spaces are added,
				// and ch += 3 with the loop increment skips the caret, leaving four spaces.
				if (ccon.Length>(ch+3) && ccon[ch+3].ToString()=="^"){
					int spaceStr = 4;
					for(int i=0;i<4;i++){
						if (ccon[ch+i].ToString()==" "){
							label.text += ccon[ch+i];
							retcon += ccon[ch+i];
							if(label.width>(labelWrapX * rowNum)){
								retcon+="\n";
								rowNum++;
								for(int s = 0;s<spaceStr;s++){
									ccon.Insert(ch+i," ");
								}
							}
							spaceStr--;
						}
						if (i == 0){
							// x is the width within the current row (total width minus 300 per
							// earlier row, since rowW is 0) and y is one line height times rowNum.
							// Example: total width 420 on row 2 gives x = 120.
							Vector2 vvv = new Vector2(label.width - (labelWrapX * (rowNum - 1) - rowW* (rowNum-1)),label.height * rowNum);
							exPos.Add(vvv);
						}
					}
					ch+=3;
				}
			}
			
			// Checked after every character, so a wrap can fall in the middle of a word.
			if (label.width>(labelWrapX * rowNum)){
				retcon+="\n";
				rowNum++;
				
			}
			
		}
		retcon.Replace("^"," ");

		return retcon;

	}
	#endregion
	#region//升级表情分割 x带前置换行算法（升级版）
	/// <summary>
	/// 分割表情字符串[√]
	/// </summary>
	/// <param name="ccon">原始字符串(带转换表情)</param>
	/// <returns>The expression.</returns>
	public string divisionExpression(string ccon){
		//表情用#分割
		string[] exStr = ccon.Split('#');
		// Clears the scratch label, then for input containing at least one '#' records positions
		// into exID and exPos segment by segment.
		label.text = ""; //载体
		string retcon = "";
		int spaceStr = 0;//记录字符串的位置;
		if (exStr.Length > 1){
			for(int j=0;j<exStr.Length;j++){
				string curStr = exStr[j];//第i个字符串
				//查询原本字符串中是否带有"\n" 并返回位置long
				if (checkStringWrap(curStr) > 0){
					// Segments with a newline after their first character are split at it; the
					// text after the newline is added on the new line by strRestructuring.
					checkStringEx(curStr,true);
					if (warpStrLen != 0){
						strRestructuring(j,exStr);
						warpStrLen = 0;
					}
				}else{
					checkStringEx(curStr);
				}
			}
		}
		return retcon;
	}
	/// <summary>
	/// string查询 \n
	/// </summary>
	/// <param name="str">Str.</param>
	public int checkStringWrap(string str){
		// Returns the index of the first "\n", or 0 when there is none, so a newline at index 0
		// counts as no newline.
		int retString = 0;
		if (str.Contains("\n")){
			retString+=str.IndexOf("\n");
		}
		return retString;
	}
	/// <summary>
	/// 增加文字
	/// </summary>
	public void checkStringEx(string content,bool wrap = false){
		string checkStr = content;
		if (wrap){
			divisionExWarp(checkStr);
		}
		else{
			// Same expression-code test as DivisionEx; the position recorded is the label's size
			// after this segment.
			if (checkStr.Length>=4 && checkStr[0].ToString()=="b"){
				exID.Add("#"+checkStr.Substring(0,4));
				checkStr = checkStr.Remove(0,4);
				checkStr = Space+checkStr;
			}
			label.text += checkStr;
			Vector2 vt = new Vector2(label.width,label.height);
			exPos.Add(vt);
		}
	}
	/// <summary>
	/// 增加带换行的文字: 换行前的接在当前行, 记下换行后的长度
	/// </summary>
	public void divisionExWarp(string content){
		// The part before the newline goes through checkStringEx, and warpStrLen keeps the length
		// after it. Example: "ab\ncd" gives wrap 2 and warpStrLen 5 - 2 - 1 = 2.
		int wrap = checkStringWrap(content);
		checkStringEx(content.Substring(0,wrap));
		label.text += "\n";
		warpStrLen = content.Length - wrap - 1;
	}
	/// <summary>
	/// 换行后的文字另起一行
	/// </summary>
	public void strRestructuring(int index,string[] exStr){
		// Takes the last warpStrLen characters, the text after the newline, and records the label
		// size again.
		label.text += exStr[index].Substring(exStr[index].Length - warpStrLen);
		exPos.Add(new Vector2(label.width,label.height));
	}
	/// <summary>
	/// 增加表情
	/// </summary>
	public GameObject addExpression(GameObject parent,string ExID){
		// Uses a fixed sprite name from the expression atlas; ChatExpressionPicture is given the
		// real ID. The bottom-left pivot matches the row-bottom y computed in addWrapSymbol.
		UISprite sprite = UICreate.createUISprite(parent,"bq01001",0,0,null,CM.ExpressionAtlas);
		sprite.pivot = UIWidget.Pivot.BottomLeft;
		sprite.depth = 1;
		sprite.gameObject.AddComponent<ChatExpressionPicture>().InitExPic(ExID);
		// The 0.6 scale is why the layout methods count sprite widths at 0.6.
		sprite.transform.localScale = new Vector3(0.6f,0.6f);
		return sprite.gameObject;
	}
	#endregion
}
