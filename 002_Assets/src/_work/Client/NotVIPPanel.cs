/*
 * Builds the purchase panel for players without VIP: a scrolling list of offer cards on the left
 * and one detail page per offer on the right. Offers come from BuyVipWindow.chargeVipInfo, while
 * depths, the atlas and the detail messages come from BuyVipWindow.instance, so that window must
 * exist before OnStart. The static index records the chosen offer. VipCardClick sets it, moves the
 * highlight effect and shows the matching detail page. The static BuyVip turns index into a VIP
 * level and a gold cost, then either sends "sOpenVip" or opens the charge prompt.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;


    public class NotVIPPanel : BasePanel
    {
      
        private GameObject notVipUI;
        /// <summary>
        /// Highlight effect moved onto the selected card; its y positions 32, -81 and -194 step by
        /// 113, close to the grid's 114 row height.
        /// </summary>
        private UIEffect effect;
        /// <summary>
        /// Static, so the selection outlives a panel instance and BuyVip can run without one;
        /// values 0 to 2 pick the first three offers.
        /// </summary>
        public static int index = 0;
        /// <summary>
        /// One detail page per offer, in chargeVipInfo order; after setup, only the page at index
        /// is active.
        /// </summary>
        private List<GameObject> listCard;

        /// <summary>
        /// Guide effect on the open button, created only when BuyVipWindow.showEffect is set and
        /// destroyed on the first click.
        /// </summary>
        private UIEffect effectselected;

        protected override void OnStart()
        {
            gameObject.name = "NotVIPPanel";
            notVipUI = UICreate.createGameObject(gameObject, 480f, -225f);
            notVipUI.name = "notVipUI";

            // Starts at (23, 32), the first card's slot, which matches index 0.
            effect = UICreate.createEffect(notVipUI, UrlManager.ModelPath("GUI_vipchongzhi", "effects/mainUI"), 23, 32, 0);
                effect.transform.localScale = new Vector3(1f, 0.8f, 1f);

            UISprite card = UICreate.createUISprite(notVipUI, "board2", -300f, -10f);
            card.SetDimensions(325, 440);
            card.depth = BuyVipWindow.instance.myDepth + 2;

            UISprite explain = UICreate.createUISprite(notVipUI, "board2", 185f, -10f);
            explain.SetDimensions(633, 440);
            explain.depth = BuyVipWindow.instance.myDepth + 2; ;

            //介绍背景
            SimpleBg introductionBg = UICreate.createSimpleBg(explain.gameObject, UrlManager.GetImagesPath("bg/VIP_bg.png"), 0, 106, 628, 224);
            introductionBg.depth = explain.depth + 1;

            //介绍标题
            UISprite introduction = UICreate.createUISprite(introductionBg.gameObject, "VIP_fuwen", 166f, -173f, null, BuyVipWindow.instance.vipAtlas);
            introduction.depth = explain.depth + 2;

            GameObject vipInfo = UICreate.createGameObject(card.gameObject, 0, 0);
            vipInfo.name = "vipInfo";
            // UIScrollView requires a UIPanel, so GetComponent returns the panel that was added
            // with it.
            UIScrollView noVipScroll = vipInfo.AddComponent<UIScrollView>( );
            UIPanel panel = noVipScroll.GetComponent<UIPanel>();
            noVipScroll.movement = UIScrollView.Movement.Vertical;
            panel.depth = BuyVipWindow.instance.getParentDepth() + 1;
            panel.clipping = UIDrawCall.Clipping.SoftClip;
            // Clips the card list to 310 by 430 around the card centre.
            panel.baseClipRegion = new Vector4(0, 0, 310f, 430f);
            UIGrid grid = NGUITools.AddChild<UIGrid>(vipInfo);
            grid.maxPerLine = 0;
            grid.cellWidth = 0;
            grid.cellHeight = 114;
            grid.arrangement = UIGrid.Arrangement.Vertical;
            // Cards stack downward 114 apart from y 157.
            grid.transform.localPosition = new Vector2(0, 157f);
            listCard = new List<GameObject>();
            // The list cannot be dragged while every card fits inside the clip area.
            noVipScroll.disableDragIfFits = true;

            UISprite tobackground = UICreate.createUISprite(introductionBg.gameObject, "s-jindudi", 0f, -160f);
            tobackground.depth = explain.depth + 1;
            tobackground.SetDimensions(610, 310);
            tobackground.color = new Color(1f, 1f, 1f, 0.3f);
            for (int i = 0; i < BuyVipWindow.chargeVipInfo.Count; i++)
            {
                // Detail pages sit under introductionBg rather than the grid; setCardInfo fills
                // each one and then hides it.
                GameObject go = UICreate.createGameObject(introductionBg.gameObject, 0, 0, 0);
                listCard.Add(go);

                go.name = "vipCard" + i;
                  
                // The name "vipCard"+i is what VipCardClick matches, so a card and its detail page
                // share the same name.
                UISprite vipLv = UICreate.createUISprite(grid.gameObject, "board6", 0, 0, VipCardClick, null);
                vipLv.gameObject.name = "vipCard" + i;
                vipLv.SetDimensions(300, 105);
                vipLv.depth = -2;
                vipLv.gameObject.AddComponent<UIDragScrollView>();

                GameObject vipTypeGo = UICreate.createGameObject(vipLv.gameObject, -90, 0);
                ToolImage vipTypeImg = vipTypeGo.gameObject.AddComponent<ToolImage>();
                vipTypeImg.showItemCount = false;
                vipTypeImg.showBind = false;
                vipTypeImg.Value = MoreUtil.PackVo(BuyVipWindow.chargeVipInfo[i].iconId);

                UILabel vipLvTitle = UICreate.createLabel(vipLv.gameObject, BuyVipWindow.chargeVipInfo[i].name+"[-]",-45, 20, 100, 30, 23);

                // The first two cards get their own NGUI colour prefix, and every later card uses
                // the third prefix; the "[-]" added above closes it, so a name "A" becomes
                // "[ff0000]A[-]".
                if (i == 0)
                {
                    string titleVal = "[ff0000]" + vipLvTitle.text;
                    vipLvTitle.text = titleVal;
                }
                else if (i == 1)
                {
                    string titleVal = "[ff00f5]" + vipLvTitle.text;
                    vipLvTitle.text = titleVal;
                }
                else
                {
                    string titleVal = "[01d1fe]" + vipLvTitle.text;
                    vipLvTitle.text = titleVal;
                }
                vipLvTitle.effectColor = new Color(50f / 255, 50f / 255, 50f / 255, 1f);

                UISprite vipCoin = UICreate.createUISprite(vipLv.gameObject, "money_3", -20, -25f);
                UILabel vipCost = UICreate.createLabel(vipLv.gameObject, "[ffe600]"+BuyVipWindow.chargeVipInfo[i].money,7, -25, 100, 30, 20);
            }

            // setCardInfo hides every page, so the first page is switched on afterwards;
            // chargeVipInfo must hold at least one offer here.
            setCardInfo();
            listCard[0].SetActive(true);


            Button vipOpen = UICreate.createButton(notVipUI, LanUtil.getValue("109403"), 425, -266, 154, 56, 28);
            vipOpen.onClick = VIPOpenClick;
            // With showEffect set, index becomes 2 and the highlight moves to the third card's
            // slot, while the open button gets the guide effect.
            if (BuyVipWindow.showEffect)
            {
                effectselected = UICreate.createEffect(vipOpen.gameObject, UrlManager.ModelPath("GUI_xinshou_zhiyin", "effects"), 0f, 0f, 0, setRenderQ);
                index  = 2;
                effect.transform.localPosition = new Vector2(23, -194);
            }
        }

        private void setRenderQ(GameObject go)
        {
            // Callback passed to createEffect; it sets the loaded effect's render queue to 3910
            // through EffectUtil.
            EffectUtil.SetRenderQueue(go.transform, 3910);
        }

        private void VipCardClick(GameObject go)
        {
            string vipCardName = go.name;
            // Any name other than the three cases leaves index unchanged, and the loop below still
            // reapplies page visibility from it.
            switch (vipCardName)
            {
                case "vipCard0":
                    index = 0;
                    effect.transform.localPosition = new Vector2(23, 32);
                    break;

                case "vipCard1":
                    index = 1;
                    effect.transform.localPosition = new Vector2(23, -81);
                    break;

                case "vipCard2":
                   
                    index = 2;
                    effect.transform.localPosition = new Vector2(23, -194);
                    break;
            }

            // Shows only the page at index and hides all the others.
            for (int i = 0; i < listCard.Count; i++)
            {
                if (i == index)
                {
                    listCard[i].SetActive(true);
                }
                else
                {
                    listCard[i].SetActive(false);
                }

            }
        }
      
        private void VIPOpenClick(GameObject go)
        {
            // Removes the guide effect and clears the flag before buying, so the effect is not
            // recreated on a later opening.
            if (effectselected != null) Destroy(effectselected.gameObject);
            BuyVipWindow.showEffect = false;
            BuyVip();
        }


        /// <summary>
        /// Maps index 0 to VIP level 4, 1 to level 2 and anything else to level 1. For example,
        /// index 1 with money "500" and 600 gold sets isBuyVip and sends "sOpenVip" with 2; with
        /// 400 gold it opens the charge prompt for 500.
        /// </summary>
        public static void BuyVip()
        {
            int vipLv;
            if (index == 0)
            {
                vipLv = 4;
            }
            else if (index == 1)
            {
                vipLv = 2;
            }
            else {
                vipLv = 1;
            }
                
            // money is stored as text and parsed here, so a non-numeric value throws.
            int cost = int.Parse(BuyVipWindow.chargeVipInfo[index].money);
            if (PlayerData.getInstance().data.moneyData.gold >= cost)
            {
                BuyVipWindow.isBuyVip = true;
                AppFacade.getInstance().SendNotification("sOpenVip", vipLv);
            }
            else
            {
                ChargePromptWindow.getInstance().ShowWindow(cost);
            }
        }

        /// <summary>
        /// Cards 0, 1 and 2 take their messages from vipList[3], vipList[1] and vipList[0]. Each
        /// message is split on '&amp;': the first part is shown plain and the second in red, so
        /// every message needs an '&amp;'.
        /// </summary>
        private void setCardInfo()
        {    
            for (int i = 0; i < listCard.Count; i++)
            {        //查找图标
                UISprite vipW1 = UICreate.createUISprite(listCard[i], BuyVipWindow.chargeVipInfo[i].niceImg, -152, -65);
                vipW1.depth = BuyVipWindow.instance.myDepth+15;
                UISprite descTitle;
                UILabel descContain1;
                if (i == 0)
                {
                    descTitle = UICreate.createUISprite(listCard[i], "VIP_words1", -10, 55, null,BuyVipWindow.instance.vipAtlas);
                    string[] msg = BuyVipWindow.instance.vipList[3].msg.Split('&');
                    descContain1 = UICreate.createLabel(listCard[i], msg[0], -260, -23, 100, 30, 18);
                    UILabel descContain2 = UICreate.createLabel(listCard[i], "[ff0000]" + msg[1], -70, -23, 100, 30, 18);
                    UISprite imgVipicon = UICreate.createUISprite(listCard[i], "VIP_zdicon", 170, -161, null, BuyVipWindow.instance.vipAtlas);
                    imgVipicon.depth = 2;

                    UISprite imgvipText = UICreate.createUISprite(listCard[i], "VIP_zdicon1", 155, -253, null, BuyVipWindow.instance.vipAtlas);
                    imgvipText.depth = 3;
                }
                else if (i == 1)
                {
                  
                    string[] msg = BuyVipWindow.instance.vipList[1].msg.Split('&');
                    descContain1 = UICreate.createLabel(listCard[i], msg[0], -260, -23, 100, 30, 18);
                    UILabel descContain2 = UICreate.createLabel(listCard[i], "[ff0000]" + msg[1],-70, -23, 100, 30, 18);

                    descTitle = UICreate.createUISprite(listCard[i], "VIP_words2", -10, 55, null, BuyVipWindow.instance.vipAtlas);
                    UISprite imgvipText = UICreate.createUISprite(listCard[i], "VIP_zdicon2", 155, -170, null, BuyVipWindow.instance.vipAtlas);
                    imgvipText.depth = 2;
                }
                else
                {
                  
                    descTitle = UICreate.createUISprite(listCard[i], "VIP_words3", -10, 55, null, BuyVipWindow.instance.vipAtlas);
                    string[] msg = BuyVipWindow.instance.vipList[0].msg.Split('&');
                    descContain1 = UICreate.createLabel(listCard[i], msg[0], -260, -23, 100, 30, 18);
                    UILabel descContain2 = UICreate.createLabel(listCard[i], "[ff0000]" + msg[1], -70, -23, 100, 30, 18);
                    UISprite imgvipText = UICreate.createUISprite(listCard[i], "VIP_zdicon3", 155, -170, null, BuyVipWindow.instance.vipAtlas);
                    imgvipText.depth = 2;
                }

                // All three branches assign descTitle and descContain1, so this styling applies to
                // every page.
                descTitle.depth = BuyVipWindow.instance.myDepth + 10;
                descContain1.applyGradient = true;
                descContain1.gradientTop = new Color32(255, 205, 115, 255);
                descContain1.gradientBottom = new Color32(230, 145, 30, 255);
     
                //底图不是拼底的图时要加 抗锯齿的描边
                descContain1.effectDistance = UnityEngine.Vector2.one;
                descContain1.effectColor = new Color(50f / 255, 50f / 255, 50f / 255, 1f);

                descContain1.depth = BuyVipWindow.instance.myDepth + 10;

                //滚动窗口
                GameObject introduceScrollView = UICreate.createGameObject(listCard[i], -137, -190, 0);
                UIScrollView introduceScroll = introduceScrollView.AddComponent<UIScrollView>();
                UIPanel panel = introduceScroll.GetComponent<UIPanel>();

                introduceScroll.movement = UIScrollView.Movement.Vertical;
                panel.clipping = UIDrawCall.Clipping.SoftClip;
            
                // Each page's scroll panel sits one above the parent window's depth.
                panel.depth = BuyVipWindow.instance.getParentDepth() + 1;
                panel.baseClipRegion = new Vector4(0, -11, 350, 220);

                GameObject introduceList = UICreate.createGameObject(introduceScrollView.gameObject, 0, 85, 0);
                BoxCollider vipInfoCollider =  introduceList.gameObject.AddComponent<BoxCollider>();

                // The collider grows by 29.5 per line. With 4 lines, the height is 118 and the
                // centre is at y -59 + 13 = -46, so the top edge sits at y 13.
                float colliderHeight = 0f;
                for (int n = 0; n < BuyVipWindow.chargeVipInfo[i].msgList.Count; n++)
                {
                    // Bullet lines stack 35 apart: y 0, -35, -70 and so on.
                    UISprite icon = UICreate.createUISprite(introduceList, "dian_biaoshi1", -145, -35 * n);
                    icon.depth = 1;
                    UILabel introduceLabel = UICreate.createLabel(icon.gameObject, BuyVipWindow.chargeVipInfo[i].msgList[n], 15, 0, 100, 30, 20);
                    introduceLabel.effectStyle =  UILabel.Effect.None;
                   
                    introduceLabel.overflowMethod = UILabel.Overflow.ClampContent;
                    colliderHeight += 29.5f;
                }
                // Lets a drag that starts on the text list scroll its panel.
                introduceList.gameObject.AddComponent<UIDragScrollView>();       
                vipInfoCollider.size = new Vector2(350f, colliderHeight);
                vipInfoCollider.center = new Vector2(0, -colliderHeight / 2f + 13);
                // Pages start hidden; OnStart and VipCardClick decide which page is shown.
                listCard[i].SetActive(false);
            }
        }

        /// <summary>
        /// Adds nothing beyond the base disposal.
        /// </summary>
        public override void dispose()
        {
            base.dispose();
        }
}
