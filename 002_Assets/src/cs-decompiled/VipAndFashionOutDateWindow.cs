/*
 * Popup about the player's VIP privilege or a fashion item, showing remaining time when one is
 * given and a button that opens the charge window or the mall. A caller gets the single instance,
 * puts a Hashtable into myData, then calls CallShow with the kind of notice. When the base window
 * runs OnStart, it sizes the window and builds every widget in InitUI. InitUI then fills them
 * through ShowVipContent or ShowFashionContent according to the stored type. Both fill methods can
 * be called again later to refresh the labels, and either button destroys the window.
 */
using System;
using System.Collections;
using AssemblyCSharp;
using Proto;
using UnityEngine;

public class VipAndFashionOutDateWindow : Window
{
    private static VipAndFashionOutDateWindow instance;

    private CustomInlayButton closeBtn;

    private UIAtlasSimpleBg titleBg;
    private UIAtlasSimpleBg titleSprite;
    private UIAtlasSimpleBg contentBg;
    private UIAtlasSimpleBg contentBg_2;
    private UIAtlasSimpleBg contentSprite;
    private UILabel dealLabel;
    private UILabel nameLabel;
    private UILabel yourLabel;
    private UILabel equipLabel;
    private UILabel outDataLabel;
    private UILabel contentLabel;
    private UILabel tipsLabel;
    private CustomInlayButton OKButton;

    private VipAndFashionOutDateType type;
    /// <summary>
    /// Keys read by the fill methods: "data" (ProtoFashionTipInfo) and "isLimit" (bool) for
    /// fashion, "vipType" and "vipValue" (both int) for VIP.
    /// </summary>
    public Hashtable myData;
    private ToolVO martialData;

    /// <summary>
    /// On first call this creates a new GameObject named after the class and adds this component to
    /// it; later calls return the same component.
    /// </summary>
    public static VipAndFashionOutDateWindow GetInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject();
            instance = go.AddComponent<VipAndFashionOutDateWindow>();
            go.name = "VipAndFashionOutDateWindow";
        }
        return instance;
    }

    protected override void OnStart()
    {
        setSize(560,364);
        setBGStyle("cellbg1");
        InitUI();
    }

    protected void InitUI()
    {
        // The base window's close button is hidden and replaced by a custom one at (553,45), drawn
        // at depth 10.
        btnClose.gameObject.SetActive(false);
        closeBtn = UICreate.createCustomInlayButton(content, "closeBtn", "closebtn_up", "closebtn_press", "", 553, 45, OnCloseClick, "MyUISettings");
        closeBtn.setDepth(10);

        titleBg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("vipAndFashionOutDate", "od_title_bg"), 278, 13, 1, 1);
        titleBg.name="TitleBg";
        // Each widget takes the next free depth under content as it is created, so creation order
        // is drawing order and later widgets draw over earlier ones.
        titleBg.depth = NGUITools.CalculateNextDepth(content);

        titleSprite = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("vipAndFashionOutDate", "od_title_vip"), 293, 14, 1, 1);
        titleSprite.name = "TitleSprite";
        titleSprite.depth = NGUITools.CalculateNextDepth(content);

        // The wide 532x265 sliced panel is built before the 223x223 one so the smaller panel and
        // its picture draw on top of it.
        contentBg_2 = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("vipAndFashionOutDate", "od_bg"), 280, -140, 1, 1);
        contentBg_2.name = "ContentBg_2";
        contentBg_2.type = UISprite.Type.Sliced;
        contentBg_2.SetDimensions(532, 265);
        contentBg_2.depth = NGUITools.CalculateNextDepth(content);

        contentBg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("vipAndFashionOutDate", "od_bg"), 130, -155, 1, 1);
        contentBg.name = "ContentBg";
        contentBg.type = UISprite.Type.Sliced;
        contentBg.SetDimensions(223, 223);
        contentBg.depth = NGUITools.CalculateNextDepth(content);

        contentSprite = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("vipAndFashionOutDate", "od_content_vip"), 130, -154, 1, 1);
        contentSprite.name = "ContentSprite";
        contentSprite.depth = NGUITools.CalculateNextDepth(content);

        dealLabel = UICreate.createNormalLabel(content, LanUtil.getValue(105729), 72, -28, 100, 30, 20);
        dealLabel.name = "DealLabel";
        dealLabel.fontSize = 23;
        dealLabel.pivot = UIWidget.Pivot.Center;
        // The position is written again after the pivot change so the label's centre, rather than
        // its former pivot point, sits at (72,-28); yourLabel gets the same treatment.
        dealLabel.transform.localPosition = new Vector3(72, -28);
        dealLabel.depth = NGUITools.CalculateNextDepth(content);

        // Created empty at the origin; the fill methods set its text and move it to the right edge
        // of dealLabel.
        nameLabel=UICreate.createColorLabel(content, "",0,0, 100, 30,20);
        nameLabel.name = "NameLabel";
        nameLabel.fontSize = 23;
        nameLabel.depth = NGUITools.CalculateNextDepth(content);
        UICreate.addlabelShadow(nameLabel);

        yourLabel = UICreate.createColorLabel(content, LanUtil.getValue(105726), 304, -60, 100, 30, 20);
        yourLabel.name = "YourLabel";
        yourLabel.fontSize = 23;
        yourLabel.depth = NGUITools.CalculateNextDepth(content);
        yourLabel.pivot = UIWidget.Pivot.Center;
        yourLabel.transform.localPosition = new Vector3(304, -60);
        UICreate.addlabelShadow(yourLabel);

        equipLabel = UICreate.createColorLabel(content, "", 0, 0, 100, 30, 20);
        equipLabel.name = "EquipLabel";
        equipLabel.fontSize = 23;
        equipLabel.pivot = UIWidget.Pivot.Center;
        equipLabel.depth = NGUITools.CalculateNextDepth(content);
        UICreate.addlabelShadow(equipLabel);

        outDataLabel = UICreate.createColorLabel(content, LanUtil.getValue(105727), 247, -96, 100, 30, 20);
        outDataLabel.name = "OutDataLabel";
        outDataLabel.fontSize = 23;
        outDataLabel.depth = NGUITools.CalculateNextDepth(content);
        UICreate.addlabelShadow(outDataLabel);

        contentLabel = UICreate.createNormalLabel(content, LanUtil.getValue(105720),247,-114, 100, 30, 20);
        contentLabel.name = "ContentLabel";
        contentLabel.fontSize = 23;
        // Fixed width of 296 with ResizeHeight, so long text wraps and the label grows in height
        // instead of width.
        contentLabel.SetDimensions(296, 92);
        contentLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        contentLabel.depth = NGUITools.CalculateNextDepth(content);

        tipsLabel = UICreate.createNormalLabel(content, LanUtil.getValue(105721), 18, -277, 100, 30, 20);
        tipsLabel.name = "TipsLabel";
        tipsLabel.fontSize = 15;
        tipsLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
        tipsLabel.depth = NGUITools.CalculateNextDepth(content);

        OKButton = UICreate.createCustomInlayButton(content, "OKButton", "welfare_listbg_selected", "welfare_listbg_selected", "", 385, -238, OnButtonDidClick, "MyUISettings");
        OKButton.setDepth(NGUITools.CalculateNextDepth(content));
        OKButton.setTextlabelPosition(Vector3.zero);

        // type must already be set here because InitUI reads it, and any value other than Vip
        // takes the fashion path. If myData is null, the fill method returns early and the default
        // texts set above remain.
        if (type == VipAndFashionOutDateType.Vip) {
            ShowVipContent(myData);
        }
        else {
            ShowFashionContent(myData);
        }
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        // The window's panel gets a fresh popup depth, then the panel holding btnClose is put 5
        // above it so that button stays in front; each step runs only when the UIPanel it needs
        // exists.
        if (this.getParent().GetComponent<UIPanel>())
			this.getParent().GetComponent<UIPanel>().depth = PopupUtil.getNewDepth();
		if (btnClose.transform.parent.GetComponent<UIPanel>() && this.getParent().GetComponent<UIPanel>())
			btnClose.transform.parent.GetComponent<UIPanel>().depth = this.getParent().GetComponent<UIPanel>().depth + 5;
    }

    #region method
    public void CallShow(VipAndFashionOutDateType type)
    {
        // Stored before show() because InitUI picks the content from it when the window is built.
        this.type = type;
        
        show();
    }

    public void ShowFashionContent(Hashtable data)
    {
        // myData is replaced even by null; the label writes below assume InitUI has already
        // created the labels.
        this.myData = data;
        if (data == null)
            return;
        if (titleSprite!=null)
        {
            titleSprite.Url = UrlManager.ModuleAtlasPath("vipAndFashionOutDate", "od_title_fashion");
        }
        if (contentSprite!=null)
        {
            contentSprite.Url = UrlManager.ModuleAtlasPath("vipAndFashionOutDate", "od_content_fashion");
        }

        nameLabel.text = PlayerData.getInstance().data.nickname;
        // dealLabel is centre-pivoted, so its x plus half its width is its right edge: with x 72
        // and width 100 the name goes to (122,-28). width is an int, so the half is rounded down.
        nameLabel.transform.localPosition = dealLabel.transform.localPosition + new Vector3(dealLabel.width/2, 0,0);

        // data must hold a ProtoFashionTipInfo under "data" and a bool under "isLimit"; a wrong
        // type or a missing key makes the reads below throw.
        ProtoFashionTipInfo fashionInfo = data["data"] as ProtoFashionTipInfo;

        ToolVO itemVo = MoreUtil.PackVo(fashionInfo.fashion_id.ToString());
        equipLabel.text = itemVo.name;
        // Both labels are centre-pivoted, so adding both half-widths leaves a 4-unit gap between
        // them. yourLabel at x 304 with width 100 and an item name 80 wide puts the name's centre
        // at 304+50+40+4 = 398.
        equipLabel.transform.localPosition = yourLabel.transform.localPosition + new Vector3(yourLabel.width / 2 + equipLabel.width / 2 + 4, 0, 0);

        contentLabel.text = string.Format(LanUtil.getValue(105722), fashionInfo.fashion_force);

        if ((bool)data["isLimit"])
        {
            // left_sec is turned into text by transSeconds1 and placed into text 105728; without a
            // limit the fixed text 105727 is shown instead.
            outDataLabel.text = string.Format(LanUtil.getValue(105728), TimeTransform.getInstance().transSeconds1(fashionInfo.left_sec, true));
        }
        else
        {
            outDataLabel.text = LanUtil.getValue(105727);
        }
        
        OKButton.setText(LanUtil.getValue(105725));

        tipsLabel.text = LanUtil.getValue(105723);
    }

    public void ShowVipContent(Hashtable data)
    {
        this.myData = data;
        if (data == null)
            return;
        if (titleSprite!=null)
        {
            titleSprite.Url = UrlManager.ModuleAtlasPath("vipAndFashionOutDate", "od_title_vip");
        }
        if (contentSprite!=null)
        {
            contentSprite.Url = UrlManager.ModuleAtlasPath("vipAndFashionOutDate", "od_content_vip");
        }

        nameLabel.text = PlayerData.getInstance().data.nickname;
        nameLabel.transform.localPosition = dealLabel.transform.localPosition + new Vector3(dealLabel.width / 2, 0, 0);
        
        // vipType and vipValue must be boxed int values; a missing key or a boxed long fails on
        // the unboxing cast.
        equipLabel.text = getVipStr((int)data["vipType"]);
        equipLabel.transform.localPosition = yourLabel.transform.localPosition + new Vector3(yourLabel.width / 2 + equipLabel.width / 2 + 4, 0, 0);

        // A positive vipValue is shown as remaining time, e.g. 3600 goes through transSeconds1
        // into text 105728; zero or less shows the fixed text instead.
        if ((int)data["vipValue"]>0)
        {
            outDataLabel.text = string.Format(LanUtil.getValue(105728), TimeTransform.getInstance().transSeconds1((int)data["vipValue"], true));
        }
        else
        {
            outDataLabel.text = LanUtil.getValue(105727);
        }

        contentLabel.text = LanUtil.getValue(105720);
        OKButton.setText(LanUtil.getValue(105724));
        tipsLabel.text = LanUtil.getValue(105721);
    }

    #endregion

    // 点击中间按钮
    void OnButtonDidClick(GameObject obj)
    {
        // Fashion notices open the Mall module with the extra string argument "4", built by 4+"".
        // Every other type opens ChargeWindow, and in both cases the window is destroyed after the
        // notification is sent.
        if (type == VipAndFashionOutDateType.Fashion)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 1, null, 4+""));
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow",0,0));
        }
        this.destroy();
    }

    void ShowRechargeWindow()
    {
        // Opens PayWindow only when MainWinUtil.isOpenCharge is true; otherwise an alert with text
        // 105709 appears.
        if (MainWinUtil.isOpenCharge)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PayWindow", 0, 0));
        }
        else
        {
            OperateAlert.getInstance().show(LanUtil.getValue(105709));
        }
    }



    public void rPrice(MallItemVO shopVO)
    {
        // The mall item is attached only when martialData exists; otherwise nothing happens.
        if (martialData != null)
        {
            martialData.mallData = shopVO;
            Debug.Log("VIPAndFashionOutDataWindow 打开buywindow");
        }
    }

    string getVipStr(int type)
    {
        // Types 100, 101 and 102 map to texts 105716 to 105718; any other value, 0 included, gets
        // 105719.
        if (type == 100)
        {
            return LanUtil.getValue(105716);
        }
        else if (type == 101)
        {
            return LanUtil.getValue(105717);
        }
        else if (type == 102)
        {
            return LanUtil.getValue(105718);
        }

        return LanUtil.getValue(105719);
    }

    string getVipColor(int type,string str)
    {
        // Wraps the string in NGUI colour markup, where [-] restores the previous colour; 100 and
        // 101 share one colour and unlisted types get the fallback.
        if (type == 0)
        {
            return "[ffff00]" + str + "[-]";
        }
        else if (type == 100)
        {
            return "[00a8ff]" + str + "[-]";
        }
        else if (type == 101)
        {
            return "[00a8ff]" + str + "[-]";
        }
        else if (type == 102)
        {
            return "[CC00FF]" + str + "[-]";
        }

        return "[ffb400]" + str + "[-]";
    }

    void OnCloseClick(GameObject go)
    {
        this.destroy();
    }

    public override void destroy()
    {
        base.destroy();
    }
}
