/*
 * Builds the team room panel: header bars, a team list, a list of target kinds, a create button, a
 * match button and a refresh button. Every button goes through onClickHandler, which tells them
 * apart by GameObject name. The match button's current name therefore decides whether a click
 * starts, cancels or modifies matching. OnInitUI and Updataroomshowdata set that name from
 * TeamManager's matching flag and from whether the matching cell is the selected target cell. The
 * selected target cell's name supplies the id sent with the create, match and refresh
 * notifications, and Initlistdata refills the team list from TeamManager.TeamInfoList.
 */
using System.Collections.Generic;
using UnityEngine;
using msg;
using AssemblyCSharp;

    public class TeamListPanel : BasePanel
    {
        private GameObject LeftPanel;
        private GameObject RightPanel;
        private AtlasButton NowBtn;
        private AtlasButton WordtalkBtn;
        private AtlasButton JYBtn;
        private DragList dragList;
        private UILabel CreatMes;
        private DragList targetdragList;
        private Button MatchingBtn;
        /// <summary>
        /// Countdown made by setSprTime; destoryTime and TOCloseClick destroy its GameObject.
        /// </summary>
        private UISpriteCountNew sprTime;

        protected override void OnStart()
        {
            base.OnStart();
            //窗口名字
            this.transform.name = "TeamroomPanel";

            OnInitUI();
        }

        void OnInitUI()
        {
            LeftPanel = UICreate.createGameObject(gameObject, 0, 0, 0);
            LeftPanel.name = "LeftPanel";
            RightPanel = UICreate.createGameObject(gameObject, 0, 0, 0);
            RightPanel.name = "RightPanel";
            UISprite activiteBg = UICreate.createUISprite(this.gameObject, "board2", 435, -254, null, null);
            activiteBg.SetDimensions(832, 475);

            UISprite line0 = UICreate.createUISprite(activiteBg.gameObject, "window_jiange", -175, -25, null, null);
            line0.SetDimensions(40, 425);
            line0.transform.localEulerAngles = new Vector3(0f,0f,180f);


            UISprite LeftTop = UICreate.createUISprite(LeftPanel, "board1", 131, -42, null, null);
            LeftTop.SetDimensions(225, 50);
            UICreate.createLabelType(LeftTop.gameObject, LanUtil.getValue(281042), 127024, 0, 0, 1, 1, 20);
            UISprite RightTop = UICreate.createUISprite(RightPanel, "board1", 546, -42, null, null);
            RightTop.SetDimensions(610, 50);
            UICreate.createLabelType(RightTop.gameObject, LanUtil.getValue(281043), 127024, -200, 0, 1, 1, 20);
            UICreate.createLabelType(RightTop.gameObject, LanUtil.getValue(281044), 127024, 0, 0, 1, 1, 20);
            UICreate.createLabelType(RightTop.gameObject, LanUtil.getValue(281045), 127024, 200, 0, 1, 1, 20);
            

            // Message shown only while the team list is empty; Initlistdata switches it on and
            // off.
            CreatMes = UICreate.createLabelType(RightPanel, LanUtil.getValue(281046), 109024, 545, -236, 1, 1, 20);
            CreatMes.depth = 2;
           

            Button Btn = UICreate.createButton(this.gameObject, LanUtil.getValue(281012), 760, -535, 154, 56, 28);
            Btn.name = "CreatTeamBtn";
            Btn.styleName = "ButtonOrange";
            Btn.setDepth(2);
            Btn.onClick = onClickHandler;



            // This button's name doubles as its state: MatchingBtn, CancelMatchbtn or
            // ModifyMatchbtn, each handled by a separate branch of onClickHandler.
            MatchingBtn = UICreate.createButton(this.gameObject, LanUtil.getValue(281048), 600, -535, 154, 56, 28);
             MatchingBtn.name = "MatchingBtn";
            MatchingBtn.setDepth(2);
             MatchingBtn.styleName = "ButtonOrange";
             MatchingBtn.onClick = onClickHandler;
            if (TeamManager.GetInstance().PisMatching)
            {
                // While matching, a matching cell equal to the selected target cell offers cancel,
                // and a different one offers modify; if both are null they compare equal and
                // cancel is offered.
                if (TeamManager.GetInstance().curTeamlistMatchingCell == TeamManager.GetInstance().curTeamlisttargetCell)
                {
                    MatchingBtn.setText(LanUtil.getValue(281025));
                    MatchingBtn.name = "CancelMatchbtn";
                }
                else
                {
                    MatchingBtn.setText(LanUtil.getValue(281050));
                    MatchingBtn.name = "ModifyMatchbtn";
                }

            }
            else
            {
                MatchingBtn.setText(LanUtil.getValue(281051));
                MatchingBtn.name = "MatchingBtn";
            }
             

             Button Nwebtn = UICreate.createButton(this.gameObject, LanUtil.getValue(281052), 440, -535, 154, 56, 28);
             Nwebtn.name = "GetnewBtn";
             Nwebtn.setDepth(2);
             Nwebtn.styleName = "ButtonOrange";
             Nwebtn.onClick = onClickHandler;

            dragList = new DragList(this.gameObject, new Vector4(0f, -140f, 600f, 416f), DragList.Horizontal, "dragList");
            dragList.setCell<TeamlistCell>(102, 600, 1, 1, 0f,0);

            dragList.setLocation(550, -140, 0);
            dragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
            dragList.setBarVisible(false);
            // Depth comes from the Window two parents up, so this panel must sit exactly two
            // levels below an object with a Window component, or GetComponent returns null and the
            // call throws.
            int depth = this.gameObject.transform.parent.parent.GetComponent<Window>().getParentDepth() + 1;
            dragList.depth = depth;

            targetdragList = new DragList(this.gameObject, new Vector4(0f, -175f, 244f, 416f), DragList.Horizontal, "dragList");
            targetdragList.setCell<TeamlisttargetCell>(75, 220, 1, 1, 0f, 0);

            targetdragList.setLocation(141, -105, 0);
            targetdragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
            targetdragList.setBarVisible(false);
            targetdragList.depth = this.gameObject.transform.parent.parent.GetComponent<Window>().getParentDepth() + 1;
            // The target list is filled once here from TaskDailyManager; only the team list is
            // refilled later.
            targetdragList.setListData(TaskDailyManager.GetInstance().ReturnCoptId());



        }

        /// <summary>
        /// Does nothing when no countdown was created.
        /// </summary>
        public void destoryTime()
        {
            if (sprTime != null)
            {
                Destroy(sprTime.gameObject);
            }
        }

        /// <summary>
        /// Callback passed to sprTime.show; it destroys the countdown's GameObject.
        /// </summary>
        void TOCloseClick()
        {
            Destroy(sprTime.gameObject);
        }

        /// <summary>
        /// Each call creates a new countdown under this panel at (542, -350), with a background
        /// image and two number-atlas sprites, then starts it with time, time1 and TOCloseClick;
        /// sprTime then refers only to the newest one.
        /// </summary>
        public void setSprTime(bool isactive = false, int time = 0, int time1 = 5)
        {
            sprTime = UICreate.create<UISpriteCountNew>(this.gameObject, 0f, 0f, 0f);
            sprTime.transform.localPosition = new Vector3(542, -350);
            sprTime.transform.parent = this.gameObject.gameObject.transform;
            Image PicBg = UICreate.createImage(sprTime.gameObject, UrlManager.GetImagesPath("bg/kj2.png"), 0, 0, 80, 80);
            PicBg.setEnable(true);
            PicBg.setGray(false);
            PicBg.setDepth(14);

            UISprite aaa1 = UICreate.createUISprite(sprTime.gameObject, "Txt_yuguppsj", 0, -72, null, MyUISettings.number);
            UISprite bbb1 = UICreate.createUISprite(sprTime.gameObject, "Txt_zhandousz5", 80, -72, null, MyUISettings.number);


            sprTime.show(time, time1, "Renwu_a", TOCloseClick, true);



        }
            /// <summary>
            /// Dispatches on the clicked GameObject's name. Target ids come from the selected
            /// target cell's name: create and match parse it with int.Parse, so it must be an
            /// integer string, while refresh sends it as a string. With no selection, create sends
            /// 0 and refresh sends "0".
            /// </summary>
            void onClickHandler(GameObject go)
            {
                if (go.name == "CreatTeamBtn")
                {
                    if (TeamManager.GetInstance().curTeamlisttargetCell == null)
                    {
                        AppFacade.getInstance().SendNotification("sCreateTeam", 0);
                    }
                    else
                    {
                        AppFacade.getInstance().SendNotification("sCreateTeam", int.Parse(TeamManager.GetInstance().curTeamlisttargetCell.name));
                    }



                }
                else if (go.name == "MatchingBtn")
                {
                    ///开始匹配
                    if (TeamManager.GetInstance().curTeamlisttargetCell != null)
                    {
                        // Only reached when a target is selected; with no selection a
                        // start-matching click sends nothing.
                        AppFacade.getInstance().SendNotification("SmemberCreateMatching", int.Parse(TeamManager.GetInstance().curTeamlisttargetCell.name));
                    }


                
                }
                else if (go.name == "CancelMatchbtn")
                {
                    ///取消匹配
                    AppFacade.getInstance().SendNotification("SmemberDeleteMatching");
                    // Cancelling also removes any running countdown.
                    destoryTime();
                }
                else if (go.name == "ModifyMatchbtn")
                {
                    AppFacade.getInstance().SendNotification("SmemberModifyMatching");
                }
                else if (go.name == "GetnewBtn")
                {

                    if (TeamManager.GetInstance().curTeamlisttargetCell == null)
                    {
                        AppFacade.getInstance().SendNotification("sTeamInfo", "0");
                    }
                    else
                    {
                        AppFacade.getInstance().SendNotification("sTeamInfo", TeamManager.GetInstance().curTeamlisttargetCell.name);
                    }


                }
            }
        
        public override void dispose()
        {
            base.dispose();
        }

        public void OnDestroy()
        {
            // Unity calls OnDestroy when the object is destroyed; it forwards to dispose so
            // BasePanel's cleanup runs.
            dispose();
        }




        public void Initlistdata()
        {
            // Copies the rows into a List of object because setListData takes untyped rows;
            // TeamInfoList and its infoList must be non-null here.
            List<object> alllist = new List<object>();
            TeamInfoList myteamMessage = TeamManager.GetInstance().TeamInfoList;
            foreach (TeamInfo oneinfo in myteamMessage.infoList)
            {
                alllist.Add(oneinfo);
                
            }
            if (alllist.Count == 0)
            {
                CreatMes.gameObject.SetActive(true);
            }
            else
            {
                CreatMes.gameObject.SetActive(false);
            }
            dragList.setListData(alllist);
            // Refreshes the match button after every refill, so its name and text follow
            // TeamManager's current matching state.
            Updataroomshowdata();
        }

        public void Updataroomshowdata()
        {
            // Makes the same three-way choice as OnInitUI, but the text keys differ from the ones
            // set there.
            if (TeamManager.GetInstance().PisMatching)
            {
                if (TeamManager.GetInstance().curTeamlistMatchingCell == TeamManager.GetInstance().curTeamlisttargetCell)
                {
                    MatchingBtn.setText(LanUtil.getValue(281049));
                    MatchingBtn.name = "CancelMatchbtn";
                }
                else
                {
                    MatchingBtn.setText(LanUtil.getValue(281054));
                    MatchingBtn.name = "ModifyMatchbtn";
                }
            }
            else
            {
                MatchingBtn.setText(LanUtil.getValue(281055));
                MatchingBtn.name = "MatchingBtn";
            }
        }


    }
