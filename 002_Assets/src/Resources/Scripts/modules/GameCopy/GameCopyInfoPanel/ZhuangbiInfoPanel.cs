/*
 * A standalone MonoBehaviour panel that shows the copy's name and a per-wave tip taken from the
 * current scene's config. Start loads that config, requests the gameCopy module atlas and
 * registers the mediator. The UI is built only in the atlas callback, so calls to rUpdateInfo that
 * arrive before it have no effect. rUpdateInfo picks the tip for a 1-based wave from "tipsList".
 * The arrow toggles the group between its home position and a slid-left position.
 */
using AssemblyCSharp;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.script.ty.modules.GameCopy.GameCopyInfoPanel
{
    public class ZhuangbiInfoPanel : MonoBehaviour
    {
        private GameObject objParent;
        private UISprite btnExpand;
        private UILabel lblInfo;
        private List<object> lsTips;
        private UIAtlas atlas;

        Dictionary<string, object> data;
        private void Start()
        {
            data = MapUtil.getSceneConfig(MapConfig.currSceneId);
            // Strips any '?' from the atlas path before loading; loadAtlas runs when the load
            // completes.
            LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("gameCopy", "").Replace("?",""), loadAtlas, null, null, null, 2);
            AppFacade.getInstance().RegisterMediator(new ZhuangbiInfoMediator(this));
        }
        private void OnDestroy()
        {
            // Removes the mediator by this literal name, which has to equal the name
            // ZhuangbiInfoMediator registers under for the removal to find it.
            AppFacade.getInstance().RemoveMediator("ZhuangbiInfoMediator");
        }
        void loadAtlas(LoadParam param)
        {
            // The atlas has to be stored before initUI, because the "rwl" sprite is created from
            // it.
            atlas = param.uiatlas;
            initUI();
        }


        void initUI()
        {
            //区分背景，文字内容
            objParent = new GameObject();
            objParent.name = "infoParent";
            objParent.transform.parent = gameObject.transform;
            objParent.transform.localPosition = Vector3.zero;
            objParent.transform.localScale = Vector3.one;
            UISprite left = UICreate.createUISprite(objParent, "rwl", MainPanel.bottomLeft.transform.localPosition.x + 130f, 102f, null, atlas);
            UICreate.createLabelType(left.gameObject, JsonUtil.getString(data, "name"), 101, 0, 0, 1, 1, 20);
            UISprite board = UICreate.createUISprite(objParent, "board10", MainPanel.bottomLeft.transform.localPosition.x + 130f, -27f, null, null);
            board.SetDimensions(260, 218);
            board.depth = 1;
            BoxCollider boxCollider =board.gameObject.AddComponent<BoxCollider>();
            boxCollider.size = new Vector3(260, 218);
            // Dictionary indexing throws if "tipsList" is absent, and the `as` cast yields null if
            // the value is not a List<object>.
            lsTips = data["tipsList"] as List<object>;
            lblInfo = UICreate.createLabelType(board.gameObject, "", 101, 0, 0, 1, 1, 20);
            lblInfo.pivot = UIWidget.Pivot.TopLeft;
            lblInfo.transform.localPosition = new Vector3(-120, 96);
            lblInfo.depth = 2;
            // Shows the wave 1 tip by default.
            rUpdateInfo();//设置阶段描述

            btnExpand = UICreate.createUISprite(left.gameObject, "btn_left", 108, 0,onArrowChange, null);
            btnExpand.depth = 2;
        }

        /// <summary>
        /// wave is 1-based: wave 1 reads lsTips[0]. A wave of 0 or one beyond the list length
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void rUpdateInfo(int wave = 1)
        {
            // lblInfo stays null until the atlas has loaded and initUI has run.
            if (lblInfo != null)
            {
                lblInfo.text = lsTips[wave - 1] as string;

            }
        }


        //arrow change
        void onArrowChange(GameObject go)
        {
            UISprite arrow = go.GetComponent<UISprite>();
            if (arrow.spriteName == "renwulan_Btn1")
            {
                arrow.spriteName = "renwulan_Btn4right";
                TweenPosition tp = TweenPosition.Begin(objParent, 0.1f, new Vector3(-300, 0, 0));
                tp.method = UITweener.Method.EaseIn;
                TweenPosition tp1 = TweenPosition.Begin(arrow.gameObject, 0.1f, new Vector3(190, 0, 0));
                tp1.method = UITweener.Method.EaseIn;
            }
            else
            {
                arrow.spriteName = "renwulan_Btn1";
                TweenPosition tp = TweenPosition.Begin(objParent, 0.1f, new Vector3(0, 0, 0));
                tp.method = UITweener.Method.EaseIn;
                TweenPosition tp1 = TweenPosition.Begin(arrow.gameObject, 0.1f, new Vector3(108, 0, 0));
                tp1.method = UITweener.Method.EaseIn;
            }
        }
    }
}
