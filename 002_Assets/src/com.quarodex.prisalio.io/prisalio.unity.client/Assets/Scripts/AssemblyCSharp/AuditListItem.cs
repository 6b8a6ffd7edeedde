/*
 * Renders one applicant row inside a drag list. createChildren builds the background, four labels
 * and an action button once. setData refills them from an AuditItemVO each time the cell is
 * reused, and clean hands the widgets back to UIPool. The button sends the row's id, wrapped in a
 * one-element list, as an sAcceptFactionAudit notification, and a flag blocks repeat sends until
 * the next setData. Per row, a VIP badge is shown only when vip is non-zero, and the button only
 * when FactionUtil.isLeaderOrAssistant() is true.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
    public class AuditListItem : DragListCell
    {
        private UILabel nameLabel;
        private UILabel lvLabel;
        private UILabel fightingLabel;
        private UILabel onLineLabel;
        private Button manBtn;
        private AuditItemVO itemData;
        private UISprite bg;
        private UIAtlasSimpleBg vip;
        /// <summary>
        /// Set on the first button click and cleared in setData, so each bound applicant can be
        /// sent at most once per binding.
        /// </summary>
        private bool isAcceted = false;
        public AuditListItem()
        {
        }
        protected override void createChildren()
        {
            base.createChildren();

            // Each widget is built only when its field is null, so calling createChildren again
            // does not duplicate widgets.
            if (bg == null)
            {
                bg = UICreate.createUISprite(gameObject, "defaultBaseboard2", 0, 0);
                // Depth is computed from the children already present, so each widget built later
                // draws above the earlier ones.
                bg.depth = NGUITools.CalculateNextDepth(this.gameObject);
                bg.transform.localPosition = new Vector3(216, 0, 0.2f);
                bg.SetDimensions(643, 54);
            }

            if (nameLabel == null)
            {
                nameLabel = UICreate.createBlackLabel(gameObject, "label", 0, 0, 100, 30, 20);
                nameLabel.depth = NGUITools.CalculateNextDepth(this.gameObject);
                nameLabel.name = "nameLabel";
                nameLabel.transform.localPosition = new Vector3(-44, -2, 0);
                nameLabel.depth = NGUITools.CalculateNextDepth(this.gameObject);
            }
            if (lvLabel == null)
            {
                lvLabel = UICreate.createBlackLabel(gameObject, "label", 0, 0, 100, 30, 20);
                lvLabel.depth = NGUITools.CalculateNextDepth(this.gameObject);
                lvLabel.name = "lvLabel";
                lvLabel.pivot = UIWidget.Pivot.Center;
                lvLabel.transform.localPosition = new Vector3(108, -2, 0);
                lvLabel.depth = NGUITools.CalculateNextDepth(this.gameObject);
            }
            if (fightingLabel == null)
            {
                fightingLabel = UICreate.createBlackLabel(gameObject, "label", 0, 0, 100, 30, 20);
                fightingLabel.depth = NGUITools.CalculateNextDepth(this.gameObject);
                fightingLabel.name = "fightingLabel";
                fightingLabel.transform.localPosition = new Vector3(231, -2, 0);
                fightingLabel.depth = NGUITools.CalculateNextDepth(this.gameObject);
            }
            if (onLineLabel == null)
            {
                onLineLabel = UICreate.createBlackLabel(gameObject, "label", 0, 0, 100, 30, 20);
                onLineLabel.depth = NGUITools.CalculateNextDepth(this.gameObject);
                onLineLabel.name = "onLineLabel";
                onLineLabel.transform.localPosition = new Vector3(361, -2, 0);
                onLineLabel.depth = NGUITools.CalculateNextDepth(this.gameObject);
            }
            if (manBtn == null)
            {
                manBtn = UICreate.createButton(gameObject, "button", 0, 0, 154, 56, 28);
                manBtn.setText(LanUtil.getValue(100652));
                manBtn.setLocation(492, -2, 0);
                manBtn.name = "manBtn";
                manBtn.setSize(70, 40);
                manBtn.onClick = onBtnClick;
                // Lets a drag that starts on the button still scroll the surrounding list.
                manBtn.gameObject.AddComponent<UIDragPanelContents>();
                manBtn.setDepth(NGUITools.CalculateNextDepth(this.gameObject));
                manBtn.effectStyle(UILabel.Effect.Outline, new Color(0.3764706f, 0.14117648f, 0f, 1f));
            }
        }

        private void onBtnClick(GameObject go)
        {
            // A second click on the same row returns here without sending anything.
            if (isAcceted) return;
            isAcceted = true;
            List<long> ids = new List<long>();
            // The notification body is a list even for one id, matching the bulk accept sent by
            // the panel.
            ids.Add(itemData.id);
			AppFacade.getInstance().SendNotification("sAcceptFactionAudit", ids);
        }

        public string Show(int lvl)
        {
            // The value packs two parts: thousands and the remainder. For example, 2045 gives a=2
            // and b=45, formatted with text 110215; 45 gives a=0, so only b=45 is formatted with
            // text 110216.
            int a = lvl / 1000;
            int b = lvl % 1000;
            if (a > 0) return string.Format(LanUtil.getValue(110215), a, b);
            else return string.Format(LanUtil.getValue(110216), b);
        }
        protected override void setData(object v)
        {
            // A null value, or one that is not an AuditItemVO, leaves the cell showing its
            // previous data.
            AuditItemVO item = v as AuditItemVO;
            if (item == null)
                return;


            // Cells are recycled for different applicants, so the sent flag must be cleared for
            // each new binding.
            isAcceted = false;
            itemData = item;
            if (item.vip != 0)
            {
                // The badge is created lazily on the first VIP row. After that it is only shown or
                // hidden.
                if (vip == null)
                {

                    vip = UICreate.createUIAtlasSimpleBg(gameObject,  UrlManager.ModuleAtlasPath("faction","vip"), -64, 0, 28, 16);
                    vip.setDepth(2);
                }
                vip.gameObject.SetActive(true);


            }
            else {
                if (vip != null) vip.gameObject.SetActive(false);
            }


            nameLabel.text = item.name.ToString();
            lvLabel.text = Show(item.lv);
            fightingLabel.text = item.fighting.ToString();
            onLineLabel.text = item.isOnline ? LanUtil.getValue(100649) : LanUtil.getValue(100653);
            // Re-evaluated on every bind, so a role change shows up as soon as rows are refreshed.
            manBtn.gameObject.SetActive(FactionUtil.isLeaderOrAssistant());
        }
        public override void clean()
        {
            // The badge is cleaned on its own and nulled, so a later setData recreates it.
            if (vip != null)
            {
                vip.Clean();
                vip = null;
            }

            UIPool.retrunButton(manBtn);
            UIPool.retrunUISprite(bg);
            UIPool.retrunUILabel(nameLabel);
            UIPool.retrunUILabel(lvLabel);
            UIPool.retrunUILabel(fightingLabel);
            UIPool.retrunUILabel(onLineLabel);
        }
    }
}
