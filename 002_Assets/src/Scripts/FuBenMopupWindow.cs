/*
 * Popup that shows the rewards of a dungeon sweep. show registers a mediator and sends
 * "sFubenMopup" with the static selectedId. setData stores the result payload, but it builds
 * nothing until initUI has run, and initUI waits for the scroll container's onComplete. Once both
 * have happened, setData animates the exp, copper and savvy counters through FrameTimerManager,
 * using cal per tick and overCal at the end. It then lays out the item icons, and Update fades
 * them in one after another. destroy unloads the atlas, removes the mediator and opens a follow-up
 * menu chosen by selectedId.
 */
using System;
using UnityEngine;
using PureMVC.Interfaces ;

namespace AssemblyCSharp
{
    public class FuBenMopupWindow:Window
    {
        ScrollContainer container;

        private UILabel lblExp;

        private UILabel lblCopper;

        private UILabel lblWuxing;

        private Button btnExit;

        private Button btnContinue;

        private GameObject awardContainer;
        private UIPanel[] alphaControl;
        /// <summary>
        /// Update fades one icon panel at a time while this flag is set, and alphaIndex marks the
        /// panel currently fading.
        /// </summary>
        private bool isAlphaChange=false;
        private int alphaIndex = 0;
        FuBenMopupMediator mediator;

        Proto.Proto51401201 data;

        /// <summary>
        /// Set only at the end of initUI, so setData calls made before then just keep the payload.
        /// </summary>
        bool isCreate = false;

        /// <summary>
        /// Static and shared by every instance, this id goes with each sweep request and also picks
        /// the menu that destroy opens.
        /// </summary>
        public static int selectedId = 0;
        protected override void OnStart()
        {
            setSize(520, 475);

            container = UICreate.createScrollContainer(content);
            container.dragable = true;
            container.setSize(600,160);
            container.setLocation(81, -190, 0);
            container.setDepth(getParentDepth()+1);
            // Labels and buttons are built only after the scroll container reports it is ready.
            container.onComplete = initUI;
        }

        void initUI(GameObject gameobjec)
        {
            ////面板
            UICreate.createUISprite(content, "defaultBaseboard3", 265, -37).SetDimensions(395, 43);

            UICreate.createUISprite(content, "defaultBaseboard3", 262, -99).SetDimensions(475, 50);

            UICreate.createUISprite(content, "defaultBaseboard2", 263, -230).SetDimensions(473, 182);



            UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("fubenMopup", "exp"), 56, -95).setDepth(1);

            UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("fubenMopup", "copper"), 223 + 0, -95).setDepth(1);

            UICreate.createUISprite(content, "lingli", 370, -95).SetDimensions(38, 33);



            //扫荡的标题
            UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("fubenMopup", "title"), 255, 46);



            UICreate.createLabel(content, LanUtil.getValue("102313"),177,-38,100,30,20).fontSize = 22;

            lblExp= UICreate.createLabel(content, "0",  87, -100, 100, 30, 20);

            lblExp.fontSize = 30;

            lblExp.color = Color.white;
            lblExp.effectStyle = UILabel.Effect.Outline;
            lblExp.effectColor = new Color(67 / 255f, 9 / 255f, 139 / 255f);
            
            

            lblExp.effectDistance = new Vector2(2, 1);

            lblExp.fontSize = 24;


            lblCopper =UICreate.createLabel(content, "0", 248, -100, 100, 30, 20);

      
            lblCopper.fontSize = 30;


            lblCopper.color = Color.white;
            lblCopper.effectStyle = UILabel.Effect.Outline;
            lblCopper.effectColor = new Color(67 / 255f, 9 / 255f, 139 / 255f);

            lblCopper.effectDistance = new Vector2(2, 1);

            lblCopper.fontSize = 24;


            lblWuxing = UICreate.createLabel(content, "0",  393, -100, 100, 30, 20);


            lblWuxing.fontSize = 30;


            lblWuxing.color = Color.white;
            lblWuxing.effectStyle = UILabel.Effect.Outline;
            lblWuxing.effectColor = new Color(67 / 255f, 9 / 255f, 139 / 255f);

            lblWuxing.effectDistance = new Vector2(2, 1);

            lblWuxing.fontSize = 24;




            //退出扫荡按钮

            btnExit = UICreate.createButton(content, LanUtil.getValue("102314"), 151, -365, 135, 56, 28);

       
            btnExit.onClick = onExit;

            btnContinue = UICreate.createButton(content, LanUtil.getValue("102315"), 377, -365, 135, 56, 28);

            btnContinue.onClick = onContinue;


            isCreate = true;
            // Replays a payload that arrived before the UI existed.
            if (data != null)
                setData(data);
        }

        void setClip()
        {
            container.content.clipOffset = new Vector2(-36,33);
        }

        void onClick(GameObject g)
        {
            
        }

        void Update()
        {
            if (isAlphaChange)
            {
                // Each frame adds 0.06 alpha to the current panel, so a panel reaches 1 after 17
                // frames (17 × 0.06 = 1.02) before the next one starts; once the index passes the
                // array end, fading stops.
                if (alphaIndex < alphaControl.Length)
                {
                    UIPanel index = alphaControl[alphaIndex];
                    index.alpha = index.alpha + 0.06f;

                    if (alphaControl[alphaIndex].alpha >= 1)
                    {
                        alphaIndex++;

                    }
                }
                else
                {
                    isAlphaChange = false;

                }
            }
            
        }

        /// <summary>
        /// Per-tick increments for the three counters, computed in setData from the payload.
        /// </summary>
        float step1=1;
        float step2=1;
        float step3=1;

        float curExp=0;
        float curCopper=0;
        float curWuxing=0;


        /**
         * 一秒模拟数字变化
         */
        void cal()
        {
            // Each timer tick adds one step and shows the running total; the final exact figures
            // come from overCal.
            curExp += step1;
            curCopper += step2;
            curWuxing += step3;


            lblExp.text = curExp.ToString();
            lblCopper.text = curCopper.ToString();
            lblWuxing.text = curWuxing.ToString();
        }
        /**
         * 一秒模拟数字变化 结束后的回调
         */
        void overCal()
        {
           

            // Overwrites the animated totals with the payload values, so whatever the accumulated
            // steps end at, the labels finish on the exact amounts.
            lblExp.text = data.exp.ToString();
            lblCopper.text = data.money.bind_copper.ToString();
            lblWuxing.text = data.savvy.ToString();

        }

        public void setData(Proto.Proto51401201 data)
        {
            this.data = data;
            if (!isCreate)
                return;
            


            //一帧 增加  数值1/60 总共60帧
            step1 = data.exp / 60;

            step2 = data.money.bind_copper / 60;

            step3 = data.savvy / 60;


            // Counters restart at zero so a repeated result animates from the beginning.
            curExp = 0;
            curCopper = 0;
            curWuxing = 0;

            FrameTimerManager.getInstance().add(1, 60, cal, overCal);


            // Drops the previous set of icons so repeated results do not stack.
            if (awardContainer != null)
            {
                GameObject.Destroy(awardContainer);
            }

           

            //如果数量大于10，启动滚动条
            if (data.item_list.Count > 10)
            {

                // More than ten items go into the draggable scroll content; fewer are placed at
                // (81, -190), the same spot as the container.
                awardContainer = UICreate.createGameObject(container.content.gameObject, 0, 0, 0);

                //设置container裁切
                Invoke("setClip", 0.1f);

            }
            else
            {
                awardContainer = UICreate.createGameObject(content, 81, -190, 0);
            }
            // One panel slot per item, and the fade restarts from the first icon.
            alphaControl = new UIPanel[data.item_list.Count];

            isAlphaChange = true;
            alphaIndex = 0;
            


            for (int i = 0; i < data.item_list.Count; i++)
            {
                ToolVO tempVo = new ToolVO();
                tempVo = MoreUtil.PackVo(data.item_list[i].id.ToString());
                // Any nonzero server bind value is mapped to 2.
                tempVo.bind = data.item_list[i].bind == 0 ? 0 : 2;
                tempVo.counts = data.item_list[i].amount;

                ToolImage tempimg = UICreate.create<ToolImage>(awardContainer, 0, 0, 0);
                tempimg.Value = tempVo;
                tempimg.cellType = PackConfig.cellClickType.DEFAULT;
                tempimg.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
                // Five icons per row, 90 apart horizontally and 82 down per row; item 7 lands at x
                // = 180, y = -82.
                tempimg.setLocation((i % 5) * 90, -(Convert.ToInt32(i / 5)) * 82, 0);

                // A UIPanel on each icon lets its alpha be faded separately; it starts invisible
                // at a depth above the container's +1.
                alphaControl[i] = tempimg.gameObject.AddComponent<UIPanel>();
                alphaControl[i].alpha = 0;

                alphaControl[i].depth = getParentDepth() + 2;
            }
        }

        void onExit(GameObject g)
        {
            destroy();
        }
        

        void onContinue(GameObject g)
        {
            //回调继续副本
            AppFacade.getInstance().SendNotification("sFubenMopup", FuBenMopupWindow.selectedId);
        }
     


        public override void show()
        {
            base.show();
            //注册一个Mediator
            if (mediator == null)
                mediator = new FuBenMopupMediator("FuBenMopupMediator", this);

            // The mediator is created once and reused, but it is registered again on every show.
            AppFacade.getInstance().RegisterMediator(mediator);

            AppFacade.getInstance().SendNotification("sFubenMopup", FuBenMopupWindow.selectedId);
        }


        public override void destroy()
        {
            base.destroy();

            // Removes the mediator by the same name used when it was created in show.
            LoadManager.getInstance().removeResource(UrlManager.ModelPath("fubenMopup", "uiatlas"));

            //移除mediator
            AppFacade.getInstance().RemoveMediator("FuBenMopupMediator");

            // Only id 20300 leads to the "fuBenZhanYao" module; every other id returns to
            // "fuBenList".
            if (FuBenMopupWindow.selectedId == 20300)
            {
                // 副本结束关闭面板进入战尧场景
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenZhanYao"));
            }
            else
            {
                // 副本结束关闭最后一次面板进入副本界面
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenList"));
            }
        }


    }

  
}
