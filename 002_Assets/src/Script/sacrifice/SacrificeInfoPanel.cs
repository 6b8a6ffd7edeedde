/*
 * Builds and refreshes the lower info area of the sacrifice screen: a background holding the
 * normal and advanced buttons, multiplier images, remaining-count and cost labels, the award label
 * and item slot, and a clickable rule text. Both buttons send sSacrificeResultInfoReq with a
 * SacrificeSendVO that holds the ball index from GetCurrentIndexDelegate and type 0 (normal) or 1
 * (advanced), and then record that type in SacrificeUtil.sacrificeType. Only the normal button
 * checks bound and regular gold first. UpdateInfoPanel redraws texts and button states from
 * SacrificeUtil's static values. It must run after CreateSubviews, because it uses the widgets
 * built there.
 */
using UnityEngine;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 祭祀信息面板
/// </summary>
public class SacrificeInfoPanel : MonoBehaviour {
    /// <summary>
    /// 背景
    /// </summary>
    private UIAtlasSimpleBg bgSprite;

    /// <summary>
    /// 普通祭祀按钮
    /// </summary>
    private UISprite nButton;

    /// <summary>
    /// 高级祭祀按钮
    /// </summary>
    private AtlasButton aButton;

    /// <summary>
    /// 普通祭祀按钮倍率图片
    /// </summary>
    private UIAtlasSimpleBg nMultipleAward;

    /// <summary>
    /// 高级祭祀按钮倍率图片
    /// </summary>
    private UIAtlasSimpleBg aMultipleAward;

    /// <summary>
    /// 普通祭祀次数提示
    /// </summary>
    private UILabel nLeftLabel;

    /// <summary>
    /// 高级祭祀次数提示
    /// </summary>
    private UILabel aLeftLabel;

    /// <summary>
    /// 奖励标签
    /// </summary>
    private UILabel awardLabel;

    /// <summary>
    /// 规则介绍（文字）
    /// </summary>
    private UIAtlasSimpleBg introduceLabel;

    /// <summary>
    /// 普通祭祀金额显示（绑元）
    /// </summary>
    private MoneyLabel nMoneyLabel;

    /// <summary>
    /// 高级祭祀金额显示（元宝）
    /// </summary>
    private MoneyLabel aMoneyLabel;
    
    /// <summary>
    /// Item slot that UpdateInfoPanel fills from SacrificeUtil.toolVO.
    /// </summary>
    ToolImage awardImage;

    /// <summary>
    /// Supplies the selected ball index. When it is unassigned, both requests and the award label
    /// use index 0.
    /// </summary>
    public SacrificeBallPanelCurrentIndexEventHandler GetCurrentIndexDelegate;

    public void CreateSubviews()
    {
        // 创建底部背景
        bgSprite = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sacrificeAtlas", "sacrifice_bg"),
                                                                                            499, -279 , 1, 1, 0);
        bgSprite.name = "BgSprite";

        // Each widget takes NGUITools.CalculateNextDepth, one above the highest widget depth under
        // this panel, so widgets created later draw above earlier ones.
        bgSprite.depth = NGUITools.CalculateNextDepth(gameObject);

        //创建普通祭祀按钮
        nButton = UICreate.createUISprite(bgSprite.gameObject, "Button_defaultImage", -255, -172, OnNormalButtonDidClick);
        nButton.SetDimensions(125, 60);
        nButton.depth = NGUITools.CalculateNextDepth(gameObject);
        UILabel nButtonLabel = UICreate.createLabel(nButton.gameObject, "[b]" +  LanUtil.getValue(102203) + "[-]",-40, 0, 100, 30, 20);
        nButtonLabel.color = new Color32(255, 235, 4, 255);
        nButtonLabel.effectStyle = UILabel.Effect.Outline;
        // One above the button, so the text draws on top of it.
        nButtonLabel.depth = nButton.depth + 1;

        //创建高级祭祀按钮
        aButton = UICreate.createAtlasBtn(bgSprite.gameObject, UrlManager.ModuleAtlasPath("vip", "vip_normal"), LanUtil.getValue(102204), 265, -172, 125, 60);
        aButton.name = "ButtonAdvanced";
        aButton.onClick = OnAdvancedButtonDidClick;
        aButton.SetDepth(NGUITools.CalculateNextDepth(gameObject));

        //创建普通祭祀倍率图片
        nMultipleAward = UICreate.createUIAtlasSimpleBg(bgSprite.gameObject, UrlManager.ModuleAtlasPath("sacrificeAtlas", "sacrifice_award_n"), -370, -172, 1, 1, 0f);
        nMultipleAward.name  = "MultipleLabelNormal";
        nMultipleAward.depth = NGUITools.CalculateNextDepth(gameObject);

        //创建高级祭祀倍率图片
        aMultipleAward = UICreate.createUIAtlasSimpleBg(bgSprite.gameObject, UrlManager.ModuleAtlasPath("sacrificeAtlas", "sacrifice_award_a"), 380, -172, 1, 1, 0f);
        aMultipleAward.name  = "MultipleLabelAdvanced";
        aMultipleAward.depth = NGUITools.CalculateNextDepth(gameObject);

        //普通祭祀次数显示
        nLeftLabel = UICreate.createLabel(bgSprite.gameObject, "label", 0, 0, 100, 30, 20);
        nLeftLabel.name = "LeftTimesLabelNormal";
        // UpdateInfoPanel overwrites these count and cost texts with SacrificeUtil's values.
        nLeftLabel.text = string.Format(LanUtil.getValue(102200), "10");
        nLeftLabel.pivot = UIWidget.Pivot.Center;
        nLeftLabel.transform.localPosition = new Vector3(-250, -132,  0);
        nLeftLabel.depth = NGUITools.CalculateNextDepth(gameObject);
        
        //高级祭祀次数显示
        aLeftLabel = UICreate.createLabel(bgSprite.gameObject, "label", 0, 0, 100, 30, 20);
        aLeftLabel.name = "LeftTimesLabelAdvanced";
        aLeftLabel.text = string.Format(LanUtil.getValue(102200), "10");
        aLeftLabel.pivot = UIWidget.Pivot.Center;
        aLeftLabel.transform.localPosition = new Vector3(265, -132,  0);
        aLeftLabel.depth = NGUITools.CalculateNextDepth(gameObject);

        //普通祭祀金额显示（绑元）
        nMoneyLabel = UICreate.createMoneyLabel(bgSprite.gameObject, 2, -290, -215, -0.01f);
        nMoneyLabel.setText("1000");
        nMoneyLabel.setDepth(NGUITools.CalculateNextDepth(gameObject));

        //高级祭祀金额显示（元宝）
        aMoneyLabel = UICreate.createMoneyLabel(bgSprite.gameObject, 3, 230, -215, -0.01f);
        aMoneyLabel.setText("1000");
        aMoneyLabel.setDepth(NGUITools.CalculateNextDepth(gameObject));

        //奖励
        awardLabel = UICreate.createLabel(bgSprite.gameObject, "label", 0, 0, 100, 30, 20);
        awardLabel.name = "AwardLabel";
        awardLabel.text = string.Format(LanUtil.getValue(102201), SacrificeUtil.GetColorBallNameWithType(SacrificeBallType.GOLD));
        awardLabel.pivot = UIWidget.Pivot.Center;
        awardLabel.transform.localPosition = new Vector3(0, -130,  0);
        awardLabel.depth = NGUITools.CalculateNextDepth(gameObject);

        //规则介绍--此过程需注意， introduceLabel 的 dimensions 与 UIAtlasSimpleBg 的 atlasWidth，atlasHeight保持一致，否则会出现事件监听不对的情况
        introduceLabel = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sacrificeAtlas", "ruledescription"), 85, -75, 84,24, 0f);
        introduceLabel.name = "introduceLabel";
        introduceLabel.setDepth(NGUITools.CalculateNextDepth(gameObject));
        // The collider's 84x24 equals the size given to the sprite above, so the whole rule image
        // takes the click.
        introduceLabel.gameObject.AddComponent<BoxCollider>().size = new Vector2(84,24);
        UIEventListener.Get(introduceLabel.gameObject).onClick = OnIntroduceLabelDidClick;

        awardImage = UICreate.create<ToolImage>(bgSprite.gameObject,0,0,0);
        awardImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        awardImage.transform.localPosition = new Vector3(0, -180, 0);
        awardImage.setPackImageDepth(NGUITools.CalculateNextDepth(gameObject));
        awardImage.cellType = PackConfig.cellClickType.DEFAULT;
        awardImage.name = "AwardImage";
    }

    public void DestroySubviews()
    {
        // Only the background, the multiplier images and the advanced button get Clean; the label
        // fields are just dropped. The atlas resource is released last.
        if(bgSprite != null) { bgSprite.Clean(); bgSprite = null; }
        if(aMultipleAward != null) { aMultipleAward.Clean(); aMultipleAward = null; }
        if(nMultipleAward != null) { nMultipleAward.Clean(); nMultipleAward = null; }

        aLeftLabel = null;
        nLeftLabel = null;
        aMoneyLabel = null;
        nMoneyLabel = null;
        awardLabel = null;
        introduceLabel = null;
        
        if(aButton != null) { aButton.Clean(); aButton = null; }

        LoadManager.getInstance().removeResource(UrlManager.ModelPath("sacrificeAtlas", "uiatlas"));
    }

    /// <summary>
    /// 普通祭祀按钮点击回调
    /// </summary>
    /// <param name="obj"></param>
    void OnNormalButtonDidClick(GameObject obj)
    {
        // There are three cases. If bound gold covers normal_consume, the request is sent at once.
        // If bound plus regular gold falls short, an alert offers recharge. Otherwise regular gold
        // covers the gap, after a popup unless that popup was waived. For example, with cost 1000,
        // bound 600 and gold 500, the popup names 400; with gold 300 the total of 900 is short, so
        // the recharge alert shows.
        if (SacrificeUtil.normal_consume > PlayerData.getInstance().data.moneyData.bind_gold) { // 绑元不够
            
            if (PlayerData.getInstance().data.moneyData.gold + PlayerData.getInstance().data.moneyData.bind_gold < SacrificeUtil.normal_consume) { // 元宝+绑元 不够

                // MyAlert's settings are static and are set just before showWindow, so they apply
                // to this alert, and its OK runs ShowRechargeWindow.
                MyAlert.cancelEnable        = true;
                MyAlert.OK_STR              = LanUtil.getValue(101909);
                MyAlert.CANCEL_STR          = LanUtil.getValue(101910);
                MyAlert.getInstance().showWindow(LanUtil.getValue(102217), ShowRechargeWindow);

            } else {

                bool booBuyBindGold = true;
                
                // TryGetValue writes false when the key is missing, so the initial true never
                // decides anything. The popup shows unless the key is stored as true, and
                // confirming it calls SendNormalSacrificeRequest.
                if ((!NoMoreTipsWindow.tipsDic2.TryGetValue("SacrificeBindGoldNotEnough", out booBuyBindGold)) || !booBuyBindGold) { //是否需要提示
                    
                    string txtDes                = string.Format(LanUtil.getValue(102215), SacrificeUtil.normal_consume - PlayerData.getInstance().data.moneyData.bind_gold); //消费提示
                    NoMoreTipsWindow.boxShow     = true;
                    NoMoreTipsWindow.showPopup("SacrificeBindGoldNotEnough",  txtDes , SendNormalSacrificeRequest, null, LanUtil.getValue(100205), LanUtil.getValue(102216));
                } else {
                    SendNormalSacrificeRequest();
                    
                }
                
            }
            
        } else { // 直接祭祀

            SendNormalSacrificeRequest();
            
        }
    }
    
    private void ShowRechargeWindow(){
        
        // When recharge is open, all windows close before the PayWindow menu is requested;
        // otherwise a text alert shows instead.
        if (MainWinUtil.isOpenCharge){
            NewBieUtil.closeAllWin();
            ModuleParam param = new ModuleParam("PayWindow", 0, 0, null, null);
            AppFacade.getInstance().SendNotification("menuOpen", param);
        }else{
            OperateAlert.getInstance().show(LanUtil.getValue(102219));
        }
        
    }
    
    private void SendNormalSacrificeRequest(){
        
        // Falls back to ball 0 when no index provider is assigned.
        int _sacrificeBallIndex = 0;
        if(GetCurrentIndexDelegate != null) {
            _sacrificeBallIndex = GetCurrentIndexDelegate();
        }

        SacrificeSendVO _sacrificeSendVO = new SacrificeSendVO();    
        _sacrificeSendVO.index = _sacrificeBallIndex;
        _sacrificeSendVO.type  = 0;

        AppFacade.getInstance().SendNotification("sSacrificeResultInfoReq", _sacrificeSendVO);

        // Records the normal kind in shared state after the request has been sent.
        SacrificeUtil.sacrificeType = 0;
    }

    /// <summary>
    /// 高级祭祀按钮点击回调
    /// </summary>
    /// <param name="obj"></param>
    void OnAdvancedButtonDidClick(GameObject obj)
    {
        // No currency check happens here, unlike the normal button; the request always goes out
        // with type 1.
        int _sacrificeBallIndex = 0;
        if(GetCurrentIndexDelegate != null)
        {
            _sacrificeBallIndex = GetCurrentIndexDelegate();
        }

        SacrificeSendVO _sacrificeSendVO = new SacrificeSendVO();    
        _sacrificeSendVO.index = _sacrificeBallIndex;
        _sacrificeSendVO.type = 1;

        AppFacade.getInstance().SendNotification("sSacrificeResultInfoReq", _sacrificeSendVO);

        SacrificeUtil.sacrificeType = 1;
    }

    /// <summary>
    /// 规则介绍文字点击回调
    /// </summary>
    /// <param name="obj"></param>
    void OnIntroduceLabelDidClick(GameObject obj)
    {


        // Joins five text entries one per line and shows them, under the title from entry 102202,
        // in the shared intro window without an OK callback.
        string desc = LanUtil.getValue(102210) + "\n" + LanUtil.getValue(102211) + "\n" + LanUtil.getValue(102212) + "\n" +
                      LanUtil.getValue(102213) + "\n" + LanUtil.getValue(102214);
        SacrificeIntroPanel.GetInstance().ShowWindow(LanUtil.getValue(102202), desc);

    }

    public void UpdateInfoPanel()
    {
        int _sacrificeBallIndex = 0;
        if(GetCurrentIndexDelegate != null)
        {
            _sacrificeBallIndex = GetCurrentIndexDelegate();
        }

        // The award label names the ball at the current index.
        awardLabel.text = string.Format(LanUtil.getValue(102201), SacrificeUtil.GetColorBallNameWithType( (SacrificeBallType)_sacrificeBallIndex ));
        nMoneyLabel.setText(MoneyConfig.makeMoneyString(SacrificeUtil.normal_consume, 2, true));
        aMoneyLabel.setText(MoneyConfig.makeMoneyString(SacrificeUtil.senior_consume, 3, true));

        // Negative remaining counts display as 0, so -2 shows 0.
        nLeftLabel.text = string.Format(LanUtil.getValue(102200), (SacrificeUtil.normal_left_times < 0) ? 0 : SacrificeUtil.normal_left_times);
        aLeftLabel.text = string.Format(LanUtil.getValue(102200), (SacrificeUtil.senior_left_times < 0) ? 0 : SacrificeUtil.senior_left_times);
        
        // With no normal uses left, the button is tinted and its collider is disabled so clicks
        // stop. Otherwise it returns to white and is clickable again. The advanced button is
        // grayed through SetBtnGray instead.
        if (SacrificeUtil.normal_left_times <= 0) {
            nButton.color = new Color(0, 255, 255, 255);
            nButton.GetComponent<BoxCollider>().enabled = false;
        } else {
            nButton.color = Color.white;
            nButton.GetComponent<BoxCollider>().enabled = true;
        }

        if (SacrificeUtil.senior_left_times <= 0) {
            aButton.SetBtnGray(true);
        } else {
            aButton.SetBtnGray(false);
        }
        
        // The item slot can be clicked only when money_amount is exactly 0.
        awardImage.can_click = SacrificeUtil.money_amount == 0;
        awardImage.Value = SacrificeUtil.toolVO;
    }
}
