/*
 * Shows one drag-list row with two side-by-side options from the "Strongupgrade" config: a left
 * option from the entry's "timeUp" object and a right option picked from its "moneyUp" bands by
 * the player's VIP level. initData must be called first. It creates the child widgets, reads the
 * config entry keyed by data.ToString(), fills icons, texts and backgrounds, sets the finish or
 * tuijian marker through type-specific checks, and copies the navigation fields into UpgradeLVO
 * and UpgradeRVO. A click on either background checks the option's Openname with FunctionManager,
 * then either shows a warning or calls openUI, which turns the option's type into a menu
 * notification or a panel call. CreateEffect adds effects onto both backgrounds, so it needs the
 * widgets from initData.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class UpgradeCell : MonoBehaviour
{
    private UILabel m_descLeftlabel;
    private UILabel m_descRightlabel;
    private UILabel m_lvLeftLabel;
    private UILabel m_lvRightLabel;
    private UIAtlasSimpleBg single_grid;
    private UISprite m_iconSpr1;
    private UISprite m_iconSpr2;
    private UISprite up_arrow;
    private UIAtlasImage sprBg1;
    private UIAtlasImage sprBg2;
    private UIAtlasImage finish;
    private UIAtlasImage tuijian;
    
    private UnityEngine.BoxCollider box1;
    private UnityEngine.BoxCollider box2;

    private object _data;

    /// <summary>
    /// itemData is this row's config entry. LeftData is its "timeUp" object, and RightData is its
    /// "moneyUp" object, whose children are VIP-level bands.
    /// </summary>
    public Dictionary<string, object> itemData;
    public Dictionary<string, object> LeftData;
    public Dictionary<string, object> RightData;

    /// <summary>
    /// These hold what the click handlers need (Openname, uiID, type, page, toolId). The left one
    /// comes from LeftData and the right one from the chosen VIP band.
    /// </summary>
    private UpgradeStrongLData UpgradeLVO;
    private UpgradeStrongRData UpgradeRVO;

    /// <summary>
    /// Every widget field is assigned only here, and each call adds a new container. initData calls
    /// it once, before any field is read.
    /// </summary>
    private void createChildren()
    {
        int num;

        GameObject container = UICreate.createGameObject(transform.gameObject, 0, 0, 0);
        //one
        sprBg1 = UICreate.createUIAtlasImage(container, UrlManager.ModuleAtlasPath("strongUpgrade", "viptq_btn2"), -214, 0,  374, 76);    
        sprBg1.setDepth(1);
        sprBg1.onClick = onLeft;
        // UIDragPanelContents lets a drag that starts on a clickable background scroll the
        // enclosing drag panel.
        sprBg1.gameObject.AddComponent<UIDragPanelContents>();

        //two
        sprBg2 = UICreate.createUIAtlasImage(container, UrlManager.ModuleAtlasPath("strongUpgrade", "viptq_btn1"), 209, 0, 374, 76);
        sprBg2.setDepth(1);
        sprBg2.onClick = onRight;
        sprBg2.gameObject.AddComponent<UIDragPanelContents>();

        // num is the label type shared by all four labels.
        num = 116;
        m_descLeftlabel = UICreate.createLabelType(container, "",  num, 0, 0, 180, 30, 18);
        m_descLeftlabel.pivot = UIWidget.Pivot.Left;
        m_descLeftlabel.depth = 2;
        m_descLeftlabel.gameObject.transform.localPosition = new Vector3(-335, 0, 0);
        m_descRightlabel = UICreate.createLabelType(container, "",  num, 0, 0, 180, 30, 18);
        m_descRightlabel.pivot = UIWidget.Pivot.Left;
        m_descRightlabel.depth = 2;
        m_descRightlabel.gameObject.transform.localPosition = new Vector3(89, 0, 0);

        // A right pivot fixes each label's right edge at its x position, so jump texts of any
        // length end at the same point.
        m_lvLeftLabel = UICreate.createLabelType(container, "desc1", num, 0, 0, 116, 47, 18);
        m_lvLeftLabel.pivot = UIWidget.Pivot.Right;
        m_lvLeftLabel.depth = 2;
        m_lvLeftLabel.gameObject.transform.localPosition = new Vector3(-52, 0, 0);
        m_lvRightLabel = UICreate.createLabelType(container, "desc2", num, 0, 0, 116, 47, 18);
        m_lvRightLabel.pivot = UIWidget.Pivot.Right;
        m_lvRightLabel.depth = 2;
        m_lvRightLabel.gameObject.transform.localPosition = new Vector3(368, 0, 0);
        //icon   
        m_iconSpr1 = UICreate.createUISprite(container, "icon_chengjiu", -365, 0, null, null);
        m_iconSpr1.depth = 2;
        m_iconSpr1.SetDimensions(55, 65);
        m_iconSpr2 = UICreate.createUISprite(container, "icon_chengjiu", 58, 0, null, null);
        m_iconSpr2.depth = 2;
        m_iconSpr2.SetDimensions(55, 65);

        //finish ok
        finish = UICreate.createUIAtlasImage(container, UrlManager.ModuleAtlasPath("strongUpgrade", "viptq_gou"), 424, 0, 33, 28);
        finish.gameObject.SetActive(false);     
        //tuijian
        tuijian = UICreate.createUIAtlasImage(container, UrlManager.ModuleAtlasPath("strongUpgrade", "viptq_jian"), 424, 0, 40, 40);
        tuijian.gameObject.SetActive(false);     
        //add
        up_arrow = UICreate.createUISprite(container, "up_arrow", 381, 0, null, null);
        up_arrow.depth = 2;
        up_arrow.SetDimensions(21, 22);
        up_arrow.gameObject.SetActive(false);
    }

    private void OnBtnClick(GameObject go)
    {
        
    }

    //本地数据
    public void initData(object data)
    { 
        this.name = data.ToString();//转换data为string

        this.createChildren();
        // data.ToString() is the key into the config, and the entry must contain "timeUp" and
        // "moneyUp" objects.
        this.itemData = JsonUtil.getMiniObject(UpgradeConfig.getConfig(), data.ToString()) as Dictionary<string, object>;
        this.LeftData = JsonUtil.getMiniObject(this.itemData, "timeUp") as Dictionary<string, object>;
        this.RightData = JsonUtil.getMiniObject(this.itemData, "moneyUp") as Dictionary<string, object>;

        this.m_iconSpr1.spriteName = JsonUtil.getString(this.LeftData, "icon");

        this.m_descLeftlabel.text = "[fff6cd]" + JsonUtil.getString(this.LeftData, "desc") + "[-]";
        this.m_lvLeftLabel.text = "[u][fff064]" + JsonUtil.getString(this.LeftData, "jumpDesc")+"[-][/u]";

        this.sprBg1.Url = UrlManager.ModuleAtlasPath("strongUpgrade", JsonUtil.getString(LeftData, "bgcolor"));


        // For types 1 and 2 the configured jump text is replaced with the first or second string
        // from getRecommandHookMapInfo, so that list needs at least one or two elements
        // respectively.
        if (JsonUtil.getInt(this.LeftData, "type") == 1)
        {
            List<string> str = WorldMapManager.GetInstance().getRecommandHookMapInfo();
            this.m_lvLeftLabel.text = "[u][fff064]" + str[0] + "[-][/u]";

        }
        else if (JsonUtil.getInt(this.LeftData, "type") == 2)
        {
            List<string> str = WorldMapManager.GetInstance().getRecommandHookMapInfo();
            this.m_lvLeftLabel.text = "[u][fff064]" + str[1] + "[-][/u]";
        }


        //到时候选择区间
        Dictionary<string, object> VipData = null;
        // num is the VIP level used to pick a band. It is 0 when getVipLv() returns 0, and
        // otherwise it is read from vipLevel.
        int num = 0;
        if (VipInfoVO.getInstance().getVipLv() == 0)
        {
            num = 0;
        }
        else
        {
            num = VipInfoVO.getInstance().vipLevel;
        }
        // Each band holds bounds under "vip.0" and "vip.1", both inclusive. A band that contains
        // num is taken. A band whose upper bound is below num causes the band keyed by
        // RightData.Count to be taken. Later bands overwrite earlier choices. Example: with bands
        // "1" (0 to 1), "2" (2 to 5) and "3" (6 to 9) and num 3, band "1" picks "3", then "2"
        // contains 3 and picks "2", and "3" changes nothing, so the result is "2". With num 12 the
        // result is "3".
        foreach (KeyValuePair<string, object> kv in this.RightData)
        {
            Dictionary<string, object> data_temp = JsonUtil.getMiniObject(this.RightData, kv.Key) as Dictionary<string, object>;
            if (num >= JsonUtil.getInt(data_temp, "vip.0") && num <= JsonUtil.getInt(data_temp, "vip.1"))
            {
                VipData = data_temp;
            }
            //超出最大值
            else if (num > JsonUtil.getInt(data_temp, "vip.1")) 
            {
                // The bands must be keyed "1" to n, so that Count names the top band. VipData is
                // set only in this loop, so some band must contain num or lie wholly below it.
                VipData = JsonUtil.getMiniObject(this.RightData, this.RightData.Count.ToString() ) as Dictionary<string, object>;
            }
        }

        this.m_iconSpr2.spriteName = JsonUtil.getString(VipData, "icon");

        this.m_descRightlabel.text = "[fff6cd]" + JsonUtil.getString(VipData, "desc") + "[-]";
        this.m_lvRightLabel.text = "[u][7ff716]" + JsonUtil.getString(VipData, "jumpDesc") + "[-][/u]";

        sprBg2.Url = UrlManager.ModuleAtlasPath("strongUpgrade", JsonUtil.getString(VipData, "bgcolor"));

        // Type 3 options are mall items, and the marker depends on the option's toolId.
        if (JsonUtil.getInt(VipData, "type") == 3)
        {
            double itemState = 0;
            if (JsonUtil.getString(VipData, "toolId") == 1120030310101.ToString())
            {
                // For this toolId, finish shows when getItemListBySpecia(1) returns a non-empty
                // list or when equipped part 12 has an id ending in "101". Otherwise tuijian
                // shows.
                List<ToolVO> itemlist = PackListUtil.getInstance().getItemListBySpecia(1);
                if(itemlist != null && itemlist.Count > 0)
                {
                    this.finish.gameObject.SetActive(true);
                    this.tuijian.gameObject.SetActive(false);
                }
                else
                {
                    var equip = PlayerData.getInstance().getEquipPart(12,true);
                    if(equip != null)
                    {
                        var quality = equip.id.Substring(equip.id.Length-3);
                        if(quality == "101")
                        {
                            this.finish.gameObject.SetActive(true);
                            this.tuijian.gameObject.SetActive(false);
                        }
                        else
                        {
                            this.tuijian.gameObject.SetActive(true);
                            this.finish.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        this.tuijian.gameObject.SetActive(true);
                        this.finish.gameObject.SetActive(false);                               
                    }
                }
            }
            else if (JsonUtil.getString(VipData, "toolId") == 6040050010001.ToString())
            {
                // For purchase-limited goods, a true result from isBuyLimitGood shows tuijian and
                // a false result shows finish.
                if (MallConfig.isBuyLimitGood(6040050010001.ToString(), ref itemState))
                {
                    this.tuijian.gameObject.SetActive(true);
                    this.finish.gameObject.SetActive(false);
                }
                else
                {
                    this.tuijian.gameObject.SetActive(false);
                    this.finish.gameObject.SetActive(true);
                }
                // This check runs after the purchase check and overrides it: below VIP level 2,
                // tuijian always shows for this tool. The next two tools use the same override at
                // level 0.
                if(num < 2)
                {
                    this.tuijian.gameObject.SetActive(true);
                    this.finish.gameObject.SetActive(false);
                }

            }
            else if (JsonUtil.getString(VipData, "toolId")== 3070040010013.ToString())
            {
                if (MallConfig.isBuyLimitGood(3070040010013.ToString(), ref itemState))
                {
                    this.tuijian.gameObject.SetActive(true);
                    this.finish.gameObject.SetActive(false);
                }
                else
                {
                    this.tuijian.gameObject.SetActive(false);
                    this.finish.gameObject.SetActive(true);
                }
                if(num == 0)
                {
                    this.tuijian.gameObject.SetActive(true);
                    this.finish.gameObject.SetActive(false);
                }
            }
            else if (JsonUtil.getString(VipData, "toolId")== 3070040010023.ToString())
            {
                if (MallConfig.isBuyLimitGood(3070040010023.ToString(), ref itemState))
                {
                    this.tuijian.gameObject.SetActive(true);
                    this.finish.gameObject.SetActive(false);
                }
                else
                {
                    this.tuijian.gameObject.SetActive(false);
                    this.finish.gameObject.SetActive(true);
                }
                if(num == 0)
                {
                    this.tuijian.gameObject.SetActive(true);
                    this.finish.gameObject.SetActive(false);
                }
            }
            else if (JsonUtil.getString(VipData, "toolId")== 3100040010103.ToString())
            {
                // This tool has no VIP override, so only the purchase check decides its marker.
                if (MallConfig.isBuyLimitGood(3100040010103.ToString(), ref itemState))
                {
                    this.tuijian.gameObject.SetActive(true);
                    this.finish.gameObject.SetActive(false);
                }
                else
                {
                    this.tuijian.gameObject.SetActive(false);
                    this.finish.gameObject.SetActive(true);
                }
            }
            else
            {
                // Any other type 3 toolId always shows tuijian.
                this.tuijian.gameObject.SetActive(true);
                this.finish.gameObject.SetActive(false);
            }
        }
        //精英与手机副本特殊
        if (JsonUtil.getInt(VipData, "type") == 7)
        {
            // Openname chooses which daily-task id is passed to GetBuyRemainingstatebyid. true
            // shows tuijian and false shows finish.
            if (JsonUtil.getString(VipData, "Openname") == "FaqiFuben" )
            {
                if (TaskDailyManager.GetInstance().GetBuyRemainingstatebyid("3006000"))
                {
                    this.tuijian.gameObject.SetActive(true);
                    this.finish.gameObject.SetActive(false);
                }
                else
                {
                    this.finish.gameObject.SetActive(true);
                    this.tuijian.gameObject.SetActive(false);
                }
            }
            else if (JsonUtil.getString(VipData, "Openname") == "JingyanFuben" )
            {
                if (TaskDailyManager.GetInstance().GetBuyRemainingstatebyid("3007000"))
                {
                    this.tuijian.gameObject.SetActive(true);
                    this.finish.gameObject.SetActive(false);
                }
                else
                {
                    this.finish.gameObject.SetActive(true);
                    this.tuijian.gameObject.SetActive(false);
                }
            }
            // Below VIP level 2 this forces tuijian for any type 7 option. For an Openname other
            // than the two above, this is the only marker change.
            if(num <2)
            {
                this.tuijian.gameObject.SetActive(true);
                this.finish.gameObject.SetActive(false);
            }


        }
        // type  9 装备特殊处理
        if(JsonUtil.getInt(VipData, "type") == 9)
        {
            // Type 9 looks at equipped part 5: an empty slot shows tuijian and any equipped item
            // shows finish.
            EquipVO equipVo = PlayerData.getInstance().getEquipPart(5, true);
            if (equipVo == null)
            {
                this.tuijian.gameObject.SetActive(true);
                this .finish.gameObject.SetActive(false);
            }
            else
            {
                this.tuijian.gameObject.SetActive(false);
                this.finish.gameObject.SetActive(true);
            }
        }
        //add特殊处理 
        if(VipData.ContainsKey("up_arrow") && JsonUtil.getInt(VipData, "up_arrow") == 1)
        {
            up_arrow.gameObject.SetActive(true);
        }


        // page and toolId are copied only when the entry has them. A type 3 option needs a numeric
        // toolId, because openUI parses it with double.Parse.
        UpgradeLVO = new UpgradeStrongLData();
        UpgradeLVO.Openname = JsonUtil.getString(LeftData, "Openname");
        UpgradeLVO.uiID = JsonUtil.getString(LeftData, "uiID");
        UpgradeLVO.type = JsonUtil.getInt(LeftData, "type");
        if(LeftData.ContainsKey("page"))
            UpgradeLVO.page = JsonUtil.getInt(LeftData, "page");
        if(LeftData.ContainsKey("toolId"))
            UpgradeLVO.toolId = JsonUtil.getString(LeftData, "toolId");

        // The right data is built from the chosen band, so a right click follows the VIP level
        // found above.
        UpgradeRVO = new UpgradeStrongRData();
        UpgradeRVO.Openname = JsonUtil.getString(VipData, "Openname");
        UpgradeRVO.uiID = JsonUtil.getString(VipData, "uiID");
        UpgradeRVO.type = JsonUtil.getInt(VipData, "type");
        if(VipData.ContainsKey("page"))
            UpgradeRVO.page = JsonUtil.getInt(VipData, "page");
        if(VipData.ContainsKey("toolId"))
        UpgradeRVO.toolId = JsonUtil.getString(VipData, "toolId");
    }
    //特效
    public void CreateEffect()
    {
        // The effects are parented to the backgrounds that createChildren made, and each loaded
        // effect object is passed to EffectUtil.SetClip through LoadFnish.
        UIEffect effLeft = UICreate.createEffect(sprBg1.gameObject, UrlManager.ModelPath("GUI_bianqiangduibi1", "effects/mainUI"), 210, 90, 0, LoadFnish,true);
        UIEffect effRight = UICreate.createEffect(sprBg2.gameObject, UrlManager.ModelPath("GUI_bianqiangduibi2", "effects/mainUI"), 210, 90, 0, LoadFnish,true);

        UIAtlasImage img = UICreate.createUIAtlasImage(sprBg1.gameObject, UrlManager.ModuleAtlasPath("strongUpgrade", "viptq_you"),  -224, 1, 50, 50);
    }
    private void LoadFnish(GameObject go)
    {
        EffectUtil.SetClip(go);
    }
    private void onLeft(GameObject go)
    {
        //检测开启条件
        if (!FunctionManager.GetInstance().IsOpenedFunction(UpgradeLVO.Openname))
        {
            string str = UpgradeLVO.Openname;
            FunctionManager.GetInstance().ShowWarn(str);
        }
        else
        {
            this.openUI(UpgradeLVO.type,1); 
        }
    }
    private void onRight(GameObject go)
    {
        // This mirrors onLeft for the right option, with lr 2.
        if (!FunctionManager.GetInstance().IsOpenedFunction(UpgradeRVO.Openname))
        {
            string str = UpgradeRVO.Openname;
            FunctionManager.GetInstance().ShowWarn(str);
        }
        else
        {
            this.openUI(UpgradeRVO.type,2);
        }
    }
    //way
    private void openUI(int type,int lr)
    {      
        if (type == 1)
        {
            WorldMapManager.GetInstance().openHookPanel();
        }
        else if (type == 2)
        {
            WorldMapManager.GetInstance().openHookPanel();
        }
        else if (type == 3)
        {
            //商城
            if(lr == 1)
            {
                // The mall menu opens at the option's page, then MallWindow opens with the parsed
                // toolId; for example "6040050010001" parses to 6040050010001.
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 0, null, UpgradeLVO.page.ToString()));
                MallWindow.instance.OpenWindow(double.Parse(this.UpgradeLVO.toolId));
            }
            else
            {
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 0, null, UpgradeRVO.page.ToString()));
                MallWindow.instance.OpenWindow(double.Parse(this.UpgradeRVO.toolId));
            }
        }
        else if (type == 4)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GameCopy",0,0,null,"jingyan"));
        }
        else if (type == 5)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ListGameCopy", 0, 0, null, "faqi"));
        }
        else if (type == 6)
        {
            //日程任务
            if (lr == 1)
            {
                if(UpgradeLVO.page == 1)
                {
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("DailyTask", 0, 0, null, null));
                }
                else if(UpgradeLVO.page == 2) 
                { 
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_DailyLimitActivityWindow", 0, 0, null, null));
                }
            }
            else
            {
                if(UpgradeRVO.page == 1)
                {                
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("DailyTask", 0, 0, null, null));
                }
                else if(UpgradeRVO.page == 2) 
                { 
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_DailyLimitActivityWindow", 0, 0, null, null));
                }
            }
        }
        // type  9 装备特殊处理
        else if (type == 9)
        {
            // The static flag is set before the menu notification is sent, so it is already in
            // place when the window opens.
            EquipTreasureWindow.showEffect = true;
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("EquipTreasureWindow", 0, 0, null,null));
        }
        else
        {

            //其他UI
            if(lr == 1)
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(this.UpgradeLVO.uiID, 0, 0, null,null));
            else 
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(this.UpgradeRVO.uiID, 0, 0, null,null));
        }

    }
}
