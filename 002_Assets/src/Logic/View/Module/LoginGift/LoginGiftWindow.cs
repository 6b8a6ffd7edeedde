/*
 * Shows the login-gift window: a 1000x570 frame with title art, a horizontal DragList of
 * LoginGiftListCell rows, and two buttons. The first button opens PayWindow when
 * MainWinUtil.isOpenCharge is set and shows an alert otherwise; the second opens ChargeWindow.
 * OnStart builds the UI, fills the list from LoginGiftDataCenter.giftList, then creates and
 * registers LoginGiftMediator so rGetLoginGift replies reach TookGift. TookGift records the
 * claimed day, updates its row and scrolls toward the next claimable row; AutoLocation also runs
 * shortly after a drag finishes. destroy releases the art, the list, the close button, the
 * mediator and two atlases. If a gift was claimed while the window was open, destroy then asks the
 * server again for the login-gift status.
 */
using Proto;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
    public class LoginGiftWindow : Window
    {
        private CustomInlayButton closeBtn;
        private LoginGiftMediator mediator;
        /// <summary>
        /// Set by TookGift; tells destroy to send sIsHaveLoginGift so the icon and flags are
        /// refreshed after a claim.
        /// </summary>
        private bool isChanged = false;
        private SimpleBg imgBG;
        private SimpleBg winTitleBg;
        private SimpleBg winTitle;
        private DragList dragList;
        public int x;
        public int y;

        protected override void OnStart()
        {
            setSize(1000, 570);
            InitUI();
            // The mediator is registered after InitUI, so dragList already exists when an
            // rGetLoginGift reply reaches TookGift.
            mediator = new LoginGiftMediator(this);
            AppFacade.getInstance().RegisterMediator(mediator);
            content.transform.localPosition = new Vector3(0,-37); 
        }

        void InitUI()
        {
            // The built-in close button is hidden and replaced by a custom button that calls
            // onClose.
            btnClose.gameObject.SetActive(false);
            closeBtn = UICreate.createCustomInlayButton(content, "closeBtn", "closebtn_up", "closebtn_press", "", 980, 0, onClose, "MyUISettings", false);
            closeBtn.setDepth(10);

            winTitleBg = UICreate.createSimpleBg(gameObject, UrlManager.GetImagesPath("others/winTitleBg.png"), 500, -60, 0, 0);
            winTitleBg.depth = 1;
            winTitle = UICreate.createSimpleBg(gameObject, UrlManager.GetImagesPath("others/7dayTitle.png"), 500, -60, 0, 0);
            winTitle.depth = 2;
            imgBG = UICreate.createSimpleBg(gameObject, UrlManager.GetImagesPath("others/7dayBg.png"), 500, -135, 0, 0);
            imgBG.depth = 1;

            UISprite sprite1 = UICreate.createUISprite(content, "defaultBaseboard7", 499, -315, null, null);
            sprite1.SetDimensions(930, 325);
            sprite1.depth = 1;
            sprite1 = UICreate.createUISprite(content, "titleBg6", 499, -180, null, null);
            sprite1.SetDimensions(900, 33);
            sprite1.depth = 2;
            UILabel label = UICreate.createLabel(content, LanUtil.getValue("101185"), 81, -180, 100, 30, 20);
            label.depth = 3;

            Button btn = UICreate.createButton(gameObject, LanUtil.getValue("101913"), 345, -548, 155, 55, 28);
            btn.styleName = "Button_yellow";
            btn.setDepth(1);
            btn.onClick = delegate(GameObject go) {
                if (MainWinUtil.isOpenCharge)
                {
                    AudioUtil.playClickBtnSound();
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PayWindow", 0, 0));
                }
                else OperateAlert.getInstance().show(LanUtil.getValue(102219));
            };
            btn = UICreate.createButton(gameObject, LanUtil.getValue("105724"), 650, -548, 155, 55, 28);
            btn.styleName = "Button_yellow";
            btn.setDepth(1);
            btn.onClick = delegate(GameObject go)
            {
                AudioUtil.playClickBtnSound();
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow", 0, 0)); 
            }; 

            dragList = new DragList(content, new Vector4(450, -93, 900, 265), DragList.Horizontal, "dragList");
            dragList.setCell<LoginGiftListCell>(90, w - 80, 1, 7, w / 2, 0);
            dragList.setLocation(65, -245, 0);
            dragList.isHorizontalPage = false;
            dragList.setBarVisible(false);
            dragList.depth = getParentDepth() + 1;
            // After a drag completes, CheckLocation defers AutoLocation through the frame timer
            // rather than scrolling at once.
            dragList.onComplete = CheckLocation;
            dragList.autoShowAndHideEffect(80, 80);
            setListData();
        }

        void CheckLocation(GameObject go)
        {
            FrameTimerManager.getInstance().add(3, 1, AutoLocation);
        }

        /**
         * Clear memory.
         * */
        public override void destroy()
        {
            if (imgBG != null)
            {
                imgBG.Unload();
                GameObject.Destroy(imgBG.gameObject);
                imgBG = null;
            }

            if (winTitleBg != null)
            {
                winTitleBg.Unload();
                GameObject.Destroy(winTitleBg.gameObject);
                winTitleBg = null;
            }

            if (winTitle != null)
            {
                winTitle.Unload();
                GameObject.Destroy(winTitle.gameObject);
                winTitle = null;
            }

            if (dragList != null)
            {
                dragList.dispose();
                dragList = null;
            }
            if (closeBtn != null)
            {
                closeBtn.dispose();
                closeBtn = null;
            }
            AppFacade.getInstance().RemoveMediator(LoginGiftMediator.NAME);
            LoadManager.getInstance().removeResource(UrlManager.ModelPath("7day", "uiatlas"));
            LoadManager.getInstance().removeResource(UrlManager.ModelPath("shizhuang", "uiatlas"));

            // base.destroy runs before the status request, so the refreshed data arrives after
            // this window is gone.
            base.destroy();
            if (isChanged)
                AppFacade.getInstance().SendNotification("sIsHaveLoginGift");
        }
        public void setListData()
        {
            List<object> dataList = new List<object>();
            // Integer division drops a partial row; for example 37 items make 7 rows and the last
            // 2 items are ignored. Row i takes items i*5 to i*5+4 and is labelled day i+1, so day
            // 3 gets items 10 to 14.
            int length = LoginGiftDataCenter.giftList.Count / LoginGiftListCell.THING_NUM;
            for (int i = 0; i < length; i++)
            {
                TipsItem[] tmpData = new TipsItem[LoginGiftListCell.THING_NUM];
                for (int j = 0; j < LoginGiftListCell.THING_NUM; j++)
                {
                    tmpData[j] = LoginGiftDataCenter.giftList[i * LoginGiftListCell.THING_NUM + j];
                }
                dataList.Add(new LoginGiftListVO(i + 1, tmpData));
            }

            dragList.setListData(dataList);
        }
        
        public void TookGift(int day)
        {
            isChanged = true;
            // The day is 1-based and the cell list is 0-based, so day 3 maps to cell 2.
            LoginGiftListCell tool = dragList.getTileList.cellList[day - 1] as LoginGiftListCell;
            if (tool != null)
            {
                // drawDays is extended only when the cell is found, so later setData calls on that
                // row see the day as claimed.
                LoginGiftDataCenter.drawDays.Add(day);
                tool.Took();
            }
            else DebugManager.Log("TookGift : cell is null!");
         
            AutoLocation();
        }

        void AutoLocation()
        {
            // Nothing is scrolled once the number of VIP-claimed days equals loginDays.
            if (LoginGiftDataCenter.drawVips.Count == LoginGiftDataCenter.loginDays) return;
            for (int i = 0; i < dragList.getTileList.cellList.Count; i++)
            {
                LoginGiftListCell tool = dragList.getTileList.cellList[i] as LoginGiftListCell;
                if (tool != null)
                {
                    if (tool.CanGet())
                    {
                        // A claimable first row needs no scroll. Rows 1 to 4 spring to y = i*90,
                        // so row 3 goes to 270, and rows 5 and above spring to 359.
                        if (i == 0) return;
                        if (i > 4) SpringPanel.Begin(dragList.uiPanel.gameObject, new Vector3(1, 359, 0), 15);
                        else SpringPanel.Begin(dragList.uiPanel.gameObject, new Vector3(1, i * 90, 0), 15);
                        return;
                    }
                }
            }
        }
       
    }
}
