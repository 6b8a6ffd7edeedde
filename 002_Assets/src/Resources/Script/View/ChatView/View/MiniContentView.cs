/*
 * Builds one row of the mini chat panel: a channel icon, a rich-text message label, inline
 * expression sprites and a click collider. DivisionEx fills exID while stripping expression tokens
 * from the text. addWrapSymbol fills exPos by measuring the same text on a temporary label.
 * Entries with the same index in the two lists are paired when the sprites are placed. OnClick1
 * then uses the stored type and any URL under the click.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class MiniContentView : MonoBehaviour {
	private ChatManager CM = ChatManager.GetInstance();
	public float contentY = 10;
	private UILabel label; //内容
	private UILabel mesLabel;//总内容
	
	private string[] indexcolorlist = new string[5] { "[ffffff]", "[00a5ff]", "[ff00f5]","[ff7800]","[ff1400]" };
	//[ffffff]全部[-](白色) [00a5ff]世界[-](蓝色) [ff00f5]私聊[-](紫色) [ff7800]队伍[-](橙色) [ff1400]帮派[-](红色) 
	private List<string> exID = new List<string>();
	private string Space = "    ";	
	
	private float exDeviationX = 16f;
	private List<Vector2> exPos = new List<Vector2>();
	
	private float exDeviationY = -8f;
	private float labelWrapX = 300f;
	private float rowW = -8f;
	
	private int rowNum = 1;
	
	private int mtype = 0;
	public void InitMiniContentView(int type, string chatContent, string name,int subtype,int kind,int newtype = 0)
	{
		string content = chatContent;
		content = CM.DivisionJson(content);
		UISprite png = UICreate.createUISprite(gameObject, CM.GetImagebyType(type), -216, 6, null, CM.uiAtlas);
		png.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
		png.gameObject.name = "txitong";
        mesLabel = UICreate.createLabelType(gameObject, "", 101017, 0, 0, 310, 24,20);
		mesLabel.pivot = UIWidget.Pivot.TopLeft;
		mesLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		mesLabel.transform.localPosition = new Vector3(-192, 16);
		mesLabel.depth = 2;
		mesLabel.spacingY = 2;
		mesLabel.spacingX = 1;
		
		// Types 0 and 5 show the text with no sender name or expressions. Type 0 also goes to the
		// top scrolling banner, with the extra flag set when newtype is 7 or 8.
		if (type == 0 || type == 5)
		{
			mesLabel.text = content;
			if (type == 0)
			{
                if (newtype == 8 || newtype == 7)
				{
					FloatTextControl.addTopRoll(content,true);
				}
				else
				{
					FloatTextControl.addTopRoll(content);
				}
			}
		}
		else
		{
			label = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 18);
			label.spacingX = 1;
			label.spacingY = 4;
			label.text = "";
            // Type 4 with a nonzero subtype has no sender prefix. Subtype 5 builds its text from
            // the name and the red packet description for kind; other subtypes use the raw
            // chatContent, not the DivisionJson result.
            if (type == 4 && subtype != 0)
			{
                if (subtype == 5)
				{
					content = name + ": " + GuildRedPacketManager.instance.ChatDes(kind);
				}
				else
				{
					content = chatContent;
				}
                
                mesLabel.text = DivisionEx(content);
				
				label.text = "";
                
				addWrapSymbol(content);
			}
			else
			{
                mesLabel.text = name + ": " + DivisionEx(content);
				
				label.text = name;
				addWrapSymbol(content);
			}
			
			for (int i = 0; i < exID.Count; i++)
			{
				GameObject ex = addExpression(mesLabel.gameObject, exID[i]);
				Vector3 lpos = mesLabel.transform.localPosition;
                ex.transform.localPosition = new Vector3(exPos[i].x,exPos[i].y);
			}
			
			Object.Destroy(label.gameObject);
		}
		//背景
		BoxCollider boxCollider = gameObject.AddComponent<BoxCollider>();
		boxCollider.size = new Vector3(368, mesLabel.localSize.y);
		// The collider centre follows the label height: a height of 20 gives y 5, 38 gives 0, and
		// any other height gives -5.
		boxCollider.center = new Vector3(-55, (mesLabel.localSize.y == 20) ? 5 : ((mesLabel.localSize.y == 38) ? 0 : - 5));
		gameObject.AddComponent<Rigidbody>().isKinematic = true; gameObject.GetComponent<Rigidbody>().useGravity = false;
		//推到地图上无法接收到点击事件所增加的rigidbody
		UIEventListener _mouseClickListener = gameObject.AddComponent<UIEventListener>();
		_mouseClickListener.onClick += OnClick1;
		mtype = type;
		gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, 0);
	}
	void OnClick1(GameObject go)//弹出聊天框
	{
		CM.Chattype = mtype;
		if (mesLabel != null)
		{
			// A null url means the click hit no link and opens the chat UI, and an empty url does
			// nothing. A link is comma separated with the action code first: for example
			// "13,a,b,c,id" calls goPostion(a,b,c) unless id is the player's own roleId.
			string url = mesLabel.GetUrlAtPosition(UICamera.lastHit.point);
			if (url == null)
			{
				CM.OpenChatUI();
			}
			else if (!string.IsNullOrEmpty(url))
			{
				string[] str = url.Split(new char[] { ',' });
                switch (str[0])
				{
					case "3":
						CM.GotoNow(str[1], str[2], str[3]);
						break;
					case "4":
						int tid = int.Parse(str[1]);
						if (tid == 1031)
						{
							CM.CloseChatUI();
							AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("RestrictedgiftWindow"));
						}
						break;
					case "10":
						AppFacade.getInstance().SendNotification("sApplyToTeam", str[1]);
						break;
					case "13":
						if (str[4] != PlayerData.getInstance().data.roleId.ToString())
						{
							CM.goPostion(str[1], str[2], str[3]);
						}
						break;
					default:
						CM.OpenChatUI();
						break;
				}
			}
		}
		else
		{
			CM.OpenChatUI();
		}
	}

	private string DivisionEx(string Ccontent)
	{
		// Splits on '#' and drops every '#'. A piece that starts with 'b' and has at least four
		// characters is taken as an expression id. Example: "hi#b001ok" gives "hi" and "b001ok",
		// records "#b001" and returns "hi    ok".
		string[] str = Ccontent.Split('#');
		string AccContent = "";
		for (int i = 0; i < str.Length; i++)
		{
			string temp = str[i];
			if (temp == "")
			{
				continue;
			}
			if (temp.Length >= 4 && temp[0].ToString() == "b")
			{
				exID.Add("#" + temp.Substring(0, 4));
				temp = temp.Remove(0, 4);
				temp = Space + temp;
			}
			AccContent += temp;
		}
		return AccContent;
	}
	
	public void addWrapSymbol(string ccon)
	{
		// Needs label to exist first. Each expression's position is taken from the label size
		// before its own piece is appended, so it marks where the sprite starts. Example: rowNum 1
		// and width 120 give (125, -22); rowNum 2 and width 420 give (115, -42).
		string[] strL = ccon.Split('#');
		for (int i = 0; i < strL.Length; i++)
		{
			string temp = strL[i];
			if (temp.Length >= 4 && temp[0].ToString() == "b")
			{
				temp = temp.Remove(0, 4);
				temp = Space + temp;
				int labelWidth = label.width;
				Vector2 pos = new Vector2(label.localSize.x - (labelWrapX * (rowNum-1))+5-10*(rowNum-1) ,-22-20*(rowNum-1));
				
				label.text += temp;
				if (label.width > labelWrapX * rowNum)
				{
					rowNum++;
				}
				exPos.Add(pos);
			}
			else
			{
				label.text += temp;
			}
		}
	}
	
	public GameObject addExpression(GameObject parent, string ExID)
	{
		// The sprite's ExID is handed to ChatExpressionPicture. The bottom-left pivot makes the
		// exPos value its lower-left corner, and depth 1 keeps it under the label, which has depth
		// 2.
		UISprite Ex = UICreate.createUISprite(parent, "bq01001", 0, 0, null, CM.ExpressionAtlas);
		Ex.pivot = UIWidget.Pivot.BottomLeft;
		Ex.depth = 1;
		GameObject gceheckbg = Ex.gameObject;
		gceheckbg.AddComponent<ChatExpressionPicture>().InitExPic(ExID);
		Ex.transform.localScale = new Vector3(0.6f, 0.6f);
		return gceheckbg;
	}
}
