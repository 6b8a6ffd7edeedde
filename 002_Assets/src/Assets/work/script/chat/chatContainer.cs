/*
 * Builds the scrollable chat log row by row, one ProtoChatInfo at a time. appendMessage creates a
 * row object at lastLineY under DragPanel and runs three steps in order. ParseStr swaps face
 * tokens for spaces and places their sprites. CreatTextLabel makes the wrapped text label.
 * CreateChatBg adds the head icon and bubble and moves lastLineY down. After each row the total
 * height decides whether dragging is enabled and whether the view springs to the bottom.
 * onDragFinished and OnEnable keep the static isLowest flag, which decides whether new messages
 * auto-scroll.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using System.Collections.Generic;
using Proto;
using ICSharpCode.SharpZipLib.GZip;

public class chatContainer : MonoBehaviour
{
	/// <summary>
	/// Five spaces stand in for each face token in the text so the label leaves room where the face
	/// sprite is drawn.
	/// </summary>
	public const string FACE_SPACE = "     ";
	/// <summary>
	/// 滑动容器
	/// </summary>
	public GameObject DragPanel;
	/// <summary>
	/// 滑动条
	/// </summary>
	public GameObject scrollbar;
	/// <summary>
	/// 模版
	/// </summary>
	public Transform GoTemplate;
	/// <summary>
	/// 消息容器
	/// </summary>
	private GameObject msgPanel = null;
	/// <summary>
	/// 表情ui模版
	/// </summary>
	private Transform mFaceSpObj;
	private Transform mTextObj;
	/// <summary>
	/// 是否有历史聊天消息
	/// </summary>
	public bool isHaveHistoryMsgList = false;
	/// <summary>
	/// 数据
	/// </summary>
	private string chatStr;
	/// <summary>
	/// 滑动条
	/// </summary>
	private UIScrollBar bar;
	/// <summary>
	/// 跳入界面超链接事件
	/// </summary>
	private chatLinkEvent tevent;
	/// <summary>
	/// 整个chat位置高度
	/// </summary>
	private int totalHeight = 0;
    /// <summary>
    /// Rows currently counted against MaxLineCount.
    /// </summary>
    private int TotelMsgCount = 0;
	private int lastDialogueHeight = 0;
	/// <summary>
	/// 开始第一行位置高度
	/// </summary>
	private float lastLineY = 147;
    /// <summary>
    /// Above this count the oldest child of DragPanel is destroyed for each new message.
    /// </summary>
    float MaxLineCount = 70;
	/// <summary>
	/// 显示框高度
	/// </summary>
	float showHeight = 346;
    List<string> chatStrList = new List<string>();
    /// <summary>
    /// Static, so the "view is at the bottom" state is shared by every chatContainer.
    /// </summary>
    private static bool isLowest = false;
    /// <summary>
    /// Highest spring target y seen so far when a drag ended at the bottom, compared with a 5 unit
    /// tolerance.
    /// </summary>
    float lowestY = 0;
	UISprite uiss=null;
	UILabel contentLabel = null;
	GameObject contentLabelClone = null;
	UILabel modelLabel = null;

	/// <summary>
	/// Clip region y at the end of the previous drag, used to tell which way the view moved.
	/// </summary>
	float lastCenterY = 0f;

	/// <summary>
	/// Null messages are ignored; DragPanel and GoTemplate must be assigned before the first call.
	/// </summary>
	public void appendMessage(ProtoChatInfo chatvo)
	{
		if (chatvo == null)
			return;
        // Holds only the face tokens of the current message.
        chatStrList.Clear();
		//消息格式处理(做成模版)
		chatStr="";
		chatStr = ChatUtil.getMsgTitlel(chatvo, "");
		// Each message gets its own row object named after its timestamp, at x -380 and the
		// running lastLineY.
		msgPanel = new GameObject ();
		msgPanel.layer = DragPanel.layer;
		msgPanel.transform.parent = DragPanel.transform;
		msgPanel.name = chatvo.time.ToString();
		msgPanel.transform.localScale = Vector3.one;
		msgPanel.transform.localPosition = new Vector3 (-380f, lastLineY, -1f);
		// ParseStr must run before CreatTextLabel because it rewrites chatStr; CreateChatBg needs
		// contentLabel and contentLabelClone from both earlier steps.
		ParseStr(ChatUtil.getMsgTitlel(chatvo,""));
		CreatTextLabel (chatStr, chatvo.channel, chatvo.name);
		CreateChatBg(chatvo.name,chatvo.sex,chatvo.career);
		totalHeight +=lastDialogueHeight;
        TotelMsgCount++;
		// A collider sized 750x330 is added once so empty space in the panel can still be dragged.
		BoxCollider bc = DragPanel.GetComponent<BoxCollider> ();
		if (bc == null) {
			bc =DragPanel.AddComponent<BoxCollider> ();
			bc.size = new Vector3 (750, 330, 0f);
		}
		DragPanel.GetComponent<UIDraggablePanel> ().enabled = false;
        if (TotelMsgCount > MaxLineCount)//最多存70条信息
        {
            TotelMsgCount--;
            Destroy(DragPanel.transform.GetChild(0).gameObject);
        }
		// Once the rows are taller than the 346 high view, dragging is enabled. Example:
		// totalHeight 500 springs the panel to y = 500 - 346 - 16 = 138.
		if (totalHeight > showHeight) //拖动条 
		{
            // Auto-scroll happens for the local player's own messages, or when the view was
            // already at the bottom.
            if (PlayerData.getInstance().data.nickname == chatvo.name||isLowest)
            {
                isLowest = true;
                SpringPanel.Begin(DragPanel, new Vector3(DragPanel.transform.localPosition.x, totalHeight - showHeight - 16), 20f);
            }
			DragPanel.GetComponent<UIDraggablePanel> ().enabled = true;
			DragPanel.GetComponent<UIDraggablePanel> ().onDragFinished = new UIDraggablePanel.OnDragFinished(onDragFinished);
		} 
		// Wires the newest row's chatLinkEvent so nameClick can position its popup against this
		// row and panel.
		tevent.parent =gameObject;
		tevent.DragPanel =DragPanel;
		tevent.msgPanel =msgPanel;
	}
	/// <summary>
	/// When the chat is shown again with overflowing content it jumps to the bottom and marks the
	/// view as lowest.
	/// </summary>
	void OnEnable()
	{
		if (totalHeight > showHeight) //拖动条
		{
			SpringPanel.Begin(DragPanel, new Vector3(DragPanel.transform.localPosition.x, totalHeight - showHeight - 16), 20f); 
			DragPanel.GetComponent<UIDraggablePanel>().enabled = true;
			DragPanel.GetComponent<UIDraggablePanel>().onDragFinished=new UIDraggablePanel.OnDragFinished(onDragFinished);
			isLowest = true;
		}
	}

	/// <summary>
	/// Does nothing until SpringPanel.Begin has added a SpringPanel to DragPanel.
	/// </summary>
	void onDragFinished()
	{
		SpringPanel sp = DragPanel.GetComponent<SpringPanel>();
		if (sp == null) return;
		UIPanel uip = DragPanel.GetComponent<UIPanel>();
		// A clip y above the previous one clears isLowest. Otherwise the view counts as lowest
		// only if the spring target is within 5 of the lowest target seen, which then becomes the
		// new lowest.
		if (uip.baseClipRegion.y > lastCenterY)
		{
			isLowest = false;
		}
        else
        {
            if (sp.target.y + 5 > lowestY)
            {
                lowestY = sp.target.y;
                isLowest = true;
            }
            else
                isLowest = false;
        }
        lastCenterY = uip.baseClipRegion.y;
    }

	/// <summary>
	/// Adds the head icon and speech bubble for the row and advances lastLineY by the bubble height
	/// plus a 10 unit gap.
	/// </summary>
	void CreateChatBg(string roleName,int sex,int career)
	{
		UISprite headSp=UICreate.createUISprite (msgPanel,"th",-30,-10);
		headSp.SetDimensions(55,55);
		headSp.name="headSprite";
		headSp.transform.localScale=Vector3.one;
		headSp.depth=1;
		// For sex 0 the head keeps the "th" sprite but is resized to 15x30; other values use the
		// career portrait "u" + (career - 1) + "_f", e.g. career 2 gives "u1_f".
		if (sex == 0)
		{
			headSp.SetDimensions(15, 30);
            contentLabel.fontSize = 22;
		}
		else
		{
			headSp.atlas = MyUISettings.atlas3;
			headSp.spriteName = "u" + (career - 1) + "_f";
			headSp.transform.localPosition = new Vector3(-35,  -11);
		}
		uiss=UICreate.createUISprite (msgPanel,"chat_dialogBg_3",0,0);
		// Bubble is the printed text size plus padding with a minimum height of 52. Example:
		// printed 300x34 gives 325 wide and max(46, 52) = 52 high.
		int newHeigh = System.Convert.ToInt32(contentLabel.printedSize.y) + 12;
		newHeigh = newHeigh < 52 ? 52 : newHeigh;
		uiss.SetDimensions (System.Convert.ToInt32(contentLabel.printedSize.x) + 25, newHeigh);

		uiss.transform.localScale=Vector3.one;
		uiss.name = "BgSprite";
		uiss.depth=0;
		uiss.pivot = UIWidget.Pivot.TopLeft;
		uiss.transform.localPosition =new Vector3(-8,13,0.9f);

		// The text label and face sprite holder are moved into the bubble so they move with it;
		// the label's collider is stretched to the bubble size.
		contentLabel.transform.parent=uiss.transform;
		contentLabel.transform.localPosition =new Vector3(16,-16,0);
		BoxCollider b=contentLabel.gameObject.GetComponent<BoxCollider>();
		b.size=new Vector3(uiss.width,uiss.height);
		b.center=new Vector3(uiss.width/2-25,uiss.height/-2+15);
		contentLabelClone.transform.parent=contentLabel.transform;
		contentLabelClone.transform.localPosition=Vector3.zero;

		// Own messages keep "chat_dialogBg_3"; an empty sender name uses "chat_dialogBg_1",
		// shifted and 20 units wider; other senders use "chat_dialogBg_2".
		if(PlayerData.getInstance().data.nickname == roleName)
		{
		}
		else if(roleName=="")
		{
			headSp.transform.localPosition=new Vector3(14,-12);
			uiss.spriteName = "chat_dialogBg_1";
			contentLabel.transform.localPosition =new Vector3(36,-16);
			uiss.SetDimensions (uiss.width + 20, uiss.height);
		}
		else 
		{
			uiss.spriteName = "chat_dialogBg_2";
		}
		lastLineY -= uiss.height + 10;
		lastDialogueHeight=uiss.height + 10;
	}

	/// <summary>
	/// Clones the "chatLabel" template as the message text; line breaks become spaces so the text
	/// wraps only at the 749 width.
	/// </summary>
	public void CreatTextLabel(string _str,int channel,string name)
	{
		string tempStr=_str .Replace("\r\n"," ").Replace("\n"," ");
		Transform mTextLabelSp=null;
		if(mTextObj==null)
		{
			mTextObj=GoTemplate.FindChild("chatLabel");
		}
		mTextLabelSp= Instantiate(mTextObj);
		mTextLabelSp.parent=msgPanel.transform;
        UILabel textLabel = mTextLabelSp.GetComponent<UILabel>();
        textLabel.pivot = UIWidget.Pivot.TopLeft;
        // ResizeHeight with a fixed width wraps long text and lets the label grow downward from
        // its top-left pivot.
        textLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        textLabel.alignment = NGUIText.Alignment.Left;
        textLabel.transform.localScale = Vector3.one;
        textLabel.fontSize = 22;
        textLabel.SetDimensions(749, 60);
        textLabel.spacingX = 1;
        textLabel.spacingY = 12;
        textLabel.depth = 2;
        textLabel.text = tempStr;
        textLabel.effectStyle = UILabel.Effect.None;
		ChatUtil.chatColor(textLabel,channel,"",name);

        // After this the label is shrunk to its printed size plus 5 in width, so the bubble and
        // collider follow the real text size.
        contentLabel = textLabel;
        //中括号插图片时label变小，先修复
        contentLabel.SetDimensions(System.Convert.ToInt32(textLabel.printedSize.x) + 5, System.Convert.ToInt32(textLabel.printedSize.y));
		// The collider is needed for NGUI to deliver OnClick to the chatLinkEvent added below.
		BoxCollider bc=NGUITools.AddWidgetCollider(mTextLabelSp.gameObject);
		bc.center=new Vector3(textLabel.printedSize.x/2,-10,-1);
		bc.size=new Vector3(textLabel.printedSize.x+20,50,0);		
		tevent=mTextLabelSp.gameObject.AddComponent<chatLinkEvent>();
		// Lets drags that start on the text scroll the chat panel.
		UIDragPanelContents uic=mTextLabelSp.gameObject.AddComponent<UIDragPanelContents>();
		uic.draggablePanel=DragPanel.GetComponent<UIDraggablePanel>();
	}

	/// <summary>
	/// Finds face tokens with the pattern from chatMsgData.getRegExp and handles at most
	/// ChatUtil.maxChatFace of them; later tokens stay as plain text.
	/// </summary>
	private void ParseStr(string str)
	{
		// The sprite holder is created even for empty text, because CreateChatBg later reparents
		// it.
		contentLabelClone=UICreate.createGameObject (msgPanel,0,0,0);
        if (string.IsNullOrEmpty(str)) return;

        MatchCollection match = Regex.Matches(str, chatMsgData.getRegExp(), RegexOptions.Multiline);
		string tempStr = str;
		int length = match.Count;
		int max = ChatUtil.maxChatFace;
		string strValue;
		for (int i = 0; i < max && i < length; i++)
		{
			strValue = match [i].ToString ();
			chatStrList.Add (strValue);
			// The text before a token is measured to place its sprite. Earlier tokens are already
			// five spaces, so later sprites include that width. Example: "hi/05 yo/12" measures
			// "hi", then "hi      yo".
			int index = tempStr.IndexOf (strValue);
			CreatFace (tempStr.Substring (0, index), strValue);

			Regex re = new Regex (strValue);
			// Only the first occurrence is replaced, so repeated tokens are handled one per match.
			tempStr = re.Replace (tempStr, FACE_SPACE, 1);
		}
		// The "%&" marker is stripped from the shown text.
		tempStr = tempStr.Replace ("%&", "");
		chatStr = tempStr;
	}

	/// <summary>
	/// Places one face sprite after the measured prefix text, using a hidden label with the same
	/// font size and spacing as the message text.
	/// </summary>
	public void CreatFace(string str,string spriteName)
	{
		Transform createObj;
		// The hidden measuring label is created once per container and reused for every face.
		if (modelLabel == null)
		{
			createObj = null; 
			mTextObj = GoTemplate.FindChild("chatLabel");
			createObj = Instantiate(mTextObj);
			createObj.parent=msgPanel.transform;
			modelLabel = createObj.GetComponent<UILabel>();
			modelLabel.transform.localScale = Vector3.one;
			modelLabel.gameObject.SetActive(false);
			modelLabel.fontSize = 22;
			modelLabel.transform.localPosition = new Vector3(10, 0);
			modelLabel.SetDimensions(750, 60);
			modelLabel.spacingX = 1;
			modelLabel.spacingY = 12;
		}
		modelLabel.text = str;
        UISprite tempSprite = UICreate.createUISprite(contentLabelClone, "chatEmoticon00", 0, 0, null, MyUISettings.atlas2);
		tempSprite.SetDimensions(27,27);
		tempSprite.pivot = UIWidget.Pivot.TopLeft;
		tempSprite.depth = 1;
		// Prefixes under 730 wide put the face on the first line; wider ones use the last printed
		// line width modulo 730, 27 units lower.
		if (modelLabel.printedSize.x < 730)
		{
            tempSprite.transform.localPosition = new Vector3(modelLabel.printedSize.x, 5);
		}
		else
		{
            tempSprite.transform.localPosition = new Vector3(modelLabel.lastPrintedSize(str).x % 730, -27);
		}

		// VIP tokens show a VIP sprite offset by +15, -14 from the face spot, and the face sprite
		// is hidden, but only when the VIP feature is open.
		if (spriteName.IndexOf("vip") != -1 && FunctionManager.GetInstance().IsOpenedFunction("VIP"))
		{
			VIPSprite textVip = UICreate.CreateVIPSprite(contentLabelClone,0,0,0 ,1,1);
			string banben = spriteName.Substring(spriteName.IndexOf("p")+1,3);

			textVip.SetSize(38,53);
			textVip.transform.localPosition = new Vector3(tempSprite.transform.localPosition.x+15,tempSprite.transform.localPosition.y-14);
			tempSprite.gameObject.SetActive(false);
		}
		else
		{
			// "/05" becomes the sprite "chatEmoticon05".
			tempSprite.spriteName =  "chatEmoticon"+spriteName.Replace("/","");
		}
	}
}
