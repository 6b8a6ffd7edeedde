/*
 * Builds and shows a popup about the DaoBao gain, with a background, an icon, blue-gradient
 * labels, the player's current DaoBao experience read from ObtainTreasureManager, and three
 * clickable controls. Start builds the whole UI once. The orange button sends "sGetDaoBaoTreasure"
 * and then destroys the window, while the close button only destroys it. The "yiwen" sprite opens
 * a separate description view and leaves this window open.
 */
using System;
using AssemblyCSharp;
using UnityEngine;
using Object = UnityEngine.Object;


    public class ObtainDaoBaoGainTipWindow : Popup
    {

        void Start()
        {
            initUI();

        }

        private void initUI()
        {
            PopupUtil.showTransparentBg(0f);
            this.gameObject.transform.localScale = Vector3.one;


            Image bg = UICreate.createImage(this.gameObject,
                UrlManager.GetImagesPath("bg/bg_fqts.png"), 0, 0);
            bg.setSize(850, 322);


            Image icon = UICreate.createImage(this.gameObject,
            UrlManager.GetImagesPath("bg/bg_fqts_icon1.png"), -4, 102);
            icon.setSize(130, 123);
            // Depth 4 keeps the icon drawn above the background image.
            icon.depth = 4;

            UILabel r_1 = UICreate.createLabelType(this.gameObject, LanUtil.getValue("115112"), 101, -244, 30);
            r_1.applyGradient = true;
            r_1.gradientTop = new Color(110 / 255.0f, 155 / 255.0f, 240 / 255.0f);
            r_1.gradientBottom = new Color(0f, 0f, 0f);


            UILabel r_2 = UICreate.createLabelType(this.gameObject, LanUtil.getValue("115113"), 101, -16, -3);
            r_2.applyGradient = true;
            r_2.gradientTop = new Color(110 / 255.0f, 155 / 255.0f, 240 / 255.0f);
            r_2.gradientBottom = new Color(0f, 0f, 0f);



            UILabel r_3 = UICreate.createLabelType(this.gameObject, LanUtil.getValue("115060"), 101, -234, -43);
            
            // The label is first placed at y -66. It is then given a right pivot and moved to
            // (-168, -43), so the number ends at x -168 on the same row as the r_3 label.
            UILabel r_4 = UICreate.createLabelType(this.gameObject, NumberUtil.FormatCount((long)ObtainTreasureManager.getinstance().curDaoBaoExp), 108, -168, -66);
            r_4.pivot = UIWidget.Pivot.Right;
            r_4.transform.localPosition = new Vector3(-168, -43);


            UILabel r_5 = UICreate.createLabelType(this.gameObject, LanUtil.getValue("115061"), 101, 6, -73);


            Button btnCanel = UICreate.createButton(this.gameObject, LanUtil.getValue(115057), 0, -120, 154, 56, 28);
            btnCanel.gameObject.name = "btn";
            btnCanel.styleName = "ButtonOrange";
            btnCanel.onClick = onButton;
            btnCanel.setDepth(2);


            Button btnColse = UICreate.createButton(this.gameObject, "", 380, 58, 56, 56, 28);
            btnColse.gameObject.name = "closeButton";
            btnColse.styleName = "closeButton";
            btnColse.onClick = onClose;
            btnColse.setDepth(2);

            UISprite yiwen = UICreate.createUISprite(gameObject, "yiwen", -350, -125, showDesView);
            yiwen.depth = 2;

        }


        private void onButton(GameObject obj) {

            // The notification goes out before destroy, so the claim request is still sent even
            // though the window is removed.
            AppFacade.getInstance().SendNotification("sGetDaoBaoTreasure");
            destroy();
        }

        private void onClose(GameObject obj)
        {
            destroy();
        }
        private void showDesView(GameObject go)
        {


            // Opens the "fieldDesView" module through a "menuOpen" notification, with its
            // description text taken from key 115062.
            AppFacade.getInstance().SendNotification(
            "menuOpen", new ModuleParam("fieldDesView", 0, 0, null, new RuleData {
                m_des = LanUtil.getValue(115062) })
            );

        }
    }
