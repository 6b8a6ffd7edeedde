/*
 * Draws one cell of a daily sign-in grid and handles clicks on it. The cell compares its SignVo
 * index with WelfareUtil.currentIndex and WelfareUtil.award to choose the background, the check
 * mark, whether the cell takes clicks and whether a glow effect loads. It shows a day-number image
 * built from index + 1, plus an optional VIP badge. A click either claims the reward by sending
 * "sGetWelfareIndex", sometimes after a confirmation dialog, or opens the item's detail view.
 * _data must be assigned before Start runs, because createChildren and setData read it right away.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class SignItem : MonoBehaviour
    {
        public SignVo _data;
        public LockImage itemImage;
        /// <summary>
        /// Static, so all cells share these sprite names; currentUrl and normalUrl hold the same
        /// value.
        /// </summary>
        public static string currentUrl = "defaultBaseboard6";
        public static string choosenUrl = "CheckBox_defaultImage1";
        public static string normalUrl = "defaultBaseboard6";
        public UISprite cellBgImage;
        public UIAtlasSimpleBg numImage;
        public UISprite checkInImage;
        private bool isStartUIFinish = false;
        private GameObject currentItemEffect;
        private UILabel vipLvlLabel;
        private UILabel vipNumLabel;
        //自定义部分
        private UIAtlasSimpleBg myBg;
        private UIAtlasSimpleBg vipLvlSprite;
        private UIAtlasSimpleBg vipCountSprite;

        /// <summary>
        /// Destroys the glow effect and cleans the number image, then nulls numImage so a later
        /// createChildren call would build it again.
        /// </summary>
        public void dispose()
        {
            if (currentItemEffect != null)
                GameObject.Destroy(currentItemEffect);
            if (numImage != null)
            {
                numImage.Clean();
                numImage = null;
            }
        }

        public void Start()
        {
            createChildren();
        }
        
        /// <summary>
        /// Each widget is built only while its field is null, so calling this again reuses the
        /// existing widgets and only reruns setData. Depths stack the layers: background 1, number
        /// and icon 2, labels 3, check mark and VIP backdrop 7, VIP sprites 8.
        /// </summary>
        public void createChildren()
        {
            if (cellBgImage == null)
            {
                cellBgImage = UICreate.createUISprite(this.gameObject, currentUrl);
                cellBgImage.SetDimensions(120, 145);
                // The background picked here is set again in setData; the three comparisons
                // against currentIndex split the cells into past, today and future days.
                if (_data.index < WelfareUtil.currentIndex)
                {
                    cellBgImage.spriteName = choosenUrl;
                }
                if (_data.index == WelfareUtil.currentIndex)
                {
                    if (WelfareUtil.award == 1)
                    {
                        cellBgImage.spriteName = normalUrl;
                    }
                    else
                    {
                        cellBgImage.spriteName = choosenUrl;
                    }
                }
                if (_data.index > WelfareUtil.currentIndex)
                {
                    cellBgImage.spriteName = normalUrl;
                }
                cellBgImage.depth = 1;
            }

            //VIP等级礼包类型


            if (vipLvlLabel == null)
            {
                vipLvlLabel = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
                vipLvlLabel.name = "vipLvlLabel";
                vipLvlLabel.gameObject.transform.localPosition = new Vector3(-45, -55, 0);
                vipLvlLabel.fontSize = 22;
                vipLvlLabel.color = UnityEngine.Color.yellow;
                vipLvlLabel.depth = 3;
            }

            if (vipNumLabel == null)
            {
                vipNumLabel = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
                vipNumLabel.name = "vipNumLabel";
                vipNumLabel.gameObject.transform.localPosition = new Vector3(25, -55, 0);
                vipNumLabel.fontSize = 20;
                vipNumLabel.color = UnityEngine.Color.yellow;
                vipNumLabel.depth = 3;
            }



            if (numImage == null)
            {
                numImage = UICreate.createUIAtlasSimpleBg(this.gameObject, "", 42, 50, 14, 18);
                numImage.setDepth(2);
            }
            if (checkInImage == null)
            {
                // The check mark starts hidden; setData shows it only for days before
                // currentIndex.
                checkInImage = UICreate.createUISprite(this.gameObject, "CheckBox_selectedImage", -3, -31);
                checkInImage.SetDimensions(52, 47);
                checkInImage.depth = 7;
                checkInImage.gameObject.SetActive(false);
            }


            // The VIP backdrop and its two sprites start hidden and are shown only when
            // _data.vipLvl is not -1.
            if (myBg == null)
            {
                myBg = UICreate.createUIAtlasSimpleBg(gameObject, "", -21, 35, 74, 72);
                myBg.setDepth(7);
                myBg.gameObject.SetActive(false);
            }
            if (vipLvlSprite == null)
            {
                vipLvlSprite = UICreate.createUIAtlasSimpleBg(gameObject, "", -43, 36, 25, 22);
                vipLvlSprite.setDepth(8);
                vipLvlSprite.gameObject.SetActive(false);
            }
            if (vipCountSprite == null)
            {
                vipCountSprite = UICreate.createUIAtlasSimpleBg(gameObject, "", -23, 56, 30, 29);
                vipCountSprite.setDepth(8);
                vipCountSprite.gameObject.SetActive(false);
            }






            if (itemImage == null)
            {
                var tGameObject = new GameObject();
                itemImage = tGameObject.AddComponent<LockImage>();
                tGameObject.name = "itemImage";
                tGameObject.layer = this.gameObject.layer;
                tGameObject.transform.parent = this.gameObject.transform;
                itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
                itemImage.setLocation(0, 0, -1);
                itemImage.setPackImageDepth(2);
                // The icon's click goes through onAllClick, so even cells with no collider open
                // item details when the icon is clicked.
                itemImage.onClick = onAllClick;
            }
            setData();
        }

        /// <summary>
        /// Creates the glow only if none exists yet and the icon is still present. The glow is
        /// parented to the icon at unit scale and zero offset so it follows the icon, and the
        /// loaded bundle is released once it has been instantiated.
        /// </summary>
        private void loadEffectsCompleted(LoadParam param)
        {
            if (currentItemEffect == null && itemImage != null)
            {
                currentItemEffect = GameObject.Instantiate(param.assetbundle.Load("GUI_zhanbu_select")) as GameObject;
                currentItemEffect.transform.parent = itemImage.transform;
                currentItemEffect.transform.localScale = Vector3.one;
                currentItemEffect.transform.localPosition = Vector3.zero;
                currentItemEffect.name = "currentItemEffect";
                 LoadManager.getInstance().removeResource(param.url);
                 EffectUtil.resetShader(currentItemEffect.transform, false, true);
            }
        }

        public void setData()
        {

            // A past day: the chosen background with a visible check mark.
            if (_data.index < WelfareUtil.currentIndex)
            {
                cellBgImage.spriteName = choosenUrl;


                checkInImage.gameObject.SetActive(true);
            }
            if (_data.index == WelfareUtil.currentIndex)
            {
                // Today with award == 1 is the claimable case. A 95x130 collider plus a click
                // listener makes the whole cell clickable, and the glow effect is loaded
                // asynchronously into loadEffectsCompleted.
                if (WelfareUtil.award == 1)
                {

                    BoxCollider c = this.gameObject.AddComponent<BoxCollider>();
                    c.size = new Vector3(95, 130, 0);
                    c.center = new Vector3(0, 0, 0);

                    UIEventListener lis = UIEventListener.Get(this.gameObject);
                    lis.onClick = onAllClick;
                    cellBgImage.spriteName = normalUrl;
                    LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_zhanbu_select", "effects"), loadEffectsCompleted, null, null, null, 2);
                }
                else
                {
                    cellBgImage.spriteName = normalUrl;
                }

                checkInImage.gameObject.SetActive(false);
            }
            if (_data.index > WelfareUtil.currentIndex)
            {

                cellBgImage.spriteName = normalUrl;


                checkInImage.gameObject.SetActive(false);
            }

            // Day numbers are 1-based: index 9 loads "signnum10". Two-digit days get a width of 20
            // before MakePixelPerfect; single digits use the sprite's own size.
            if (_data.index + 1 >= 10)
            {
                numImage.Url = UrlManager.ModuleAtlasPath("checkin", "signnum" + (_data.index + 1));
                numImage.SetDimensions(20, 18);
                numImage.MakePixelPerfect();
            }
            else
            {
                numImage.Url = UrlManager.ModuleAtlasPath("checkin", "signnum" + (_data.index + 1));
                numImage.MakePixelPerfect();
            }
            // VIP cells use atlas sprites named "p" + countNum for the count and "v" + vipLvl for
            // the level, on top of a shared "myBg" backdrop.
            if (_data.vipLvl != -1)
            {
                vipLvlSprite.gameObject.SetActive(true);
                vipCountSprite.gameObject.SetActive(true);
                myBg.gameObject.SetActive(true);


                vipCountSprite.Url = UrlManager.ModuleAtlasPath("checkin", "p" + (_data.countNum));
                vipCountSprite.MakePixelPerfect();

                vipLvlSprite.Url = UrlManager.ModuleAtlasPath("checkin", "v" + _data.vipLvl);
                vipLvlSprite.MakePixelPerfect();
                vipCountSprite.transform.localPosition = new Vector3(-20, 56, 0);


                myBg.Url = UrlManager.ModuleAtlasPath("checkin", "myBg");
                myBg.MakePixelPerfect();
            }

            itemImage.Value = _data.toolVo;
        }

        /// <summary>
        /// Maps a VIP type to the number shown in the dialog: 0 gives 0, 100 gives 1, 105 gives 6,
        /// and any value from 1 to 99 or below 0 also gives 0.
        /// </summary>
        int VipTypeToNum(int type)
        {
            if (type == 0)
                return 0;
            else if (type >= 100)
                return type - 100 + 1;
            return 0;
        }

        private void onAllClick(GameObject go)
        {
            // The claim path is taken only on today's cell when award is not 0; every other click
            // falls through to the item detail.
            if (_data.index == WelfareUtil.currentIndex && WelfareUtil.award != 0)
            {
                // When the gift has a needShowLvl and the player's VIP level equals it, a
                // confirmation dialog opens first. The dialog text is formatted with the mapped
                // VIP number and the gift's vipLvl, and ShowRechargeWindow and GetAward are passed
                // as its callbacks.
                if (_data.needShowLvl != -1 && VipInfoVO.getInstance().vipLevel == _data.needShowLvl)
                {
                    MyAlert.cancelEnable = true;
                    MyAlert.OK_STR = LanUtil.getValue(110426);
                    MyAlert.CANCEL_STR = LanUtil.getValue(110436);
                    MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(110437), VipTypeToNum(VipInfoVO.getInstance().vipLevel), _data.vipLvl), ShowRechargeWindow, "", GetAward);
                }
                else
                {
                    // Otherwise the claim is sent at once, and the glow is removed first.
                    if (currentItemEffect != null)
                        GameObject.Destroy(currentItemEffect);
                    AppFacade.getInstance().SendNotification("sGetWelfareIndex");
                }
            }
            else
            {
                // Items with this tool id open no detail view.
                if (_data.toolVo.id != "205900004")
                {
                    ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, _data.toolVo);
                }
            }
        }

        /// <summary>
        /// Opens the pay window through the "menuOpen" notification when charging is enabled;
        /// otherwise it only shows a text alert.
        /// </summary>
        private void ShowRechargeWindow()
        {
            if (MainWinUtil.isOpenCharge)
            {
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PayWindow", 0, 0, null, null));
            }
            else
            {
                OperateAlert.getInstance().show(LanUtil.getValue(105709));
            }
        }


        /// <summary>
        /// Same claim steps as the direct path in onAllClick: drop the glow, then request the
        /// reward.
        /// </summary>
        private void GetAward()
        {
            if (currentItemEffect != null)
                GameObject.Destroy(currentItemEffect);
            AppFacade.getInstance().SendNotification("sGetWelfareIndex");
        }




        /// <summary>
        /// Places the cell in its parent's local space; z defaults to 0.
        /// </summary>
        public void setLocation(int x, int y, int z = 0)
        {
            this.gameObject.transform.localPosition = new Vector3(x, y, z);
        }




    }
}
