/*
 * Renders one mall list row: background, price with currency icon, item name, a buy button, and an
 * item icon that opens a detail view. setData stores a MallItemVO and, a tenth of a second later,
 * waitwait resolves it to a ToolVO. waitwait then adds hot or discount corner tags, picks the
 * currency from the price record, and either locks the row behind a VIP level or shows the
 * remaining purchase count. Because waitwait writes into the widgets built by createChildren, that
 * method must run first. Buying hands the resolved ToolVO to BuyWindow.
 */
using AssemblyCSharp;

public class MallItemCell : DragListCell {
    public UISprite bgImage;

    private UISprite cutoff;
    private UILabel itemPriceText;
    private UILabel itemNameText;
    private ToolImage itemImage;
    private ToolVO toolData;
    private msg.Goods MallItemData;
    private MallItemVO mallVO;   

    private UISprite money;
    private UISprite buynow;
    private UnityEngine.GameObject go;
    /// <summary>
    /// The row's record; it stays null until setData or its overload runs.
    /// </summary>
    public MallItemVO getMallVO
    {
        get{
            return mallVO;
        }
    }
    public override void clean()
    {
        DestoryUtil.disposeUIAtlasSimpleBg(typeImageArr);
        base.clean();
    }

    private System.Collections.Generic.List<UIAtlasSimpleBg> typeImageArr = new System.Collections.Generic.List<UIAtlasSimpleBg>();
   
    protected override void createChildren() {
       base.createChildren();
       this.gameObject.transform.localScale = UnityEngine.Vector3.one;
       this.gameObject.transform.localPosition = new UnityEngine.Vector3(999,0, 0);
       bgImage = UICreate.createUISprite(gameObject, "board4_1", -51, -95);
       bgImage.SetDimensions(381, 105);
       bgImage.depth = 2;
       bgImage.name = "bgImage";
       itemPriceText = UICreate.createLabel(gameObject, "", -133, -120,100,30,20);
       itemPriceText.pivot = UIWidget.Pivot.Left;
       itemPriceText.name = "itemPriceText";
       itemPriceText.SetDimensions(100, 18);
       itemPriceText.depth = bgImage.depth + 1;
       itemPriceText.overflowMethod = UILabel.Overflow.ResizeFreely;
       itemPriceText.effectStyle = UILabel.Effect.None;
       // The currency icon is a child of the price label; waitwait later moves it to the label's
       // width plus 3.
       money = UICreate.createUISprite(itemPriceText.gameObject, "money_2", 52, 0);
       money.depth = bgImage.depth + 1;
       money.pivot = UIWidget.Pivot.Left;
       buynow = UICreate.createUISprite(gameObject, "btn3", 55, -114, OnClickBuy);
       buynow.SetDimensions(150, 55);
        buynow.depth = bgImage.depth + 1;
       UILabel tmp_lal = UICreate.createLabel(buynow.gameObject, LanUtil.getValue(310589), -33, 0, 100, 30, 20);
        tmp_lal.effectStyle = UILabel.Effect.None;
        tmp_lal.fontSize = 28;
        tmp_lal.depth = buynow.depth + 1;
        itemNameText = UICreate.createLabel(gameObject, "", -135, -70,100,30,24);
        itemNameText.name = "itemNameText";
      itemNameText.depth = bgImage.depth + 1;
      itemNameText.effectStyle = UILabel.Effect.None;
      // Separate icon object parented to the row and sharing its layer; the hot and discount tags
      // are created under it so they stay with the icon.
      go = new UnityEngine.GameObject();
      itemImage = go.AddComponent<ToolImage>();
      itemImage.isCountLabelShow = false;
      itemImage.name = "itemImage";
      go.layer = gameObject.layer;
      go.transform.parent = gameObject.transform;
       itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
       itemImage.setPackImageDepth(bgImage.depth+1);
   
       itemImage.setLocation(-183, -95, -1);
       itemImage.isBindImageShow = true;
       itemImage.gameObject.AddComponent<UIDragPanelContents>();
       itemImage.cellType = PackConfig.cellClickType.NONE;
       // Clicks on the icon go to ShowGoodsTip instead of the default cell handling.
       itemImage.onClick = ShowGoodsTip;
       MainWinUtil.isOpenMallGift = false;
    }

    /// <summary>
    /// Updates the icon's limit counter against the record's max_num, so setData must have stored a
    /// record first.
    /// </summary>
    public void ChangeLimitCount(int limitCount)
    {
       itemImage.SetLimitBuyCount(limitCount, mallVO.max_num);
    }
    /// <summary>
    /// Removes the guide finger effect if one exists. Type 1 items open the detail view with the
    /// mall record set on ItemDetailUtil. Other types open as a FashionVO carrying the record, or
    /// as the plain ToolVO when no fashion entry matches the id.
    /// </summary>
    private void ShowGoodsTip(UnityEngine.GameObject go)
    {
        if (GameCopyManager.getInstance().effCopyMallFinger != null)
        {
            UnityEngine.Object.Destroy(GameCopyManager.getInstance().effCopyMallFinger.gameObject);
            GameCopyManager.getInstance().effCopyMallFinger = null;
        }
        if (toolData.type == 1)
        {
            ItemDetailUtil.mallVo = mallVO;
            ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, toolData);
        }
        else
        {
            FashionVO vo = FashionManager.GetInstance().ReturnFashionVo(toolData.id);
            if (vo != null)
            {
                vo.mallData = mallVO;
                ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, vo);
            }
            else
            {
                ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, toolData);
            }
        }
    }

    /// <summary>
    /// Returns early, leaving name, price and icon unfilled, when no item matches the record id.
    /// Equipment is replaced by a per-instance copy, and the count is forced to 1 so the icon and
    /// purchase use a single unit.
    /// </summary>
    public void waitwait()
    {
       toolData = MoreUtil.PackVo(mallVO.id.ToString());
       if (toolData == null)
       {
           return;
       }

        if (toolData is EquipVO)
        {
            EquipVO vo = toolData as EquipVO;
            toolData = vo.getInstanceEquipVo(vo, mallVO.id.ToString());
        }
       toolData.counts = 1;
       // Links the record back, so MallGivePresentWindow.setTotalPrice can read price and currency
       // through toolData.mallData.
       toolData.mallData = mallVO;
       if (mallVO.isHot ==true)
       {
           UISprite tJiaobiao = UICreate.createUISprite(go, "tab_bq1", -21, 16, null, MyUISettings.atlas);
           tJiaobiao.transform.localEulerAngles = new UnityEngine.Vector3(0, 0, 90);
           tJiaobiao.depth = bgImage.depth + 10;
           tJiaobiao.SetDimensions(72, 70);
           UILabel UGF_JiaoV = UICreate.createLabel(tJiaobiao.gameObject, LanUtil.getValue(100106), 0, 0, 100, 30, 20);
           UGF_JiaoV.effectStyle = UILabel.Effect.None;
           UGF_JiaoV.effectDistance.Set(0.05f, 0.05f);
           UGF_JiaoV.transform.eulerAngles = new UnityEngine.Vector3(0, 0, 45);
           UGF_JiaoV.transform.localPosition = new UnityEngine.Vector2(-7,28);
           UGF_JiaoV.depth = tJiaobiao.depth + 1;
           UGF_JiaoV.fontSize = 20;

           
       }
       // Picks the tag text by exact float match against 0.9f down to 0.1f. For example, discount
       // 0.7f selects text 100109, while 0.85f matches none and leaves the text empty.
       string tStr = "";
       if (mallVO.discount == (float)(0.9f))
       {
           tStr = LanUtil.getValue(100107);
       }
       if (mallVO.discount == (float)(0.8f))
       {
           tStr = LanUtil.getValue(100108);
       } 
       
       if (mallVO.discount == (float)(0.7f))
       {
           tStr = LanUtil.getValue(100109);
        }
        
      if (mallVO.discount == (float)(0.6f))
       {
           tStr = LanUtil.getValue(100110);
        }
       
       if (mallVO.discount == (float)(0.5f))
       {
           tStr = LanUtil.getValue(100111);
        }
        
        if (mallVO.discount == (float)(0.4f))
       {
           tStr = LanUtil.getValue(100112);
        }
       
     if (mallVO.discount == (float)(0.3f))
       {
           tStr = LanUtil.getValue(100113);
        }

         if (mallVO.discount == (float)(0.2f))
       {
           tStr = LanUtil.getValue(100114);
        }
       
     if (mallVO.discount == (float)(0.1f))
       {
           tStr = LanUtil.getValue(100115);
        }

       // Any discount below 1, including the default 0, creates the tag, whether or not a text was
       // found.
       if (mallVO.discount < (float)(1.0f))
       {
           UISprite zhekouTiaoV = UICreate.createUISprite(go, "tab_bq3", -21, 16, null, MyUISettings.atlas);
           zhekouTiaoV.depth = bgImage.depth + 10;
           zhekouTiaoV.SetDimensions(72, 70);
           zhekouTiaoV.transform.eulerAngles = new UnityEngine.Vector3(0, 0, 90);
           UILabel UGF_zhekouV = UICreate.createLabel(zhekouTiaoV.gameObject, tStr, 0, 0, 100, 30, 20);
           UGF_zhekouV.effectStyle = UILabel.Effect.None;
           UGF_zhekouV.effectDistance.Set(0.05f, 0.05f);
           UGF_zhekouV.transform.eulerAngles = new UnityEngine.Vector3(0, 0, 45);
           UGF_zhekouV.transform.localPosition = new UnityEngine.Vector2(-5, 28);
           UGF_zhekouV.depth = zhekouTiaoV.depth + 1;
           UGF_zhekouV.fontSize = 22;
       }
            
       // Currency priority is bind_diamond, then diamond, then score, otherwise type 1. The chosen
       // type is written into the record for other views to read.
       if (mallVO.moneytype.bind_diamond != 0)
       {
           money.spriteName = "money_2";
            mallVO.money_type = 2;
      }
      else if (mallVO.moneytype.diamond != 0)
      {
           money.spriteName = "money_3";
            mallVO.money_type = 3;
      }
      else if (mallVO.moneytype.score != 0)
      {
         money.spriteName = "money_4";
          money.SetDimensions(28, 26);
          mallVO.money_type = 4;
      }
      else 
      {
         money.spriteName = "money_1";
           mallVO.money_type = 1;
      }
      // Locks the row only when vipLimit is positive and above the player's level. For example,
      // limit 3 at level 1 shows "VIP3" and hides the buy button.
      if (mallVO.vipLimit > VipInfoVO.getInstance().getVipLv() &&mallVO.vipLimit >0)
      {
          UISprite vip = UICreate.createUISprite(gameObject, "tab_bq0", 108, -61);
          vip.SetDimensions(70, 32);
          vip.depth = 0xA;
          UILabel vipLab = UICreate.createLabel(vip.gameObject, "VIP" + mallVO.vipLimit, -22, 3, 100, 30, 20);
          vipLab.depth = vip.depth+1;
          vipLab.effectStyle = UILabel.Effect.None;
          buynow.gameObject.SetActive(false);
      }
      else
      {
          // Shop types 1 and 5 show left and max counts. The guide finger is created only when
          // stock remains, entry came from the charge copy, and no finger exists yet, because it
          // is stored on GameCopyManager.
          if (mallVO.shop_type == 1 || mallVO.shop_type == 5)
          {
                itemImage.SetLimitBuyCount(mallVO.left_num, mallVO.max_num);
                if (mallVO.left_num != 0)
                {
                    if (GameCopyManager.getInstance().isCopyChargeEnter)
                    {
                        if (GameCopyManager.getInstance().effCopyMallFinger == null)
                        {
                            GameCopyManager.getInstance().effCopyMallFinger = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_xinshou_zhiyin", "effects"), -70,-92, 0,onLoadEffFinish,true); 
                        }
                    }
                }
            }
      }

      // ResizeFreely makes the label width follow this text, so the currency icon placed at width
      // + 3 sits just after the price.
      itemPriceText.text = "[1e1e1e]"+ mallVO.curr_price.ToString();
      money.transform.localPosition = new UnityEngine.Vector3(itemPriceText.width+3,0,0);
      itemNameText.text = ToolUtil.getItemNameWithColorById(toolData.id);
      itemImage.Value = toolData;
   }

   /// <summary>
   /// Effect load finished
   /// </summary>
   /// <param name="go"></param>
   private void onLoadEffFinish(UnityEngine.GameObject go)
   {
      EffectUtil.SetRenderQueue(go.transform, 3590);
   }

   /// <summary>
   /// Both setData paths store the record and call waitwait by name through Invoke, so that method
   /// name must not change.
   /// </summary>
   protected override void setData(object data) {
      base.setData(data);
      mallVO = data as MallItemVO;
      Invoke("waitwait", 0.1f);
    }
   /// <summary>
   /// Same as the override, but it also records whether the background is hidden, defaulting to
   /// true.
   /// </summary>
   public void setData(object v,bool hidden=true) {
       hiddenBg = hidden;
       mallVO = v as MallItemVO;
       Invoke("waitwait", 0.1f);
   }

    bool hiddenBg = false;
   /// <summary>
   /// Passes the resolved ToolVO; it is null if waitwait has not run yet or returned early.
   /// </summary>
   private void OnClickBuy(UnityEngine.GameObject go)
   {
           BuyWindow.getInstance().setData(toolData);
           BuyWindow.getInstance().showWindow(LanUtil.getValue(310053),1,0, 480, 502, 321, true);
   }
}
