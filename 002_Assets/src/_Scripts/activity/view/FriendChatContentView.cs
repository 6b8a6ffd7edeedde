/*
 * Builds one private-chat message bubble with NGUI widgets. initChatContentView first renders the
 * message through DivisionJson. Plain text then goes through DivisionEx, which swaps #b expression
 * codes for a space-and-caret placeholder, and addWrapSymbol, which inserts line breaks by
 * measuring a hidden work label and records where each expression falls. Portrait, occupation
 * icon, name, content label, background and expression sprites are then laid out, mirrored by
 * whether the sender is the local player. The work label, rowNum, exID and exPos are filled in
 * that order and never cleared here, so a second call on the same component continues from earlier
 * values.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class FriendChatContentView : MonoBehaviour
{
	ChatManager CM = ChatManager.GetInstance ();
	public float contentY = 10;

	/// <summary>
	/// Hidden work label used only to measure text widths; initChatContentView creates it before
	/// any measuring helper runs and destroys it at the end.
	/// </summary>
	private UILabel label;
	/// <summary>
	/// Number of characters after the first newline in a segment, set by divisionExWarp, then
	/// consumed and reset to 0 by divisionExpression.
	/// </summary>
	private int warpStrLen;

	public void initChatContentView (msg.PrivateChatContent data)
	{
		string Headportrait = data.occ.ToString ();
		string PlayerName = data.name;

		string ChatContent = data.content;

		int occ = data.occ;

		label = UICreate.createLabel (this.gameObject, "", 999, 999, 100, 30, 22);
		label.spacingX = 1;
		label.spacingY = 4;
		label.text = "";

		// A JSON array comes back as rendered link text that differs from the input, so the
		// placeholder and wrapping passes run only when the text comes back unchanged, as for
		// anything that is not a JSON array.
		string ChatContentJson = DivisionJson (ChatContent);
		if (ChatContent == ChatContentJson) {
			ChatContent = DivisionEx (ChatContent);
			label.text = "";
			//******************************文字拆分
			ChatContent = addWrapSymbol (ChatContent);
		} else {
			ChatContent = ChatContentJson;
		}
		//******************************添加角色的头像
		if (data.objId == PlayerData.getInstance ().data.roleId) {
			UISprite RoleHeadportrait = UICreate.createUISprite (this.gameObject, Headportrait, 0, 0, null, CM.uiAtlas);
			RoleHeadportrait.gameObject.name = "HeadPortrait";

			string Occupationname = "hy_iconboy";
			int TextureColor = 124;
			// Occupation 101 and any unmatched value keep the boy icon and colour code 124; 201
			// switches to the girl icon and 125.
			if (occ == 101) {
				Occupationname = "hy_iconboy";
				TextureColor = 124;
			} else if (occ == 201) {
				Occupationname = "hy_icongirl";
				TextureColor = 125;
			}
			//***********************************创建职业小图标
			UISprite Occupation = UICreate.createUISprite (this.gameObject, Occupationname, 0, 0, null, CM.uiAtlas);
			Occupation.pivot = UIWidget.Pivot.TopLeft;
			Occupation.transform.localPosition = new Vector3 (-63, 38, 0);
			//***********************************角色名字
			UILabel PlayerNameLable = UICreate.createLabelType (Occupation.gameObject, PlayerName, 124020, 26, 25, 1, 1, 20);
			PlayerNameLable.pivot = UIWidget.Pivot.TopRight;
			PlayerNameLable.transform.localPosition = new Vector3 (-2, -4);
			PlayerNameLable.gameObject.name = "PlayerName";

			// contentY starts at 10 and grows by the name label height here and the background
			// height below.
			contentY += PlayerNameLable.height;
			//***********************************创建聊天内容
			UILabel ContentLable = UICreate.createLabelType (this.gameObject, ChatContent, TextureColor, 0, -6, 1, 1, 20);
			ContentLable.fontSize = 22;
			ContentLable.spacingX = 1;
			ContentLable.spacingY = 4;
			ContentLable.pivot = UIWidget.Pivot.TopLeft;
			ContentLable.gameObject.name = "ChatContent";
			ContentLable.overflowMethod = UILabel.Overflow.ResizeFreely;
			// Set once the resized width is known, so the text's right edge ends at x = -48; a
			// 200-wide label starts at x = -248.
			ContentLable.transform.localPosition = new Vector3 (-48 - ContentLable.width, 2);
			BoxCollider bCollider = ContentLable.gameObject.AddComponent<BoxCollider> ();
			// The label's pivot is TopLeft, so the collider centre is shifted half a width right
			// and half a height down to cover the text, giving the chatLinkEvent object a hit
			// area.
			bCollider.size = new Vector3 (ContentLable.width, ContentLable.height);
			bCollider.center = new Vector3 (ContentLable.width / 2f, ContentLable.height / -2f);
			ContentLable.gameObject.AddComponent<chatLinkEvent> ().parent = ContentLable.gameObject;
			//***********************************创建聊天框背景
			UISprite CCBG = UICreate.createUISprite (this.gameObject, "hy_chatbg1", 26, -2, null, CM.uiAtlas);
			CCBG.pivot = UIWidget.Pivot.TopRight;
			// Anchored to the content label so the bubble follows the text size; the margins
			// mirror those of the other branch.
			CCBG.SetAnchor (ContentLable.gameObject, -10, -10, 22, 10);
			CCBG.transform.localPosition = new Vector3 (26, -2);
			CCBG.gameObject.name = "CCBG";

			contentY += CCBG.height;
			//***********************************创建聊天表情
			for (int i = 0; i < exID.Count; i++) {
				GameObject item = addExpression (this.gameObject, exID [i]);
				Vector3 position = ContentLable.transform.localPosition;
				item.transform.localPosition = new Vector3 (position.x + exPos [i].x - exDeviationX, position.y - exPos [i].y - exDeviationY);
			}
		} else {
			//******************************添加角色的头像
			UISprite RoleHeadportrait = UICreate.createUISprite (this.gameObject, Headportrait, 0, 0, null, CM.uiAtlas);
			RoleHeadportrait.gameObject.name = "HeadPortrait";

			string Occupationname = "hy_iconboy";
			int TextureColor = 124;
			if (occ == 101) {
				Occupationname = "hy_iconboy";
				TextureColor = 124;
			} else if (occ == 201) {
				Occupationname = "hy_icongirl";
				TextureColor = 125;
			}
			//***********************************创建职业小图标
			UISprite Occupation = UICreate.createUISprite (this.gameObject, Occupationname, 0, 0, null, CM.uiAtlas);
			Occupation.pivot = UIWidget.Pivot.TopRight;
			Occupation.transform.localPosition = new Vector3 (63, 38, 0);
			//***********************************角色名字
			UILabel PlayerNameLable = UICreate.createLabelType (Occupation.gameObject, PlayerName, 124020, 26, 25, 1, 1, 20);
			PlayerNameLable.pivot = UIWidget.Pivot.TopLeft;
			PlayerNameLable.transform.localPosition = new Vector3 (2, -4);
			PlayerNameLable.gameObject.name = "PlayerName";

			contentY += PlayerNameLable.height;
			//***********************************创建聊天内容
			UILabel ContentLable = UICreate.createLabelType (this.gameObject, ChatContent, TextureColor, 40, -6, 1, 1, 20);
			ContentLable.fontSize = 22;
			ContentLable.spacingX = 1;
			ContentLable.spacingY = 4;
			ContentLable.pivot = UIWidget.Pivot.TopLeft;
			ContentLable.transform.localPosition = new Vector3 (50, 2);
			ContentLable.gameObject.name = "ChatContent";
			ContentLable.overflowMethod = UILabel.Overflow.ResizeFreely;

			BoxCollider bCollider = ContentLable.gameObject.AddComponent<BoxCollider> ();
			bCollider.size = new Vector3 (ContentLable.width, ContentLable.height);
			bCollider.center = new Vector3 (ContentLable.width / 2f, ContentLable.height / -2f);
			ContentLable.gameObject.AddComponent<chatLinkEvent> ().parent = ContentLable.gameObject;
			//***********************************创建聊天框背景
			UISprite CCBG = UICreate.createUISprite (this.gameObject, "hy_chatbg2", 26, -2, null, CM.uiAtlas);
			CCBG.pivot = UIWidget.Pivot.TopLeft;
			CCBG.SetAnchor (ContentLable.gameObject, -22, -10, 10, 10);
			CCBG.transform.localPosition = new Vector3 (26, -2);
			CCBG.gameObject.name = "CCBG";

			contentY += CCBG.height;
			//***********************************创建聊天表情
			for (int i = 0; i < exID.Count; i++) {
				GameObject item = addExpression (this.gameObject, exID [i]);
				Vector3 position = ContentLable.transform.localPosition;
				// Each expression is placed from the content label's origin plus the offset
				// addWrapSymbol recorded, minus the deviation fields: with the label at (50, 2)
				// and an offset of (40, 26) the sprite lands at (74, -20). exID and exPos are
				// filled in the same order, one pair per expression.
				item.transform.localPosition = new Vector3 (position.x + exPos [i].x - exDeviationX, position.y - exPos [i].y - exDeviationY);
			}
		}

		// Removes the work label once all measuring is done; the fields keep their values.
		Destroy (label.gameObject);
	}

	/// <summary>
	/// Row width in pixels that addWrapSymbol, createChatContent and chatContentSort wrap against.
	/// </summary>
	float labelWrapX = 300;

	/// <summary>
	/// Subtracted when placing expression sprites; the negative Y raises them by 4.
	/// </summary>
	float exDeviationX = 16;
	float exDeviationY = -4;
	float Proportion = 12;
	/// <summary>
	/// Stands in for an expression code: three spaces reserve room and the caret lets addWrapSymbol
	/// find it before it becomes a space.
	/// </summary>
	string Space = "   ^";
	/// <summary>
	/// Per-row correction in addWrapSymbol's expression offset; at 0 it has no effect.
	/// </summary>
	float rowW = 0;
	int stringRowNum = 0;

	/// <summary>
	/// Expression offsets and IDs, paired by index.
	/// </summary>
	private List<Vector2> exPos = new List<Vector2> ();
	private List<string> exID = new List<string> ();

	/// <summary>
	/// 一行的obj列表
	/// </summary>
	private List<GameObject> oneRow = new List<GameObject> ();
	/// <summary>
	/// Running horizontal cursor for chatContentSort, moving more negative as items are added; that
	/// method never resets it.
	/// </summary>
	private float objX = -48;
	private int objPos = -48;
	/// <summary>
	/// Current row, starting at 1, shared by addWrapSymbol, createChatContent and chatContentSort.
	/// </summary>
	private int rowNum = 1;
	private bool isWarp = false;

	/// <summary>
	/// Objects made by createChatContent, with each one's row number at the same index.
	/// </summary>
	private List<GameObject> obj = new List<GameObject> ();
	private List<int> objRowNum = new List<int> ();
	/// <summary>
	/// Colour tags chosen by item colour in ToDivisionJson; colour 1 or less uses the first entry.
	/// </summary>
	private string[] indexcolorlist = new string[]{"[ffffff]","[00a5ff]","[ff00f5]","[ff7800]","[ff1400]"};

	// 拆分表情
	private string DivisionEx (string Ccontent)
	{
		// Splitting on '#' drops every '#', so a#c becomes ac; only segments starting with b and
		// at least 4 long count as expressions. Example: hi#b012there yields hi, the placeholder,
		// then there, and adds #b012 to exID.
		string[] cons = Ccontent.Split ('#');
		string restr = "";
		for (int i = 0; i < cons.Length; i++) {
			string con = cons [i];
			if (con == "") {
				continue;
			}
			if (con.Length >= 4 && con [0].ToString () == "b") {
				exID.Add ("#" + con.Substring (0, 4));
				con = con.Remove (0, 4);
				con = Space + con;
			}
			restr += con;
		}
		return restr;
	}

		// 拆分json
		string DivisionJson (string Ccontent)
		{
		string restr = "";
		List<object> reJson;
		// Only a top-level JSON array is rendered; anything else, plain text included, is returned
		// as is.
		if ((reJson = MiniJSON.Json.Deserialize (Ccontent) as List<object>) != null) {
			foreach (object obj in reJson) {
				restr += ToDivisionJson (obj);
			}
		} else {
			restr = Ccontent;
		}
		return restr;
	}

	/// <summary>
	/// 返回一个拆分好的字符串（只适用于json）
	/// </summary>
	private string ToDivisionJson (object jsondata)
	{
		string restr = "";
		string text = JsonUtil.getString (jsondata, "text");
		string lanktext = JsonUtil.getString (jsondata, "lanktext");
		Dictionary<string,object> minilankjson = JsonUtil.getMiniObject (jsondata, "lankmes") as Dictionary<string,object>;
		string lanktype = JsonUtil.getString (jsondata, "lanktype");
		// With no link type, only an element without lankmes contributes, with lanktext filling
		// {0}; an element that has lankmes but no type adds nothing.
		if (lanktype == null || lanktype == "") {
			if (minilankjson == null || minilankjson.Count == 0) {
				restr = string.Format (text, lanktext);
			}
		} else {
			switch (lanktype) {
			case "1":	//角色id，查看角色
				// Type 1 wraps lanktext in an NGUI url tag carrying the type and objId, then
				// inserts that into text as {0}.
				restr = string.Format ("[url={0},{1}][u]{2}[-][/u][/url]", lanktype, minilankjson ["objId"], lanktext);
				restr = string.Format (text, restr);
				break;
			case "5":	//恭喜@玩家在#获得loveetcids
				ToolVO toolvo = MoreUtil.getVoById (JsonUtil.getString (jsondata, "itemid"));
				// Type 5 links the looked-up item's name; text then receives the colour tag as {0}
				// and the link as {1}, so item colour 3 picks indexcolorlist[2].
				restr = string.Format ("[url={0},{1}][u]{2}[/u][/url]", lanktype, JsonUtil.getString (jsondata, "lankmes"), toolvo.name);
				restr = string.Format (text, indexcolorlist[toolvo.color > 0 ? toolvo.color - 1 : 0],restr);
				break;
			default:
				break;
			}
		}
		return restr;
	}

	//每次加完一行返回一个保存所有obj
	public void chatContentSort (GameObject chatobj)
	{
		// Labels move the cursor by their full width and sprites by 60 percent, matching the 0.6
		// scale from addExpression; an item that pushes past -labelWrapX sets isWarp and bumps
		// rowNum instead of joining oneRow.
		UILabel chatlable = chatobj.GetComponent<UILabel> ();
		if (chatlable) {
			objX -= chatlable.width;
			if (objX < -labelWrapX) {
				isWarp = true;
				rowNum++;
			} else {
				oneRow.Add (chatlable.gameObject);
			}
		}
		UISprite chaticon = chatobj.GetComponent<UISprite> ();
		if (chaticon) {
			objX -= chaticon.width * 0.6f;
			if (objX < -labelWrapX) {
				isWarp = true;
				rowNum++;
			} else {
				oneRow.Add (chaticon.gameObject);
			}
		}
	}

	//对一行数据排序
	public void setChatContentPos (List<GameObject> oneRow, Vector3 startPos)
	{
		// Places items left to right from startPos using the same widths chatContentSort counts;
		// sprites sit 4 higher because exDeviationY is subtracted.
		Vector3 boxPos = startPos;
		for (int i = 0; i < oneRow.Count; i++) {
			UISprite chaticon = oneRow [i].GetComponent<UISprite> ();
			if (chaticon) {
				chaticon.transform.localPosition = new Vector3 (boxPos.x, boxPos.y - exDeviationY);
				boxPos = new Vector3 (boxPos.x + chaticon.width * 0.6f, boxPos.y);
			}
			UILabel chatlable = oneRow [i].GetComponent<UILabel> ();
			if (chatlable) {
				chatlable.transform.localPosition = new Vector3 (boxPos.x, boxPos.y);
				boxPos = new Vector3 (boxPos.x + chatlable.width, boxPos.y);
			}
		}
	}
	// 创建聊天内容
	public void createChatContent (string Ccontent)
	{
		// This local cursor hides the field, so each call starts at -48 no matter what
		// chatContentSort has done.
		float objX = -48;
		for (int i = 0; i < Ccontent.Length; i++) {
			var c = Ccontent [i].ToString ();
			// The length check keeps the five-character ID read next within the string.
			if (c == "#" && Ccontent.Length > i + 4 && Ccontent [i + 1].ToString () == "b") {
				string ExID = Ccontent.Substring (i, 5);

				//当label存在内容的时候转存起来
				if (label.text != "") {
					objX -= label.width;
					if (objX < -labelWrapX) {
						rowNum++;
						objX = -48;
					}
					// Pending text becomes its own label before the expression is added, keeping
					// their order in obj.
					obj.Add (createChatLabel (label.text).gameObject);
					objRowNum.Add (rowNum);
				}

				GameObject addomj = addExpression (this.gameObject, ExID);

				// Each expression takes a fixed 37 pixels of row width.
				objX -= 37;
				if (objX < -labelWrapX) {
					rowNum++;
					objX = -48;
				}
				obj.Add (addomj);
				objRowNum.Add (rowNum);

				label.text = "";
				// Skips the rest of the ID; the loop's increment then moves past its last
				// character.
				i = i + 4;
			} else {

				var labelW = label.width;
				label.text = label.text + c.ToString ();
				// Only the width this character added is charged to the cursor; once the row
				// overflows, the text so far becomes a label on the new row.
				objX -= label.width - labelW;
				if (objX < -labelWrapX) {
					objX = -48;
					rowNum++;
					obj.Add (createChatLabel (label.text).gameObject);
					objRowNum.Add (rowNum);
					label.text = "";
				}
			}
		}
		if (label.text != "") {
			// Leftover text is flushed and recorded one row past the last.
			rowNum++;
			obj.Add (createChatLabel (label.text).gameObject);
			objRowNum.Add (rowNum);
			label.text = "";
		}
	}
	//创建聊天label
	public UILabel  createChatLabel (string Ccontent)
	{
		//*****************内容标签
		UILabel ChatLable = UICreate.createLabel (this.gameObject, Ccontent, 0, -6, 100, 30, 20);
		ChatLable.fontSize = 22;
		ChatLable.spacingX = 1;
		ChatLable.spacingY = 4;
		ChatLable.pivot = UIWidget.Pivot.TopLeft;
		ChatLable.gameObject.name = "ChatContent";
		ChatLable.overflowMethod = UILabel.Overflow.ResizeFreely;

		return ChatLable;
	}
	//添加换行符
	public string addWrapSymbol (string ccon)
	{
		string sconten = "";
		for (int i = 0; i < ccon.Length; i++) {
			// The work label is one unbroken line, so a break is due whenever its width passes
			// labelWrapX times the row count: at rowNum 1 the first break comes past 300, the next
			// past 600.
			label.text = label.text + ccon [i].ToString ();
			sconten = sconten + ccon [i].ToString ();
			if (ccon [i].ToString () == " ") {
				// Three spaces then a caret is the placeholder DivisionEx inserted.
				if (ccon.Length > i + 3 && ccon [i + 3].ToString () == "^") {
					int newSpace = 4;
					for (int j = 0; j < 4; j++) {
						if (ccon [i + j].ToString () == " ") {
							label.text = label.text + ccon [i + j].ToString ();
							sconten = sconten + ccon [i + j].ToString ();
							if (label.width > labelWrapX * rowNum) {
								sconten = sconten + "\n";
								rowNum++;
								for (int k = 0; k < newSpace; k++) {
									ccon.Insert (i + j, " ");
								}
							}
							newSpace--;
						}
						if (j == 0) {
							// The offset marks where the expression starts within its row: with
							// rowNum 2 and a measured width of 350, x is 350 - 300 = 50, and y is
							// the label height times the row count.
							Vector2 pvec = new Vector2 (label.width - (labelWrapX * (rowNum - 1) - rowW * (rowNum - 1)), label.height * rowNum);
							exPos.Add (pvec);
						}
					}
					// With the loop's increment this skips the rest of the placeholder, so its
					// caret never reaches sconten.
					i = i + 3;
				}
			}
			if (label.width > labelWrapX * rowNum) {
				sconten = sconten + "\n";
				rowNum++;
			}
		}
		// Any caret still present becomes a space.
		return sconten.Replace ("^", " ");
	}
	//分割聊天表情
	public string divisionExpression (string ccon)
	{
		string[] cons = ccon.Split ('#');
		label.text = "";
		string newCcon = "";

		int index = 0;
		// Nothing is measured unless the text holds at least one '#'.
		if (cons.Length > 1) {
			for (int i = 0; i < cons.Length; i++) {
				string WrapStr = cons [i];
				// A segment with a newline is measured in two parts: up to the newline, then the
				// tail through strRestructuring.
				if (checkStringWrap (WrapStr) > 0) {
					checkStringEx (WrapStr, true);
					if (warpStrLen != 0) {
						strRestructuring (i, cons);
						warpStrLen = 0;
					}
				} else {
					checkStringEx (WrapStr);
				}
			}
		}
		return newCcon;
	}
	//判断字符串是否有换行符，
	public int checkStringWrap (string str)
	{
		int strLen = 0;
		if (str.Contains ("\n")) {
			// Gives the index of the first newline, or 0 when there is none, so a newline at index
			// 0 also reads as none.
			strLen += str.IndexOf ("\n");
		}
		return strLen;
	}
	//检测字符串中是否存在表情
	public void checkStringEx (string content, bool wrap = false)
	{
		string cons = content;
		if (wrap) {
			divisionExWarp (cons);
		} else {
			if (cons.Length >= 4 && cons [0].ToString () == "b") {
				exID.Add ("#" + cons.Substring (0, 4));
				cons = cons.Remove (0, 4);
				cons = Space + cons;
			}
			// Each segment is appended to the work label, and the label's size afterwards goes
			// into exPos.
			label.text += cons;
			Vector2 pvec = new Vector2 (label.width, label.height);
			exPos.Add (pvec);
		}
	}
	//带换行的文字: 换行前的接在当前行, 记下换行后的长度
	public void divisionExWarp (string content)
	{
		int wrap = checkStringWrap (content);
		checkStringEx (content.Substring (0, wrap));
		label.text += "\n";
		// For ab\ncd, wrap is 2, ab is measured, and warpStrLen becomes 5 - 2 - 1 = 2.
		warpStrLen = content.Length - wrap - 1;
	}
	//换行后的文字另起一行
	public void strRestructuring (int index, string[] cons)
	{
		// Appends the last warpStrLen characters, the part after the newline, and records the
		// label size again.
		label.text += cons [index].Substring (cons [index].Length - warpStrLen);
		exPos.Add (new Vector2 (label.width, label.height));
	}
	//添加表情
	public GameObject addExpression (GameObject parent, string ExID)
	{
		// Created with a fixed sprite name and the real ID handed to ChatExpressionPicture; the
		// 0.6 scale is why other methods count expressions at 60 percent of width.
		UISprite ExpressionSprite = UICreate.createUISprite (parent, "bq01001", 0, 0, null, CM.ExpressionAtlas);//创建并获取表情
		ExpressionSprite.pivot = UIWidget.Pivot.BottomLeft;
		ExpressionSprite.depth = 1;
		ExpressionSprite.gameObject.AddComponent<ChatExpressionPicture> ().InitExPic (ExID);
		ExpressionSprite.transform.localScale = new Vector3 (0.6f, 0.6f);
		return ExpressionSprite.gameObject;
	}
}
