/*
 * Button cell for the left-hand activity list: it shows the activity title over a button image and
 * adds a small tips icon when reward_count is positive. The selection highlight and effect are two
 * static sprites shared by every button. Clicking a button reparents them onto that button and
 * sends sOpenActivity with its act_index, so the highlight sits on one button at a time.
 */
using AssemblyCSharp;
using Proto;
using UnityEngine;

namespace AssemblyCSharp
{
    public class SAButtonListItem : DragListCell
    {
        private UISprite tipsSprite;
        public PActPanelInfo data;
        private UIAtlasSimpleBg buttonPic;
        private UILabel activityName;
        /// <summary>
        /// These are static, so they are created by whichever button builds its children first and
        /// are then moved between buttons on click.
        /// </summary>
        private static UIAtlasSimpleBg selectPic;
        private static UIAtlasSimpleBg selectEffect;
        protected override void createChildren()
        {

            this.onClick = this.onBtnClick;
            // Only the first button to build its children creates the shared sprites, and they
            // start under that button.
            if (selectEffect == null)
            {
                selectEffect = UICreate.createUIAtlasSimpleBg(this.gameObject,
                    UrlManager.ModuleAtlasPath("servingActivity", "select_effect"), 0, 0, 1, 1);
                selectPic = UICreate.createUIAtlasSimpleBg(this.gameObject,
                    UrlManager.ModuleAtlasPath("servingActivity", "button_light"), 0, 0, 1, 1);
                selectPic.depth = 2;
            }
            activityName = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
            activityName.pivot = UIWidget.Pivot.Center;
            activityName.transform.localPosition = Vector3.zero;
            activityName.depth = 3;

            buttonPic =
                UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("servingActivity", "button_normal"),
                                               0, 0, 1, 1);
            buttonPic.depth = 1;
            base.createChildren();
        }

        private void baseCreateChildren()
        {
            base.createChildren();
        }

        private void onBtnClick(GameObject go)
        {
            AudioUtil.playClickBtnSound();
            // Moves the shared highlight and effect under this button and centres them.
            selectEffect.transform.parent = this.transform;
            selectEffect.transform.localPosition = Vector3.zero;
            selectPic.transform.parent = this.transform;
            selectPic.transform.localPosition = Vector3.zero;
            AppFacade.getInstance().SendNotification("sOpenActivity", data.act_index);
        }

        protected override void setData(object v)
        {
            data = v as PActPanelInfo;
            activityName.text = data.title;
            this.ShowTips(data.reward_count > 0 );
        }

        public override void clean()
        {
        }

        //显示标签
        public void ShowTips(bool show)
        {
            // The icon is created lazily, 15 units inside the right edge and 10 units inside the
            // top edge. It is destroyed when hidden, so repeated calls never stack icons.
            if (show)
            {
                if (tipsSprite == null)
                {
                    tipsSprite = UICreate.createUISprite(this.gameObject, "tipsIcon",  
                        (width / 2) - 15, (height / 2) - 10, null, null);
                    tipsSprite.name = "tipsSprite";
                    tipsSprite.depth = 4;
                    tipsSprite.SetDimensions(15, 15);
                }
            }
            
            else
            {
                if (tipsSprite != null)
                {
                    GameObject.Destroy(tipsSprite.gameObject);
                    tipsSprite = null;
                }
            }
        }
    }
}
