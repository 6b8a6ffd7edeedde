/*
 * Builds and updates one team member's head card under a single content object: a portrait, level,
 * name, hp text and bar, leader and online sprites, and a hidden selection frame. refreshData
 * stores the member and fills the widgets. refreshBlood later rewrites only the hp text, as a
 * percentage, and the bar. Clicking the portrait or anywhere on the card's collider opens a team
 * menu for the stored member. That stored member links these paths, so refreshData must have run
 * with a member before a click or a call to getId.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class TeamHeadPanel
    {
        public GameObject content;
        private Image headImage;
        private UILabel lvLabel;
        private UILabel nameLabel;
        private UILabel bloodLabel;
        protected UIEventListener listener;
        protected BoxCollider boxCollider;
        private UISprite teamSign;
        private UISprite onlineSign;
        /// <summary>
        /// Member last passed to refreshData; onClick and getId read its id and name, so both
        /// depend on an earlier non-null refresh.
        /// </summary>
        private TeamMemVo _data;
        private PlayerInfoPrefab playerInfo;
        private UISprite choose;

        public TeamHeadPanel(GameObject parent)
        {
            // The fields are still null at this point, so each null check below creates its widget
            // exactly once during construction.
            content = UICreate.createGameObject(parent, 0, 0, 0);
            content.name = "teamHeadPanel";
			content.gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
          

            if (playerInfo == null)
            {
                playerInfo = UICreate.create<PlayerInfoPrefab>(content, 0, 0, 0);
                playerInfo.gameObject.name = "playerInfo";
                playerInfo.transform.localPosition = new Vector3(33, -45, 0.2f);
                playerInfo.transform.localScale = new Vector3(0.8f, 0.8f, 1);
            }

            if (headImage == null)
            {
                headImage = UICreate.createImage(content, "", 5, -45, 50, 50);

                headImage.setLocation(3, -45, 0);
                headImage.setDepth(2);
                headImage.onClick = onClick;
            }

            if (onlineSign == null)
            {
                onlineSign = UICreate.createUISprite(content, "huasheng", 125, -30, null,null);
			}

			if (teamSign == null) {
				teamSign = UICreate.createUISprite(content, "icon_team", 116, -38, null,null);
			}
			
            if (lvLabel == null)
            {
                lvLabel = UICreate.createLabel(content, "label", 0, 0, 100, 30, 20);

                // The level label is placed three depth steps past the next free depth, while the
                // name and hp labels use one, so it draws above them.
                lvLabel.depth = NGUITools.CalculateNextDepth(content) + 3;
                lvLabel.name = "lvLabel";
                lvLabel.transform.localPosition = new Vector3(53, -30, -1);
                lvLabel.text = "";
                lvLabel.pivot = UIWidget.Pivot.Center;
            }

            if (nameLabel == null)
            {
                nameLabel = UICreate.createLabel(content, "label", 0, 0, 100, 30, 20);

                nameLabel.depth = NGUITools.CalculateNextDepth(content) + 1;
                nameLabel.name = "nameLabel";
                nameLabel.transform.localPosition = new Vector3(25, -75, -1);
                nameLabel.text = "";
            }

            if (bloodLabel == null)
            {
                bloodLabel = UICreate.createLabel(content, "label", 0, 0, 100, 30, 20);

                bloodLabel.depth = NGUITools.CalculateNextDepth(content) + 1;
                bloodLabel.name = "bloodLabel";
                bloodLabel.transform.localPosition = new Vector3(50, -57, -1);
                bloodLabel.text = "";
                // The hp label starts disabled and nothing in this class enables it, though
                // refreshData and refreshBlood keep writing its text.
                bloodLabel.enabled = false;
            }

            if (choose == null)
            {
                choose = UICreate.createUISprite(content, "frame_xuanzhong", 0, 0, null,null);
				choose.enabled = false;
			}

            // The collider covers a 170 by 80 box centred at (80, -55), so clicks anywhere on the
            // card, not only on the portrait, reach onClick through the listener.
            boxCollider = NGUITools.AddWidgetCollider(content);
            boxCollider.center = new Vector3(80, -55, -1);
            boxCollider.size = new Vector3(170, 80, 0);

            listener = UIEventListener.Get(content);
            listener.onClick = onClick;
        }

        private void onClick(GameObject go)
        {
            // Highlights the card, then builds the menu request from the stored member; roleLevel
            // is always sent as 2. The menu type depends on whether the local player leads the
            // team, not on which member was clicked.
            FactionUtil.showLightBg(content,true,-38,-48,0,185,90,0);
           
            MenuListVO vo = new MenuListVO();
            vo.roleID = _data.id;
            vo.roleName = _data.name;
            vo.roleLevel = 2;

            if (PlayerData.getInstance().data.teamVo.isLeager)
            {
                MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_LEAGER_TEAM, vo);
            }
            else
            {
                MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_NOT_LEAGER_TEAM, vo);
            }
            // Places the shared popup 250 left of and 100 below this card's local position, so it
            // follows wherever setLocation moved the card.
            MenuPopUpList.getInstance().gameObject.transform.localPosition = this.content.transform.localPosition + new Vector3(-250, -100, 0); 
        }

        public void refreshData(TeamMemVo data)
        {
            // A null member is ignored, and the previous member, text and bar stay as they were.
            if(data == null)
            {
                return;
            }
			_data = data;

            // 头像
            headImage.Url = UrlManager.GetImagesPath("icon/headIcon/u" + data.career + "_s.png");
            nameLabel.text = data.name + "";

            // 等级
            lvLabel.text = data.lv+"";
            lvLabel.text = PlayerInfoUtil.ChangeLvl(data.lv);

            // 队长
            teamSign.gameObject.SetActive(data.isLeader);
            // 在线
            onlineSign.gameObject.SetActive(data.onLine == 3);

            // 血量
            if (data.onLine == 3)
            {
                // Hp values are written only when onLine is 3; for any other value the label and
                // bar keep whatever they showed before.
                bloodLabel.text = data.hp + "/" + data.maxHp;
                playerInfo.setValue((uint)data.hp, (uint)data.maxHp);
            }

        }

        public void refreshBlood(TeamMemVo data)
        {
			if(bloodLabel != null){
				// The percentage is computed in float and truncated: hp 350 of maxHp 1000 gives
				// 35%, hp 5 of 1000 gives 0.5, which truncates to 0, and hp above maxHp is capped
				// at 100% by the next lines.
				int bloodVal = (int) ((data.hp / (float) data.maxHp) * 100);
				bloodVal = (bloodVal < 1) ? 0: bloodVal;
				bloodVal = (bloodVal > 100) ? 100 : bloodVal;
				bloodLabel.text = bloodVal.ToString() + "%";
				playerInfo.setValue((uint)data.hp, (uint)data.maxHp);
            }
			
        }

        public long getId()
        {
            return _data.id;
        }

        /// <summary>
        /// z defaults to 0, and the position is local to the parent passed to the constructor.
        /// </summary>
        public void setLocation(int x, int y, int z = 0)
        {
            content.gameObject.transform.localPosition = new Vector3(x, y, z);
        }

        public void setVisible(bool isVisible)
        {
            content.gameObject.SetActive(isVisible);
        }
    }
}
