/*
 * Builds the recruit window. OnStart sizes the window, creates a draggable scroll container and
 * registers the mediator. Once the container reports completion, initUI lays out the title,
 * backgrounds, column headers and the friend list, then asks for friend data by notification.
 * Replies come back through the mediator, which calls updateFriend or updateRecruit; each copies
 * its data into an ArrayList for a tile list. show registers the mediator again, and destroy
 * removes it by name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


namespace AssemblyCSharp
{
        public class FuBenRecruitWindow : Window
        {
                private ScrollContainer container;
                private FuBenRecruitMediator mediator;
                private TileList lstRecruit;
                private TileList lstFriend;

                protected override void OnStart()
                {
					setSize(465, 500);
					container = UICreate.createScrollContainer (content);
                container.dragable = true;
                container.setSize(405, 310);
                container.setLocation (36, -90);
                container.setDepth(getParentDepth() + 1);
                // lstFriend is created inside initUI, so it exists only after the container
                // signals completion.
                container.onComplete = initUI;
				
				// Registered under NAME, the same key destroy uses to remove it.
				mediator = new FuBenRecruitMediator (FuBenRecruitMediator.NAME, this);
                AppFacade.getInstance().RegisterMediator(mediator);
        }

        private void initUI(GameObject gameobjec)
        {
                container.dragPanel.disableDragIfFits = true; // 数据不满不能滑动

                // Shifts all content 15 units down inside the window.
                content.transform.localPosition = new Vector3(0, -15f, 0);

                UILabel lblTitle = UICreate.createLabel(content, LanUtil.getValue("102640"), 0, 0, 100, 30, 20);
                lblTitle.pivot = UIWidget.Pivot.Center;
                lblTitle.fontSize = 27;
                // With a centered pivot, x = w / 2 puts the title in the horizontal middle.
                lblTitle.transform.localPosition = new Vector3(w / 2, -27f);

                // 使用默认背景只能缩放，所以还是使用自己的来实现
                UISprite dBg = UICreate.createUISprite(content, "defaultBaseboard3", 235f, -226f);
                // Stretched through transform scale to 405 by 348, as the comment above describes,
                // rather than through SetDimensions.
                dBg.transform.localScale = new Vector3(405f, 348f, 1f);

                UISprite tabBg = UICreate.createUISprite(content, "defaultBaseboard3", 235f, -73f);
                tabBg.SetDimensions(397, 36, 1);
                tabBg.type = UISprite.Type.Sliced;
                tabBg.depth = 0;

                // Three column headers spaced along the tab strip at x 73, 175 and 280.
                UICreate.createLabel(content, LanUtil.getValue("102600"), 73, -72, 100, 30, 20);
                UICreate.createLabel(content, LanUtil.getValue("102601"), 175, -72, 100, 30, 20);
                UICreate.createLabel(content, LanUtil.getValue("102602"), 280, -72 , 100, 30, 20);
                InviteFriends();
        }

        /**
         * 刷新好友招募数据
         */
        public void updateRecruit()
        {
            // The tile list takes an ArrayList, so the typed request list is copied entry by
            // entry.
            ArrayList arr = new ArrayList();
            List<TeamMemVo> data = PlayerData.getInstance().data.teamVo.requestList;
            int len = data.Count;

            for (int i = 0; i < len; i++)
            {
                arr.Add(data[i]);
            }
            lstRecruit.setListData(arr);
        }

		public void updateFriend(List<Proto.ProtoTeamer> list)
		{
			ArrayList arr = new ArrayList();
			
			int len = list.Count;
			for(int i=0;i<len;i++)
			{
				Proto.ProtoTeamer data = list[i];
				arr.Add(data);
			}
			lstFriend.setListData(arr);
		}

        private void InviteFriends()
        {
            // The list is built once; later calls only send the request again.
            if (lstFriend == null)
            {
				lstFriend = UICreate.createTileList(container.content.gameObject, 0, 0);
				lstFriend.setCell<RecruitListCell>();
                // One cell per row, each 225 by 50.
                lstFriend.maxPerLine = 1;
				lstFriend.cellWidth = 225;
				lstFriend.cellHeight = 50;
				container.setBarLocation(new Vector3(395f, -153f, 0));
            }
            // The mediator listens for rFubenTeamFriend and passes that body to updateFriend.
            AppFacade.getInstance().SendNotification("sFubenTeamFriend");
        }

        public override void show()
        {
            base.show();
            // mediator is null until OnStart has run, so show registers it only once it exists.
            if (mediator != null)
                AppFacade.getInstance().RegisterMediator(mediator);
        }

        public override void destroy()
        {
                base.destroy();
                AppFacade.getInstance().RemoveMediator(FuBenRecruitMediator.NAME);
        }
}
}
