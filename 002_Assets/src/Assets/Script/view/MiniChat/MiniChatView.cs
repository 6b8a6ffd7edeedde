/*
 * Builds and runs a small on-screen chat strip: a row of notification icons, a clipped list of
 * recent chat lines, and side buttons for hook mode, guild chat, friends, the bag and a "strong"
 * suggestions button. Start registers a MiniChatMediator with the app facade and, when broadcast
 * checking is on, schedules CheckHornBroadcast to repeat. InitMiniChatUI creates every widget, so
 * the other methods that touch the icons expect it to have run first. Notification icons are added
 * to btnlist in creation order, and most visibility changes end in Updatebtnlistbos, which packs
 * the visible ones into two rows. RefreshUI puts each incoming ChatContent at the top of a UITable
 * and removes the oldest row once more than four exist.
 */
using UnityEngine;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using msg;
using AssemblyCSharp;

public class MiniChatView : MonoBehaviour
{
    /// <summary>
    /// Host object of this component; set in Start and again in InitMiniChatUI, so that either one
    /// can run first.
    /// </summary>
    private GameObject go;
    private UISprite TeamIcon;
    private UISprite MailNewIcon;
    private UITable MiniUITable;
	public UISprite miniChatBG;
    private UISprite MailIcon;
    private UISprite BtnfIcon;
    private UISprite FchatIcon;
    private UISprite DaoBaoIcon;
    private UISprite RedPacketIcon;
    /// <summary>
    /// Unlike the sprites, this image is loaded from the marry module atlas path rather than from
    /// CM.uiAtlas.
    /// </summary>
    private UIAtlasImage CurMarryIcon;              //当前婚礼
    private UISprite MarryRedPacketIcon;            //婚礼红包    
    private UISprite NationRedpacket;               //全民红包

    private UISprite ZhiBo_icon;
    private UISprite FateIcon;
    /// <summary>
    /// Pulse animation for CurMarryIcon; it stays disabled until showCurMarryIcon(true) is called.
    /// </summary>
    private TweenScale CurMarryIcontween;

    public UISprite hookIcon;
    private UISprite ghlt_icon;
    private UISprite friend_icon;
    private UISprite bag_icon;
    private UISprite GM_icon;
    private CustomInlayButton btnStrong;
    private UIEffect effect3;
    /// <summary>
    /// Hint bubble beside btnStrong, created lazily by SetBubbleStateStrong and then only toggled.
    /// </summary>
    private GameObject BubbleGo;
    private BossBubble bossBubble;
    /// <summary>
    /// m_checkTime is both the first delay and the repeat interval, so a value of 30 calls
    /// CheckHornBroadcast after 30 seconds and then every 30 seconds.
    /// </summary>
    void Start()
    {
        go = this.gameObject;
        BroadcastManager msgManager = BroadcastManager.GetInstance();
        if (msgManager.m_isOpen)
        {
            InvokeRepeating("CheckHornBroadcast", msgManager.m_checkTime, msgManager.m_checkTime);
        }
        AppFacade.getInstance().RegisterMediator(new MiniChatMediator(this));
    }

    /// <summary>
    /// Field initializer, so the chat manager is fetched when the component is constructed, before
    /// Start or InitMiniChatUI runs.
    /// </summary>
    private ChatManager CM = ChatManager.GetInstance();
    /// <summary>
    /// Returns null and builds nothing when the chat atlas is not loaded yet; otherwise it creates
    /// every widget under the host object and returns that object.
    /// </summary>
    public GameObject InitMiniChatUI(Transform parent)
    {
        if (CM.uiAtlas == null) return null;
        if (go == null) go = this.gameObject;
        UIPanel mainPanel = go.AddComponent<UIPanel>();
        mainPanel.depth = 2;
        // Each notification icon gets a child red-dot sprite named after "hongdian". Later code
        // finds such a child with FindChild("hongdian") to toggle it.
        TeamIcon = UICreate.createUISprite(go, "icon_zuiduiadd", -187, -25, OnTeamIconClick);
        TeamIcon.transform.localScale = new Vector3(0.9f, 0.9f);
        // The name is the key OnTeamIconClick switches on, because most icons share that one click
        // handler.
        TeamIcon.name = "TeamIcon";
        UICreate.createUISprite(TeamIcon.gameObject, "hongdian", 16, 16, null).depth = 2; 
        TeamIcon.gameObject.SetActive(false);
        // The order of btnlist sets the slot order used by Updatebtnlistbos.
        btnlist.Add(TeamIcon.gameObject);

        MailIcon = UICreate.createUISprite(go, "icon_youjian1", -250, -25, OnTeamIconClick);
        MailIcon.transform.localScale = new Vector3(0.9f, 0.9f);
        MailIcon.name = "MailIcon";
        // isshowmail starts true, but HideMailIcon may already have changed it if it was called
        // before this method.
        MailIcon.gameObject.SetActive(isshowmail);
        MailNewIcon = UICreate.createUISprite(MailIcon.gameObject, "hongdian", 16, 16, null); 
        MailNewIcon.depth = 2;
        MailNewIcon.transform.localScale = new Vector3(0.8f, 0.8f);
        MailNewIcon.gameObject.SetActive(false);
        btnlist.Add(MailIcon.gameObject);

        FchatIcon = UICreate.createUISprite(go, "icon_chat", -65, -25, OnTeamIconClick);
        FchatIcon.transform.localScale = new Vector3(0.9f, 0.9f);
        FchatIcon.name = "FchatIcon";
        UICreate.createUISprite(FchatIcon.gameObject, "hongdian", 16, 16, null).depth = 2; 
        FchatIcon.gameObject.SetActive(false);
        btnlist.Add(FchatIcon.gameObject);
        DaoBaoIcon = UICreate.createUISprite(go, "icon_daobaoxiaoyao", -10, -25, OnTeamIconClick);
        DaoBaoIcon.transform.localScale = new Vector3(0.9f, 0.9f);
        DaoBaoIcon.name = "DaoBaoIcon";
        UICreate.createUISprite(DaoBaoIcon.gameObject, "hongdian", 16, 16, null).depth = 2; 
        DaoBaoIcon.gameObject.SetActive(false);
        btnlist.Add(DaoBaoIcon.gameObject);
		BtnfIcon = UICreate.createUISprite(go, "btnf", -125, -25, OnTeamIconClick,CM.uiAtlas);
		BtnfIcon.transform.localScale = new Vector3(0.9f, 0.9f);
		BtnfIcon.name = "BtnfIcon";
		UICreate.createUISprite(BtnfIcon.gameObject, "hongdian", 16, 16, null).depth = 2;
		BtnfIcon.gameObject.SetActive(false);
		btnlist.Add(BtnfIcon.gameObject);


        CurMarryIcon = UICreate.createUIAtlasImage(go, UrlManager.ModuleAtlasPath("marry", "hy-xi"), 50, -25, 40, 40);
        CurMarryIcon.name = "CurMarryIcon";
        CurMarryIcon.onClick = OnTeamIconClick;
        CurMarryIcon.gameObject.SetActive(false);
        CurMarryIcontween = CurMarryIcon.gameObject.AddComponent<TweenScale>();
        CurMarryIcontween.from = new Vector3(0.8f, 0.8f, 0.8f);
        CurMarryIcontween.to = new Vector3(1.2f, 1.2f, 1.2f);
        CurMarryIcontween.duration = 1f;
        // The curve goes 0 → 0.5 → 0, so each 1-second loop lerps from 0.8 only up to 0.8 + 0.5 ×
        // 0.4 = 1.0 and back, not to the full 1.2.
        CurMarryIcontween.animationCurve = new AnimationCurve(new Keyframe(0, 0f), new Keyframe(0.5f, 0.5f), new Keyframe(1f, 0f));
        CurMarryIcontween.style = UITweener.Style.Loop;
        CurMarryIcontween.enabled = false;
        btnlist.Add(CurMarryIcon.gameObject);
        // This icon exists only when guild red packets are open; otherwise RedPacketIcon stays
        // null, and showRedPacketIcon checks both conditions.
        if (GuildRedPacketManager.GetInstance().m_isopen)
        {
            RedPacketIcon = UICreate.createUISprite(go, "icon_hongbao", -250, 22, OnTeamIconClick, CM.uiAtlas);
            RedPacketIcon.transform.localScale = Vector3.one;
            RedPacketIcon.name = "BtnRedPacket";
            UICreate.createUISprite(RedPacketIcon.gameObject, "hongdian", 16, 16, null).depth = 2;
            RedPacketIcon.gameObject.SetActive(GuildRedPacketManager.GetInstance().isShowRed);
            // The scale is set twice; the later 0.9 is the one that sticks.
            RedPacketIcon.transform.localScale = new Vector3(0.9f, 0.9f);
            btnlist.Add(RedPacketIcon.gameObject);
        }
        MarryRedPacketIcon = UICreate.createUISprite(go, "icon_hongbao", -180, 22, OnTeamIconClick, CM.uiAtlas);
        MarryRedPacketIcon.transform.localScale = Vector3.one;
        MarryRedPacketIcon.name = "MarryRedPacketIcon";
        UISprite hongdian7 = UICreate.createUISprite(MarryRedPacketIcon.gameObject, "hongdian", 16, 16, null);
        hongdian7.depth = 2;
        hongdian7.transform.localScale = 0.8f * Vector3.one;
        MarryRedPacketIcon.gameObject.SetActive(false);
        MarryRedPacketIcon.transform.localScale = new Vector3(0.9f, 0.9f);
        btnlist.Add(MarryRedPacketIcon.gameObject);

        // Uses its own handler, so its name is not matched in OnTeamIconClick.
        NationRedpacket = UICreate.createUISprite(go, "icon_hongbao", -140, -25, OnNationIconClick, CM.uiAtlas);
        NationRedpacket.transform.localScale = Vector3.one;
        NationRedpacket.name = "NationRedpacket";
        UISprite hongdian8 = UICreate.createUISprite(NationRedpacket.gameObject, "hongdian", 16, 16, null);
        hongdian8.depth = 2;
        hongdian8.transform.localScale = new Vector3(0.8f, 0.8f);
        NationRedpacket.gameObject.SetActive(false);
        NationRedpacket.transform.localScale = new Vector3(0.9f, 0.9f);
        btnlist.Add(NationRedpacket.gameObject);

        // The icons keep their creation coordinates until the first Updatebtnlistbos call, because
        // this method never calls it.
        if (FunctionManager.GetInstance().IsOpenedFunction("NationRedPacket"))
        {
            NationRedpacket.gameObject.SetActive(true);
        }

        // Not in btnlist, so it keeps its own position rather than a packed slot.
        ZhiBo_icon = UICreate.createUISprite(go, "zhibo_anniu", -210, 33, OnZhiBoClick, CM.uiAtlas);
        ZhiBo_icon.transform.localScale = Vector3.one;
        ZhiBo_icon.name = "zhibo_anniu";
        ZhiBo_icon.gameObject.SetActive(false);
        // Asks the SDK for the live-stream state only when rvtype is 0. ChangeZhiBoStates shows
        // the icon only for state 0.
        if (ServerConfig.rvtype == 0)
        {
            SDKInterface.SendMessage("GetZhiBoState", "");
        }

        // Created at the same spot as MarryRedPacketIcon; Updatebtnlistbos separates them once
        // both are in the packed row.
        FateIcon = UICreate.createUISprite(go, "icon_yinyuanci", -180, 22, OnTeamIconClick);
        FateIcon.transform.localScale = Vector3.one;
        FateIcon.name = "FateIcon";
        FateIcon.gameObject.SetActive(false);
        FateIcon.transform.localScale = new Vector3(0.6f, 0.6f);
        btnlist.Add(FateIcon.gameObject);

		// The chat background. Its click opens the full chat until RefreshUI disables its
		// collider.
		miniChatBG = UICreate.createUISprite(go, "renwuzhuizong", 0, -25, onClick, null);
		miniChatBG.name = "miniChatBG";
        miniChatBG.pivot = UIWidget.Pivot.Left;
        miniChatBG.SetDimensions(370, 85);
        // The left pivot makes this position the strip's left edge, and the 370x85 size is reused
        // below as the clip rectangle.
        miniChatBG.transform.localPosition = new Vector3(-285,-74);
        miniChatBG.transform.localScale =  Vector3.one;

        // The clipping panel is parented to the caller's transform rather than the host, so chat
        // rows are clipped to the background's 370x85 area with 4-pixel soft edges.
        GameObject UIPanelobj = new GameObject();
        UIPanelobj.name = "UIPanel";
        UIPanelobj.transform.parent = parent;
        UIPanelobj.transform.localPosition = new Vector3(-100, -68);
        UIPanelobj.transform.localScale = Vector3.one;
        UIPanel panel = UIPanelobj.AddComponent<UIPanel>();
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        panel.clipOffset = new Vector2(0f, 0f);
        panel.clipSoftness = new Vector2(4, 4);
        panel.clipRange = new Vector4(0, -5, miniChatBG.width, miniChatBG.height);

        // A single-column table growing upward: RefreshUI inserts each new row as the first child,
        // so the newest line appears at the top.
        GameObject MiniGo = new GameObject();
        MiniGo.name = "MiniGo";
        MiniGo.transform.parent = UIPanelobj.transform;
        MiniGo.transform.localPosition = new Vector3(-190, 40);
        MiniGo.transform.localScale = Vector3.one;
        MiniUITable = MiniGo.gameObject.AddComponent<UITable>();
        MiniUITable.columns = 1;
        MiniUITable.padding = new Vector2(-5, 0);
        MiniUITable.direction = UITable.Direction.Up;
        MiniUITable.transform.localPosition = new Vector3(-175, -40, 0f);
        // Depth 3 draws the chat rows above the host panel's depth 2.
        panel.depth = 3;

         // The position passed here is overridden on the next line; changeHookStates swaps the
         // sprite between the on and off states.
         hookIcon = UICreate.createUISprite(go, "hookingOff", 115f,
                        -370f, OnHookingChange);
		 hookIcon.transform.localPosition = new Vector3 (62f, -10f,-10f);
		 hookIcon.depth =2;
        if (ServerConfig.rvtype==2||ServerConfig.rvtype==3)
        {
             hookIcon.gameObject.SetActive(false); 
        }

        ghlt_icon = UICreate.createUISprite(go, "iconts_xianmeng",
            -304, -52, OnGhClick);
        ghlt_icon.depth = 1;
        // ChangeGhRedPoint looks for this dot by the name "hongdian".
        UISprite redPoint = UICreate.createUISprite(ghlt_icon.gameObject, "hongdian", 15, 20);
        redPoint.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        redPoint.depth = 2;
        redPoint.gameObject.SetActive(false);

        friend_icon = UICreate.createUISprite(go, "iconts_haoyou",
                       -304, -92, OnFriendClick);
        UISprite redPoint2 = UICreate.createUISprite(friend_icon.gameObject, "hongdian", 15, 20);
        redPoint2.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        redPoint2.depth = 2;
        redPoint2.gameObject.SetActive(false);
        bag_icon = UICreate.createUISprite(go, "icon_beibao",
          120, -80, OnBugClick);
        bag_icon.transform.localPosition = new Vector3(120, -80, -10);
        // This red point is bound to the "ExpBag" key, not toggled by this class.
        RedPoint bagRedpoint = UICreate.createRedPoint(bag_icon.gameObject, "ExpBag",7,10);
        bagRedpoint.transform.localScale = new Vector3(0.6f,0.6f,0.6f);
        btnStrong = UICreate.createCustomInlayButton(go, "BtnStrong", "icon_strengthen", "click_Mask", "", 120, -15, onClickHandler, "MyUISettings", false);
        btnStrong.setSize(66, 66);
        btnStrong.gameObject.SetActive(false);
        // The effect is a child of btnStrong, so it is hidden whenever the button is. LoadFinish
        // adjusts its render queue once it has loaded.
        effect3 = UICreate.createEffect(btnStrong.gameObject, UrlManager.ModelPath("GUI_mainicon2", "effects/mainUI"), 0f, 0f, 0f, LoadFinish, true);
        effect3.transform.localPosition = new Vector3(0f, 4.5f, 0f);
        // Sets the strong button's first visibility from the current function list.
        StartStrongButton();
        return go;
    }

    /// <summary>
    /// The parameter is the loaded effect object, which shadows the go field; queue 3000 is applied
    /// to its whole transform tree.
    /// </summary>
    private void LoadFinish(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3000);
    }

    /// <summary>
    /// Copies the manager's function list into a new list for the window, places the window, and
    /// hides the hint bubble once the button has been used.
    /// </summary>
    private void onClickHandler(GameObject go)
    {
        StrongBttonData data = new StrongBttonData();
        data.m_fuctonBtn = new List<string>(StrongManager.GetInstance().ReturnFunction());
        data.m_title = LanUtil.getValue(273054);
        data.m_panelType = StrongPanelType.Strong;
        StrongButtonWindow window = StrongButtonWindow.GetInstance();
        window.SetPosition(-404f, -300f, 0f);
        window.setDataBtton(data);
        SetBubbleStateStrong(false);
    }

    /// <summary>
    /// Showing creates the bubble on first use and reactivates it later. Hiding before it exists
    /// does nothing.
    /// </summary>
    public void SetBubbleStateStrong(bool isShow)
    {
        if (isShow)
        {
            if (BubbleGo == null)
                BubbleGo = CreateBubbleStrong();
            else
                BubbleGo.gameObject.SetActive(true);
        }
        else
        {
            if (BubbleGo != null)
                BubbleGo.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Below level 45 this does nothing, so the button keeps whatever state it already has.
    /// </summary>
    public void UpDateStrongBtton()
    {
        if (PlayerData.getInstance().data.level >= 45)
            ShowHideBtnStrong(StrongManager.GetInstance().GetFunctionCount() > 0);
    }

    /// <summary>
    /// With exactly one suggested function the glow effect is hidden; with two or more it shows;
    /// with none the whole button is hidden.
    /// </summary>
    private void StartStrongButton()
    {
        if (StrongManager.GetInstance().ReturnFunction().Count > 0)
        {
            btnStrong.gameObject.SetActive(true);
            if (StrongManager.GetInstance().ReturnFunction().Count == 1)
                effect3.gameObject.SetActive(false);
            else
                effect3.gameObject.SetActive(true);
        }
        else
        {
            btnStrong.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The effect rule matches StartStrongButton. Hiding the button also hides the bubble, but
    /// showing the button does not bring the bubble back.
    /// </summary>
    public void ShowHideBtnStrong(bool isShow)
    {
        if (btnStrong != null)
        {
            btnStrong.gameObject.SetActive(isShow);
            if (StrongManager.GetInstance().ReturnFunction().Count == 1)
                effect3.gameObject.SetActive(false);
            else
                effect3.gameObject.SetActive(true);
        }
        if (!isShow)
            SetBubbleStateStrong(isShow);
    }

    private GameObject CreateBubbleStrong()
    {
        // The bubble is parented to btnStrong, so it follows the button's visibility.
        GameObject bubble = UICreate.createGameObject(btnStrong.gameObject, 0f, 0f, 0f);
        UISprite bg = UICreate.createUISprite(bubble, "z-xuanz4", 0, 0, null);
        bg.depth = -3;
        bg.SetDimensions(175, 80);
        // Rotating the background 180 degrees flips its artwork.
        bg.transform.rotation = Quaternion.Euler(0f, 0f, -180f);
        UILabel label = UICreate.createLabelType(bubble, LanUtil.getValue("点击立即变强"), 101, -66, 0, 220, 68, 18);
        label.depth = -2;
        TweenPosition tween = bubble.AddComponent<TweenPosition>();
        tween.style = UITweener.Style.PingPong;
        tween.duration = 2f;
        // Ping-pongs 10 units between x -115 and -125 every 2 seconds, to the left of the button.
        tween.from = new Vector3(-115f, 0f, 0f);
        tween.to = new Vector3(-125f, 0f, 0f);
        bubble.AddComponent<GuideTipsView>().sort = 1;
        return bubble;
    }

    private void OnBugClick(GameObject go) { 
        FunctionManager.GetInstance().DoFunction("Bag");
    }


    /// <summary>
    /// Shows the function's warning and stops when "Feedback" is not opened; otherwise opens the
    /// opinion panel.
    /// </summary>
    private void OnGMClick(GameObject go) {
        if (!FunctionManager.GetInstance().IsOpenedFunction("Feedback"))
        {
            FunctionManager.GetInstance().ShowWarn("Feedback");
            return;
        }
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("opinionPanel"));
    }

    /// <summary>
    /// Opening the friend function also clears its red dot.
    /// </summary>
    private void OnFriendClick(GameObject go) {
        FunctionManager.GetInstance().DoFunction("Friend");
        ChangeFriendRedPoint(false);
    }

    /// <summary>
    /// Returns quietly while the icon has not been created by InitMiniChatUI.
    /// </summary>
    public void ChangeFriendRedPoint(bool isShow)
    { 
        if(friend_icon == null)
            return;
        friend_icon.transform.FindChild("hongdian").gameObject.SetActive(isShow);
    }

    /// <summary>
    /// Players outside a faction get a floating message and no chat. Type 4 is the same type
    /// RefreshUI drops for such players.
    /// </summary>
    private void OnGhClick(GameObject go) { 
        if(!FactionManager.GetInstance().Isinfaction()){
            FloatTextControl.addCenterMulti(LanUtil.getValue(265015));
            return;        
        }
        CM.Chattype = 4;
        CM.OpenChatUI();
        ChangeGhRedPoint(false);
    }

    public void ChangeGhRedPoint(bool isShow){ 
        if(ghlt_icon == null) 
            return;
        ghlt_icon.transform.FindChild("hongdian").gameObject.SetActive(isShow);
    }

    private void OnHookingChange(GameObject go)
    {
        HookControl.Instance.HookChange();
    }

    /// <summary>
    /// true selects the on sprite, false the off sprite.
    /// </summary>
    public void changeHookStates(bool status)
    {
        if (status)
        {
            hookIcon.spriteName = "hookingOn";
        }
        else
        {
            hookIcon.spriteName = "hookingOff";
        }
    }

    private void OnNationIconClick(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("AllPeopleRedPacketWindow"));  //打开全民红包
    }

    /// <summary>
    /// Changes visibility, refreshes the dot and repacks the icon row. This method does no null
    /// check, so InitMiniChatUI must have run first.
    /// </summary>
    public void SetNationRedPacketState(bool state)
    {
        NationRedpacket.gameObject.SetActive(state);
        SetNationRedPacketRedPoint();
        Updatebtnlistbos();
    }

    /// <summary>
    /// The dot follows RedPointManager's state for this id, read at the time of the call.
    /// </summary>
    public void SetNationRedPacketRedPoint()
    {
        bool isShow = RedPointManager.GetInstance().IsShow(294);
        NationRedpacket.gameObject.transform.FindChild("hongdian").gameObject.SetActive(isShow);
    }
    /// <summary>
    /// Hides the icon before asking the SDK to log in to the live stream.
    /// </summary>
    private void OnZhiBoClick(GameObject go)
    {
        ZhiBo_icon.gameObject.SetActive(false);
        SDKInterface.SendMessage("LoginZhiBo", "");
    }
    /// <summary>
    /// Only state 0 shows the icon; any other value hides it.
    /// </summary>
    public void ChangeZhiBoStates(int state)
    {
        if (state == 0)
        {
            ZhiBo_icon.gameObject.SetActive(true);
        }
        else
        {
            ZhiBo_icon.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Background tap opens the full chat window.
    /// </summary>
    private void onClick(GameObject go)
    {
        CM.OpenChatUI();
    }
	
	void Update () {

	}
	
	void OnDestroy(){
	}

    public void OpenChatUI()
    {

    }

    /// <summary>
    /// obj is expected to be a ChatContent. For any other object the cast gives null, and the reads
    /// of its fields below would throw.
    /// </summary>
    internal void RefreshUI(object obj)
    {
        if (MiniUITable == null) return;
        Chackchillnum();
        ChatContent newcontent = obj as ChatContent;
        GameObject resitem = new GameObject();
        resitem.name = "SContent";
        resitem.transform.parent = MiniUITable.transform;
        // First sibling plus the table's Up direction keeps the newest row on top and the oldest
        // at the last index, which Chackchillnum removes.
        resitem.transform.SetAsFirstSibling();
        resitem.transform.localScale = Vector3.one;
        MiniContentView SecondView = resitem.AddComponent<MiniContentView>();
        // The original type is kept for the view's last argument. Types 7 and 8 are rewritten to 0
        // on the caller's own object, so that object keeps type 0 afterward.
        int blateType = newcontent.type;
        if (newcontent.type == 7 || newcontent.type == 8)
        {
            newcontent.type = 0;
        }
        if (newcontent.type == 4 && !FactionManager.GetInstance().Isinfaction())
            return;
        SecondView.InitMiniContentView(newcontent.type, newcontent.content, newcontent.sourName, newcontent.subType, newcontent.kind, blateType);
        // Sets the flag and also calls Reposition, so the rows are laid out now as well as on the
        // table's next update.
        MiniUITable.repositionNow = true;
        MiniUITable.Reposition();
        if (MiniUITable != null)
        {
            if (MiniUITable != null)
            {
                if (MiniUITable.transform.childCount > 0)
                {
                    // Once any row exists, the background no longer receives taps, so onClick
                    // stops opening chat from here.
                    miniChatBG.GetComponent<BoxCollider>().enabled = false;
                }
            }
        }

    }
    /// <summary>
    /// Runs before a row is added. With 5 or more rows it destroys the last child, which is the
    /// oldest, so the list stays short.
    /// </summary>
    private void Chackchillnum()
    {
        if (MiniUITable == null)
            return;
        int chidrennum = MiniUITable.transform.childCount;
        if (chidrennum > 4)
        {
            GameObject destorptgw = MiniUITable.transform.GetChild(chidrennum - 1).gameObject;
            Destroy(destorptgw);
            MiniUITable.repositionNow = true;
        }
    }

    /// <summary>
    /// Only icons in this list are packed; ZhiBo_icon, hookIcon and the side buttons are placed
    /// separately.
    /// </summary>
    List<GameObject> btnlist = new List<GameObject>();

    /// <summary>
    /// Visible icons take slots in list order. Slots 0–5 sit at y -8 with x = -260 + 50 × slot
    /// (slot 5 → x -10); slots 6 and up go to y 39 with x restarting, so slot 7 → (-210, 39).
    /// Hidden icons take no slot.
    /// </summary>
    private void Updatebtnlistbos() {
       if (btnlist == null)
            return;
        int count = 0;
        for (int i = 0; i < btnlist.Count; i++) {
            if (btnlist[i].gameObject.activeSelf) {
                btnlist[i].transform.localPosition = new Vector3(-260 + 50 * (count >= 6 ? count - 6 : count),
                    (count >= 6 ? 39 : -8), 0);
                count++;
            }
        }
    }


    /// <summary>
    /// Remembered mail visibility, read by InitMiniChatUI and set by HideMailIcon.
    /// </summary>
    bool isshowmail= true;
    /// <summary>
    /// Dispatches on the clicked object's name; any unmatched name, FchatIcon included, falls
    /// through to the friend branch. It ends by repacking because several branches hide their icon.
    /// </summary>
    internal void OnTeamIconClick(GameObject go){

        if (go.name == "MailIcon")
        {
            // While the manager's new-mail flag is set, this opens the opinion panel instead of
            // the mailbox.
            if (MailManager.GetInstance().showNewMailIcon)
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("opinionPanel"));
            else
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("mail"));
        }
        else
        if (go.name == "TeamIcon")
        {
            TeamIcon.gameObject.SetActive(false);
            TeamManager.GetInstance().opentype = 2;
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ApplylistPanel"));
        }
        else if (go.name == "BtnfIcon")
        {
			// First click while FriendsnotifyT is set clears it and opens the team panel, keeping
			// the icon only if a friend invite exists. A later click hides the icon, clears the
			// invite flag and opens the request list.
			if(FriendsManager.GetInstance().FriendsnotifyT)
			{
                BtnfIcon.gameObject.SetActive(FriendsManager.GetInstance().haveInviteFriend);
				FriendsManager.GetInstance().FriendsnotifyT = false;
				AppFacade.getInstance().SendNotification ("menuOpen", new ModuleParam ("FriendTeamCPanel"));
			}
			else{
				BtnfIcon.gameObject.SetActive(false);
				FriendsManager.GetInstance().haveInviteFriend = false;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FriendRequestlistPanel"));
			}
        }
        else if (go.name == "DaoBaoIcon")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ObtainDaoBaoGainTip"));
        }
        else if (go.name == "BtnRedPacket")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GuildRedPacketWindow"));
        }
        else if (go.name == "CurMarryIcon")
        {
            // Sends a notification with no body instead of opening a menu.
            AppFacade.getInstance().SendNotification("sgetTodayMarryParty");
        }
        else if (go.name == "MarryRedPacketIcon")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("MraayRedPacktWindow"));
        }
        else if (go.name == "FateIcon")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("MarryFateWindow"));
        }
        else
        {
            FchatIcon.gameObject.SetActive(false);
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("friend"));
        }
        Updatebtnlistbos();
    }

    /// <summary>
    /// Turns only the pulse on or off. When stopping, it resets the scale to 0.9, because the tween
    /// leaves the icon at whatever size it reached.
    /// </summary>
    public void showCurMarryIcon(bool state)
    {
        if (CurMarryIcontween != null)
        {
            CurMarryIcontween.enabled = state;
            if (!state)
            {
                CurMarryIcon.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            }
        }
    }
	/// <summary>
	/// The tween check stands in for "InitMiniChatUI has run"; this method is the one that changes
	/// the icon's visibility.
	/// </summary>
	public void ToshowCurMarryIcon(bool state)
	{
		if (CurMarryIcontween != null)
		{
			CurMarryIcon.gameObject.SetActive(state);
			Updatebtnlistbos();
		}
	}
    public void showTeamtipsIcon()
    {
        if (TeamIcon != null)
        {
            TeamIcon.gameObject.SetActive(true);
            Updatebtnlistbos();
        }
    }

    public void showBtnfIcon()
    {
        if (BtnfIcon != null)
        {
            BtnfIcon.gameObject.SetActive(true);
            Updatebtnlistbos();
        }
    }
    public void showFchatIcon()
    {
        if (FchatIcon != null)
        {
            FchatIcon.gameObject.SetActive(true);
            Updatebtnlistbos();
        }
    }

    /// <summary>
    /// Shows both the mail icon and its new-mail dot.
    /// </summary>
    public void showMailNewIcon()
    {
        if (MailNewIcon != null)
        {
            MailIcon.gameObject.SetActive(true);
            MailNewIcon.gameObject.SetActive(true);
            Updatebtnlistbos();
        }
    }
    public void HideMailNewIcon()
    {
        if (MailNewIcon != null)
        {
            MailNewIcon.gameObject.SetActive(false);
            Updatebtnlistbos();
        }
    }
    /// <summary>
    /// Hides the mail icon, then always calls the mail manager, even before the icon exists.
    /// </summary>
    public void HideOpinionMailIcon()
    {
        if (MailIcon != null)
        {
            MailIcon.gameObject.SetActive(false);
            Updatebtnlistbos();
        }
        MailManager.GetInstance().ishaveunlook();
    }
    /// <summary>
    /// 1 means show; any other value hides. The value is stored, so it also applies when
    /// InitMiniChatUI runs later.
    /// </summary>
    public void HideMailIcon(int isshow)
    {
        isshowmail = isshow == 1;
        if (MailIcon != null)
        {
            MailIcon.gameObject.SetActive(isshowmail);
            Updatebtnlistbos();
        }
    }

    /// <summary>
    /// No null check, so InitMiniChatUI must have run before this is called.
    /// </summary>
    public void showDaoBaoIcon(bool isShow)
    {
        DaoBaoIcon.gameObject.SetActive(isShow);
        Updatebtnlistbos();
    }

    /// <summary>
    /// Does nothing when guild red packets are closed or the icon was never created.
    /// </summary>
    public void showRedPacketIcon(bool isShow = true)
    {
        if (GuildRedPacketManager.GetInstance().m_isopen)
        {
            if (RedPacketIcon != null)
            {
                RedPacketIcon.gameObject.SetActive(isShow);
                Updatebtnlistbos();
            }
        }
    }
    public void showMarryRedPacketIcon(bool isShow = true)
    {
        if (MarryRedPacketIcon != null)
        {
            MarryRedPacketIcon.gameObject.SetActive(isShow);
            Updatebtnlistbos();
        }
    }


    public void showFateIcon(bool isShow = true)
    {

        if (FateIcon != null)
        {
            FateIcon.gameObject.SetActive(isShow);
            Updatebtnlistbos();
        }
    }
 

    /// <summary>
    /// Called by name through InvokeRepeating in Start, so renaming it stops the scheduled check.
    /// </summary>
    void CheckHornBroadcast()
    {
        BroadcastManager.GetInstance().CheckPlayer();
    }

    /// <summary>
    /// Skips the bubble for the NPC currently being tracked, for ids with no boss data, and when
    /// the host does not exist yet.
    /// </summary>
    public void ShowBossBubble(int id)
    {
        if (go == null) return;
        if (NpcTalkConfig.selectNpcId == id) return;//追踪的时候就不显示冒泡
        Dictionary<string, object> dic = ObtainTreasureManager.getinstance().getBubbleBossByID(id);
        if (dic == null) return;
        int needLv = 0;
        // The data must have a "level" entry. A value that does not parse leaves needLv at 0.
        int.TryParse(dic["level"].ToString(), out needLv);
        int plv = PlayerData.getInstance().data.level;
        // Shows when the boss is at most 15 levels above the player and at most 50 below: with
        // needLv 60 and plv 50 it shows (60−50=10); with plv 40 it does not (20 > 15).
        if (dic != null && needLv - plv <= 15 && plv - needLv <= 50 )
        {
            // One bubble is created under the host and reused; later calls only change its id and
            // reactivate it.
            if (bossBubble == null) bossBubble = UICreate.create<BossBubble>(go, 5f, 6f, 0f);
            bossBubble.id = id;
            bossBubble.gameObject.SetActive(true);
        }
    }
}
