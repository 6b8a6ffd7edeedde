/*
 * Shows a head panel for a selected thing. The constructor builds a head image, level, name and hp
 * labels, and a PlayerInfoPrefab bar under one container. refreshData fills them from a ThingData,
 * with a separate path for users, and stores it in _data; the head-image click reads _data to
 * build a popup menu of actions aimed at another user. Visibility depends on whether the thing in
 * npcInfo.thingId still exists in ThingUtil, so that id must be set by setVisible(bool, int) or
 * refreshData before showing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
    public class NpcHeadPanel
    {
        private int px;
        private int py;
        private int pz;
        public GameObject content;
        private Image headImage;
        private UISprite headBg;
        private UILabel lvLabel;
        private UILabel nameLabel;
        private UILabel bloodLabel;
        private PlayerInfoPrefab npcInfo;
        private ThingData _data;

        /// <summary>
        /// A non-null onImageClick replaces the default handler; when it is null, the built-in user
        /// menu is used.
        /// </summary>
        public NpcHeadPanel(GameObject parent,UIEventListener.VoidDelegate  onImageClick = null)
        {
            content = UICreate.createGameObject(parent, 0, 0, 0);
            content.name = "npcHeadPanel";
            content.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            if (npcInfo == null)
            {
                npcInfo = UICreate.create<PlayerInfoPrefab>(content, 0, 0, 0);
                npcInfo.gameObject.name = "npcInfo";
                npcInfo.transform.localPosition = new Vector3(70, -58.5f, 0.2f);
				npcInfo.SetMaxWidth(158,78);
			}
			if (headImage == null) {
				headImage = UICreate.createImage(content, "", -6, -11, 63, 63);
                headImage.setLocation(-3, -57f, 0);
				headImage.setDepth(-1);
                headImage.onClick = onImageClick == null ? new UIEventListener.VoidDelegate(onHeadImageClick):onImageClick;
                headImage.enable = true;
			}
			if (lvLabel == null) {
                lvLabel = UICreate.createLabelType(content, "", 101018, 45, -40, 1, 1, 20);
                // CalculateNextDepth places each label above everything already under content, so
                // creation order decides which label draws on top.
                lvLabel.depth = NGUITools.CalculateNextDepth(content);
				lvLabel.gameObject.name = "lvLabel";
				lvLabel.pivot = UIWidget.Pivot.Center;
				lvLabel.transform.localPosition = new Vector3 (45, -40, -1);
                lvLabel.text = "";
            }

			if (nameLabel == null) {
                nameLabel = UICreate.createLabelType(content, "", 124018, 65, -40, 1, 1, 20);
                nameLabel.pivot = UIWidget.Pivot.Left;
                nameLabel.depth = NGUITools.CalculateNextDepth(content);
                nameLabel.gameObject.name = "nameLabel";
                nameLabel.transform.localPosition = new Vector3(65, -40, -1);
            }
			if (bloodLabel == null) {
                bloodLabel = UICreate.createLabelType(content, "", 101012, 0, 0, 1, 1, 20);
                bloodLabel.depth = NGUITools.CalculateNextDepth(content);
                bloodLabel.gameObject.name = "bloodLabel";
                bloodLabel.pivot = UIWidget.Pivot.Left;
                bloodLabel.transform.localPosition = new Vector3(42, -57, -1);
                bloodLabel.text = "";
			}
            refreshData(_data);
        }

        private void onHeadImageClick(GameObject go)
        {
            // Only user entries open a menu, and not while isTowardsWelkin is true. The newbie
            // dungeon check below also exits without showing anything.
            if (_data.kind == AnKind.USER && FuBenUtil.isTowardsWelkin() == false)
            {
				if (FuBenUtil.isNewBieFuBen(0)) {
					
					return;
				}
                MenuListVO vo = new MenuListVO();
                vo.roleID = _data.roleId;
                vo.temId = _data.temId;
                vo.roleName = _data.nickname;
                // This cast relies on USER-kind data being an AnData.
                vo.roleLevel = (_data as AnData).lvl;
                vo.srcId = _data.srcCid;
                vo.cid = _data.cid;
                List<string> langth = null;
                // The menu set depends on whether temId is empty, and a larger set is used once
                // the local player's vipType reaches CommonConfig.getPrivatevipTalknum().
                if (string.IsNullOrEmpty(_data.temId))
                {
                    langth = MenuPopUpList.T_DEFAULT;
                    if (PlayerData.getInstance().data.vipType >= CommonConfig.getPrivatevipTalknum())
                    {
                        langth = MenuPopUpList.T_DEFAULT_vip3;
                    }
                }
                else
                {
                    langth = MenuPopUpList.T_DEFAULT_HAVETEM;
                    if (PlayerData.getInstance().data.vipType >= CommonConfig.getPrivatevipTalknum())
                    {
                        langth = MenuPopUpList.T_DEFAULT_HAVETEM_vip3;
                    }
                }
                // The faction-invite entry is present only while the local player has no faction.
                // The Contains checks stop it from being added twice or removed when it is absent.
                if (!FactionManager.GetInstance().Isinfaction())
                {
                    if (!langth.Contains(MenuPopUpList.ADDFACTION)) //没有帮派邀请入帮 情况下判断
                    {
                        langth.Add(MenuPopUpList.ADDFACTION);
                    }
                }
                else
                {
                    if (langth.Contains(MenuPopUpList.ADDFACTION))  //有帮派不显示邀请入帮
                    {
                        langth.Remove(MenuPopUpList.ADDFACTION);
                    }
                }
                MenuPopUpList.getInstance().showWindow(langth, vo);
                MenuPopUpList.getInstance().gameObject.transform.localPosition = new Vector2(-38f, 75f);

            }
        }


        public void refreshData(ThingData data)
        {
            // Null data, a null nickname and ScData are ignored, leaving the displayed contents
            // and _data unchanged.
            if (data == null || data.nickname == null || data is ScData)
                return;
            _data = data;
            if (_data is UsData)
            {
                string image = string.Format("icon/headIcon/town_{0}_{1}.png",(data as UsData).career,(data as UsData).currentCharge);
                headImage.Url = UrlManager.GetImagesPath(image);
                // Above level 370 with currentCharge 4 or more, the label shows the level minus
                // 370. For example, lvl 375 at charge 4 shows 5, while at charge 3 it shows 375.
                lvLabel.text = ((_data as UsData).lvl >370 && (data as UsData).currentCharge >=4) ? ((_data as UsData).lvl-370).ToString():(_data as UsData).lvl.ToString();
				npcInfo.setfourstate((data as UsData).currentCharge);
            }
            else
            {
                // A non-user without headSrc returns here, after _data has been replaced but
                // before the name, level and hp are updated.
                if (data.headSrc == null)
                    return;
                headImage.Url = UrlManager.GetImagesPath("icon/headIcon/" + data.headSrc + ".png");
            }
            nameLabel.text = data.nickname;
            if (data is AnData)
            {
                if (!(_data is UsData))
                {
                    lvLabel.text = (_data as AnData).lvl.ToString();
                }
                setHpData(data as AnData);
                // forceUpdate runs only when a different thing is shown, so refreshing the same
                // thing again only updates hp through setHpData.
                if (npcInfo.thingId != data.roleId)
                {
                    npcInfo.thingId = data.roleId;
                    npcInfo.forceUpdate();

                }
            }
        }

        public void setLocation(int x, int y, int z = 0)
        {
            px = x;
            py = y;
            pz = z;
            content.gameObject.transform.localPosition = new Vector3(x, y, z);
        }

        /// <summary>
        /// Content is shown only when requested and when the thing in npcInfo.thingId still exists;
        /// otherwise it is hidden.
        /// </summary>
        public void setVisible(bool isVisible)
        {
            if (content)
                content.gameObject.SetActive(isVisible && ThingUtil.getThingById(npcInfo.thingId) != null);
            
        }

        /// <summary>
        /// Sets the tracked thing id first, so the existence check in setVisible looks at the new
        /// thing.
        /// </summary>
        public void setVisible(bool isVisible, int thingId)
        {
            npcInfo.thingId = thingId;
            setVisible(isVisible);
        }

        public void setHpData(AnData data)
        {
            // The label reads "hp/maxHp" (for example "350/1000"), and the same two values drive
            // the bar.
            bloodLabel.text = data.hp + "/" + data.maxHp;
            npcInfo.setValue(data.hp, data.maxHp);
        }

        public void showEverything(bool isShow)
        {
			// Inside an area, requests to show are ignored and the panel keeps its current state,
			// while hide requests always go through.
			if (!(FuBenUtil.isInArea && isShow))
	            setVisible(isShow);

        }
    }
}
