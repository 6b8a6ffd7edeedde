/*
 * Tracks which upcoming feature to preview, using a cursor, curNoticeIndex, into the ordered
 * "functionNotice" config list. Each entry has "noticeLvl", "moduleName" and "tips". The lazily
 * created singleton scans from the start when it is built: it skips entries whose module is
 * already open and stops at the first entry above the player's level. LevelUp and OpenFunction
 * move the preview forward as the player levels or unlocks the previewed module. Clicking the icon
 * opens a tips panel with the current entry's text, and clicking the panel closes it again.
 */
using System;
using UnityEngine;
using Object = System.Object;

namespace AssemblyCSharp
{
	/// <summary>
    /// 功能开启预告
    /// </summary>
    public class FunctionNotice
    {
        private static FunctionNotice instance;

        public static FunctionNotice Instance
        {
            // Created on first access, so the constructor's scan uses the player's level and scene
            // at that moment.
            get
            {
                if (instance == null)
                {
                    instance = new FunctionNotice();
                }
                return FunctionNotice.instance;
            }
        }

        public static bool CanShow=false;
        //带提示的功能列表
        private System.Collections.Generic.List<Object> config;
        //当前预告显示到哪个索引了
        private int curNoticeIndex;
        //现在正在预告中的功能的模块名
        private string curNoticeModuleName;

        private UnityEngine.GameObject content;
        //预告图标
        private Image functionIcon;
        //功能简述
        private UILabel description;
        //提示Panel
        private UISprite tipsBg;
        //提示内容
        private UILabel tipsContent;

        private FunctionNotice()
        {
            Object mini = ConfigManager.getInstance().getMiniJson("functionNotice");
            // Entries are reached strictly in list order; the scan never looks past the first
            // entry whose level is too high.
            config = JsonUtil.getMiniObject(mini,"functionNotice") as System.Collections.Generic.List<Object>;
            //新手引导场景不弹出
            if (PlayerData.getInstance().data.sceneId == 60100)
                return;
            int curLevel = PlayerData.getInstance().data.lvl;
            curNoticeIndex = 0;
            // Worked example at level 30 with entries at levels 10 (module open), 20 (not open)
            // and 40: index 0 is skipped, and the scan stops at index 1 and calls ShowNotice. If
            // every reachable module is open, the cursor ends at config.Count.
            while (curNoticeIndex < config.Count)
            {
                Object item = config[curNoticeIndex];
                if (curLevel < JsonUtil.getInt(item, "noticeLvl"))
                {
                    break;
                }
                else if (!MainWinUtil.IsOpenedFunction(JsonUtil.getString(item, "moduleName")))
                {
                    ShowNotice();
                    break;
                }
                else
                {
                    curNoticeIndex++;
                }
            }
        }

        

        private void InitUI()
        {
            // Requires content to be assigned before it runs.
            content.name = "FunctionNotice";
            content.SetActive(false);
            functionIcon = UICreate.createImage(content, "", 0, 0,50,50);
            functionIcon.onClick = OnIconClick;
            description = UICreate.createColorLabel(content, "", 0, 0, 100, 30, 20);
            description.depth = 1;
            description.fontSize = 18;
            description.pivot = UIWidget.Pivot.Center;
            description.transform.localPosition = new Vector3(0,-25,0);
        }

        /**
         * 图标按点了
         */
        private void OnIconClick(UnityEngine.GameObject go)
        {
            #region otherWay
            // The tips panel is built once on the first click and then only re-activated; its text
            // is refreshed on every click.
            PopupUtil.showTransparentBg(0,true);
            if (tipsBg == null)
            {
                tipsBg = UICreate.createUISprite(content, "cellbg1", 275, -40,OnTipsPanelClick);
                tipsBg.SetDimensions(400, 100);
                UIPanel panel = tipsBg.gameObject.AddComponent<UIPanel>();
                panel.depth = PopupUtil.getNewDepth();
                panel.renderQueue = UIPanel.RenderQueue.StartAt;
                panel.startingRenderQueue = 3410;
                tipsContent = UICreate.createLabel(tipsBg.gameObject, "", 0, 0, 100, 30, 20);
                tipsContent.effectStyle = UILabel.Effect.None;
                tipsContent.color = Color.black;
                tipsContent.spacingY = 5;
                tipsContent.overflowMethod = UILabel.Overflow.ResizeFreely;
                tipsContent.SetDimensions(350, 100);
                tipsContent.transform.localPosition = new Vector3(-175, -4);
                BoxCollider bdBoard = tipsBg.gameObject.GetComponent<BoxCollider>();
                // Relies on createUISprite having added a BoxCollider because a click handler was
                // passed. Enlarging it to full screen makes a click anywhere close the panel.
                bdBoard.size = new Vector3(GlobalVar.fullScreenWidth,GlobalVar.fullScreenHeight);
            }
            else
                tipsBg.gameObject.SetActive(true);
            // Requires the cursor to be inside the list.
            tipsContent.text = JsonUtil.getString(config[curNoticeIndex], "tips");
            #endregion
        }

        private void OnTipsPanelClick(UnityEngine.GameObject go)
        {
            PopupUtil.showTransparentBg(0, false);
            tipsBg.gameObject.SetActive(false);
        }

        /**
         * 升级
         */
        public void LevelUp(int lvl)
        {
            if (curNoticeIndex >= config.Count || curNoticeModuleName!= null)//已经检查完所有的预告项或者正在预告某个功能
                return;

            // Checks only the level; whether the module is open is checked in CanShowNotice.
            if (lvl >= JsonUtil.getInt(config[curNoticeIndex],"noticeLvl"))
                ShowNotice();
        }

        /**
         * 开启功能
         */
        public void OpenFunction(string funName)
        {
            if (string.IsNullOrEmpty(funName)) return;
            // Opening any module other than the one being previewed is ignored.
            if (funName == curNoticeModuleName)
            {
                this.ShowNextNoticeIfCan();
            }
        }

        private void ShowNextNoticeIfCan()
        {
            // Advances exactly one entry. If that entry is not showable yet, the cursor stays
            // there for a later LevelUp.
            curNoticeIndex++;
            if (this.CanShowNotice())
                this.ShowNotice();
            else
            {
                curNoticeModuleName = null;
                if (functionIcon != null)
                    functionIcon.Url = null;
                content.SetActive(false);
            }
        }

        private bool CanShowNotice()
        {
            if (curNoticeIndex < config.Count)
            {
                Object item = config[curNoticeIndex];
                int curLevel = PlayerData.getInstance().data.lvl;
                // Showable means the level is reached and the module is still closed.
                return JsonUtil.getInt(item,"noticeLvl") <= curLevel &&
                       !MainWinUtil.IsOpenedFunction(JsonUtil.getString(item, "moduleName"));
            }
            return false;
        }

        private void ShowNotice()
        {
        }

    }
}
