/*
 * Shows the open-box rules in a tips window. OnStart starts the atlas load and builds the button,
 * the frame and a scrollable description label, then sets the depth. When the atlas arrives, the
 * caption sprite is added from it. The text comes from FactionUtil.config and is chosen by the
 * current OpenBoxWindow.activity_id. The button just closes the window.
 */
using System;
using System.Collections;
using UnityEngine;
using AssemblyCSharp;
    public class OpenBoxTipsPanel : Window
    {
        private const string descKey1 = "openboxDesc1";
        private const string descKey2 = "openboxDesc2";
        private Button knowBtn;
        private UISprite leftKuangBg1;
        private UISprite centerBg;
        private UIAtlas openBoxAtlas;
        private UILabel contentLabel;
        private BoxCollider bc;

        protected override void OnStart()
        {
            // The coroutine only starts the load. initSprite runs later from the callback, so
            // openBoxAtlas stays null until then.
            StartCoroutine(loadAtlas());
            initUI();
            z = -300;
        }

        IEnumerator loadAtlas()
        {
            //加载atlas
            LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("openbox", "").Replace("?", ""), loadAtlasSuccess, null, null, null, 2);
            yield return 0;
        }

        private void loadAtlasSuccess(LoadParam param)
        {
            openBoxAtlas = param.uiatlas;
            initSprite();
        }

        private void initSprite()
        {
            centerBg = UICreate.createUISprite(this.gameObject, "txt_desc", 160, -40, null, openBoxAtlas);
            centerBg.SetDimensions(84, 24);
            centerBg.depth = 1;
            centerBg.name = "centerBg";
        }

        protected void initUI()
        {
            setSize(320,400);
            this.btnClose.gameObject.SetActive(false);
           UIPanel panel = gameObject.transform.parent.GetComponent<UIPanel>();
            panel.renderQueue = UIPanel.RenderQueue.StartAt;
            // This render queue starts at 4000, higher than the 3200 set by OpenAwardPanel.
            panel.startingRenderQueue = 4000;

         
            knowBtn = UICreate.createButton(gameObject, LanUtil.getValue("104701"), 160, -360, 154, 56, 28);
            knowBtn.gameObject.name = "knowBtn";
            knowBtn.setDepth(1);
            knowBtn.onClick = clickHandler;


            leftKuangBg1 = UICreate.createUISprite(gameObject, "defaultBaseboard2", 162, -176, null);
            leftKuangBg1.SetDimensions(284, 316);
            leftKuangBg1.gameObject.name = "leftKuangBg1";


            contentLabel = UICreate.createLabel(gameObject, "", 30, -77, 100, 30, 20);
            contentLabel.pivot = UIWidget.Pivot.TopLeft;
            contentLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
            contentLabel.SetDimensions(260, 100);
            contentLabel.color = new Color32(0x04, 0x4d, 0x83, 0xff);

            contentLabel.effectStyle = UILabel.Effect.None;
            contentLabel.spacingY = 5;
            contentLabel.depth = 2;
            contentLabel.gameObject.name = "ContentLabel";

            // Activity 100000022 shows the text under descKey1; every other id shows the text
            // under descKey2.
            if (OpenBoxWindow.activity_id == 100000022)
                contentLabel.text = FactionUtil.config[descKey1].ToString();
            else
                contentLabel.text = FactionUtil.config[descKey2].ToString();


			// The label gets its own soft-clipped panel, 260 by 260, which works as a scroll
			// window over text that can be taller than the frame.
			UIPanel uipanel= contentLabel.gameObject.AddComponent<UIPanel>();
			uipanel.depth=panel.depth+5;
			uipanel.clipping = UIDrawCall.Clipping.SoftClip;
			uipanel.baseClipRegion = new Vector4(130,-120, 260, 260);
			// The collider takes the printed text height, and because the pivot is top-left its
			// center is pushed down by half that height. A 400-high text gets a center at -200 and
			// covers 0 to -400.
			bc=	uipanel.gameObject.AddComponent<BoxCollider>();
			bc.size = new Vector2(260, contentLabel.printedSize.y);
			bc.center = new Vector2(130, -contentLabel.printedSize.y/2);

			UIDraggablePanel ddd= uipanel.gameObject.AddComponent<UIDraggablePanel>();
			// A scale of (0,1,0) allows vertical dragging only, and disableDragIfFits turns
			// dragging off when the whole text fits inside the clip.
			ddd.scale = new Vector3(0,1,0);
			ddd.disableDragIfFits = true;
			uipanel.gameObject.AddComponent<UIDragPanelContents>().draggablePanel = ddd;

            

        }


        private void clickHandler(GameObject go)
        {
            onClose(go);
        }


    }
