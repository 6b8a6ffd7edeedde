/*
 * Builds one clickable faction-feature icon cell for a drag list from a dictionary whose "res"
 * entry chooses both the icon graphic and what a click does. Data can arrive through setValue
 * before the cell's widgets exist. In that case createChildren builds the icon and then replays
 * setData on the stored dictionary. setData loads the icon, shows the "openTips" text and marks
 * the cell enterable. A click on the cell or on its icon goes to one handler, which plays a sound
 * and then sends a notification, opens a window or shows an alert.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;

using ProtoBuf;
using UnityEngine;

namespace AssemblyCSharp
{
    public class FactionIconItem : DragListCell
    {
        private UILabel tipsLabel;
        private UIAtlasImage iconImage;
        private Dictionary<string, object> _data;
        private UIAtlasSimpleBg tipImage;
        private bool canIn=false;
        protected override void createChildren()
        {
            // The cell and the icon image both route to onAllClick, so a click anywhere on the
            // cell behaves the same.
            this.onClick = onAllClick;
            if (iconImage == null)
            {
                iconImage = UICreate.createUIAtlasImage(gameObject, "", 0, -10, 120, 120);
				iconImage.setLocation(50, -37, 0);
                iconImage.enable = true;
                iconImage.setDepth(1);
				iconImage.onClick = onAllClick;
            }
            base.createChildren();
            // Replays data stored by setValue now that the icon exists; setData returns early when
            // nothing has been stored yet.
            setData(_data);
        }

        private void onAllClick(GameObject go)
        {
            AudioUtil.playClickBtnSound();
            // Reads "res" from the stored dictionary, so setData or setValue must have run before
            // a click. Values that match no case, such as "unable", give only the click sound.
            switch (_data["res"].ToString())
            {
                case "factionShop":
                    // 帮会商店
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionShop", 0, 1, null, null));
                    break;
                case "factionDonate":
                    // 帮会捐赠
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionDonate", 0, 1, null, null));
                    break;
                case "factionBonfire":
                    // 帮会篝火晚会
                    AppFacade.getInstance().SendNotification("sEnterFactionBorFire");
                    break;
                case "factionGuard":
                    // 帮会守卫战
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionProtect", 0, 1, null, null));
                    break;
                case "factionReasure":
                    // 帮会秘宝谜街
                    break;
                case "factionSkill":
                    // 帮会技能
                    FactionSkillWindow.getInstance().callShow();
                    break;
                case "factionSalary":
                    // 帮会俸禄
                    if (!FactionUtil.isGetSalary)
                    {
                        AppFacade.getInstance().SendNotification("sSalaryFaction");
                    }
                    break;
                case "factionExpress":
                    // 帮会送货
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FECarInfoWindow", 0, 0, null, null));
                    break;
                case "factionFight":
                    // 帮会宣战
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionsiegeaction", 0, 1, null, null));
                    break;
                case "factionWarehouse":
                    if (FactionUtil.warehouseOpen)
                    {
                        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionWarehouse", 0, 0, null, null));
                    }
                    else
                    {
                        
                        // With the warehouse closed, alert text 110038 is formatted with the level
                        // read from language entry 110053, parsed as an integer.
                        OperateAlert.getInstance().show(string.Format(LanUtil.getValue(110038), Convert.ToInt32(LanUtil.getValue(110053))));//110053 帮会仓库开启等级
                    }
                    break;
            }
        }

        public void showSalaryTip( int hasSalary)
        {
            if (tipImage == null)
            {
                tipImage = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("faction", "salaryTip"), 0, -10, 110, 80);
				tipImage.setLocation(50, -21, 0);
                tipImage.setDepth(3);
            }
            // The tip sprite is created on the first call and afterwards only toggled: visible
            // when hasSalary is 0, hidden for any other value.
            tipImage.gameObject.SetActive(hasSalary == 0);
        }

        protected override void setData(System.Object v)
        {
            Dictionary<string, object> tempVo = v as Dictionary<string, object>;
            // Anything other than a string-to-object dictionary, null included, leaves the cell
            // unchanged.
            if (tempVo == null)
                return;
            this._data = tempVo;
            string tempUrl = UrlManager.ModuleAtlasPath("faction", tempVo["res"].ToString());
            iconImage.Url = tempUrl;

            // An "unable" entry still sets the icon URL above but skips the tip text and leaves
            // canIn unchanged.
            if (tempVo["res"].ToString() == "unable")
            { //空图片
                return;
            }
            int type = JsonUtil.getInt(tempVo, "openCondition.0");

            int open = JsonUtil.getInt(tempVo, "openCondition.1");

            showTip(tempVo["openTips"].ToString());
            canIn = true;
        }

        private void showTip(string str)
        {
            // An empty tip never creates the label. Once the label exists, an empty string is
            // still written to it, which clears an earlier tip.
            if (str == "" && tipsLabel == null)
                return;

            if (tipsLabel == null)
            {
                tipsLabel = UICreate.createLabel (gameObject, "label", 0, 0, 100, 30);
                // Puts the label above the cell's other widgets by taking the next free depth
                // under this game object.
                tipsLabel.depth = NGUITools.CalculateNextDepth(gameObject);
                tipsLabel.name = "tipsLabel";
                tipsLabel.transform.localPosition = new Vector3 (7, -119, 0);
            }
            tipsLabel.text = str;
        }


        public void setValue(Dictionary<string, object> vo)
        {
            // Only stores the dictionary; nothing is redrawn until createChildren calls setData.
            this._data = vo;
        }

        public void setLocation(int x, int y, int z = 0)
		{
            this.gameObject.transform.localPosition = new Vector3(x, y, z);
        }

        public override void clean()
        {
            if(iconImage != null)
            {
                iconImage.Clean();
                iconImage = null;
            }

            if(tipImage != null)
            {
                tipImage.Clean();
                tipImage = null;
            }

            // The tips label is returned to the shared UI pool rather than cleaned like the two
            // images.
            UIPool.retrunUILabel(tipsLabel);
        }
    }
}
