/*
 * Paged ranking window for faction protection. OnStart registers a FactionProtectRankMediator on
 * this window and builds the headers, backgrounds and DragList, then resets FactionWarUtil.page to
 * 1 and sends sFactionProtectRank; the mediator later hands the rFactionProtectRank reply to
 * setRankingData. nextPageData and lastPageData move the shared page counter and request again
 * while it stays in range, and destroy unloads the factionwar atlas and removes the mediator.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
    public class FactionProtectRank : Window
    {
        public FactionProtectRank()
        {
        }

        UISprite winBg,winBg1,winBg2;

        UILabel title,indexLabel,nameLabel,scoreLabel;

        DragList dragList;

        protected override void OnStart()
        {
            this.setSize(677, 474);
            // Registered before initUI sends its request, so the mediator is in place to receive
            // rFactionProtectRank.
            AppFacade.getInstance().RegisterMediator(new FactionProtectRankMediator(this));
            this.initUI();
        }

        protected void initUI()
        {
            // The null checks let initUI run again without duplicating widgets, but the page reset
            // and the request below run on every call.
            if(title == null)
            {
                title = UICreate.createLabel(base.gameObject, LanUtil.getValue("110559"), 261, -25, 100, 30, 24);
                this.title.depth = 1;
            }
            if (this.indexLabel == null)
            {
                this.indexLabel = UICreate.createLabel(base.gameObject, LanUtil.getValue("110560"), 42, -65, 100, 30, 20);
                this.indexLabel.depth = 1;
            }
            if (this.nameLabel == null)
            {
                this.nameLabel = UICreate.createLabel(base.gameObject, LanUtil.getValue("104802"), 300, -65, 100, 30, 20);
                this.nameLabel.depth = 1;
            }
            if (this.scoreLabel == null)
            {
                this.scoreLabel = UICreate.createLabel(base.gameObject, LanUtil.getValue("104803"), 570, -65, 100, 30, 20);
                this.scoreLabel.depth = 1;
            }

            if(this.winBg == null)
            {
                this.winBg = UICreate.createUISprite(base.gameObject, "defaultBaseboard2",338, -245, null, null);
                this.winBg.SetDimensions(632, 404);
            }
            if (this.winBg1 == null)
            {
                this.winBg1 = UICreate.createUISprite(base.gameObject, "titleBg4",338, -24, null, null);
                this.winBg1.SetDimensions(270, 32);
            }
            if (this.winBg2 == null)
            {
                this.winBg2 = UICreate.createUISprite(base.gameObject, "titleBg4",326, -65, null, null);
                this.winBg2.SetDimensions(630, 29);
            }
            if(this.dragList == null)
            {
                this.dragList = new DragList(this.content, new Vector4(315, -180, 630, 370), DragList.Horizontal, "dragList");
                this.dragList.setCell<FactionProtectRankCellItem>(37, 630, 1, 1, 315, -18);
                this.dragList.setLocation(25, -30, -1);
                this.dragList.setBarLocation(650, -210, -2);
                this.dragList.isNeedToLoadNextData = false;
                // nextPageData is hooked in as the list's next-page callback.
                this.dragList.autoRefreshNextPageCallBack = new VoidCallback(this.nextPageData);
                this.dragList.depth = base.getParentDepth() + 1;
                this.dragList.refresh();
            }
            
            // page is static on FactionWarUtil, so it is reset here before the first request for
            // this window.
            FactionWarUtil.page = 1;

            AppFacade.getInstance().SendNotification("sFactionProtectRank");
        }

        public void setRankingData(List<object> data)
        {
            if(this.dragList != null)
            {
                // Replaces the list contents with the rows of the latest page; calls made before
                // dragList exists do nothing.
                this.dragList.setListData(data);
            }
        }

        public void nextPageData()
        {
            // The counter moves even when no request follows: with totalPage 2 and page 2, page
            // becomes 3 and nothing is sent.
            FactionWarUtil.page++;
            if (FactionWarUtil.totalPage >= FactionWarUtil.page)
            {
                AppFacade.getInstance().SendNotification("sFactionProtectRank");
            }
        }
        public void lastPageData()
        {
            // Likewise, from page 1 the counter drops to 0 and no request is sent.
            FactionWarUtil.page--;
            if (FactionWarUtil.page > 0)
            {
                AppFacade.getInstance().SendNotification("sFactionProtectRank");
            }
        }

        public override void destroy()
        {
            // Cleanup runs before base.destroy; removing the mediator stops rFactionProtectRank
            // from reaching this window.
            LoadManager.getInstance().removeResource(UrlManager.ModelPath("factionwar", "uiatlas"));
            LoadManager.UnloadUnusedAssets();
            AppFacade.getInstance().RemoveMediator(FactionProtectRankMediator.NAME);
            base.destroy();
        }
    }
}
