/*
 * Shows the recharge-select activity inside the holiday window. It builds a background, a
 * horizontal DragList of award groups from CharChoseeManeger.getitem, labels for cost, recharge,
 * spent amount and claim count, the activity period, and claim and recharge buttons. Every label
 * reads the manager's config and progress objects, so both must be set before the panel starts.
 * The claim button checks the picked index and red-point state before sending "choose_getaward",
 * which CharChoseeCommand passes to the proxy. The mediator's notification then reruns
 * updateLabel.
 */
using System;
using System.Collections.Generic;
using PureMVC.Patterns;
using UnityEngine;
using msg;


namespace AssemblyCSharp
{
    public class CharChoseePanel : HoliDayBasePanel
    {
        private CharChoseeMediator mediator;
        private List<char> arry = new List<char>();
        private List<UISprite> sprCardsRight = new List<UISprite>();
        private UILabel Timelabel;
        private DragList GroupdragList;
        private UILabel msg;//耗费积分
        private UILabel msgmoney;//已消耗充值；
        private UILabel havespend;//可用总积分；
        private UILabel gettimelab;//领取次数
        private Button getbtn;
        private Button gocharge;
        protected override void OnStart()
        {
            // Assigned before base.OnStart so it is already in place when the base setup runs.
            type = HoliDayActivity_Enum.CharChosee;
            base.OnStart();
            mediator = new CharChoseeMediator(this);
            AppFacade.getInstance().RegisterMediator(mediator);
            OnInitUI();
        }

        private void OnInitUI()
        {
            // Clears any pick left from an earlier visit. With index 0, the claim button refuses
            // until index changes.
            CharChoseeManeger.getInstance().checkbox = null;
            CharChoseeManeger.getInstance().index = 0;
            SimpleBg bg = UICreate.createSimpleBg(this.gameObject, UrlManager.GetImagesPath("bg/chongzhizixuan_bj.png"), 609, -74, 737, 126, 0);
            bg.depth = 0;
            GroupdragList = new DragList(this.gameObject, new UnityEngine.Vector4(186, -97, 744, 300), DragList.Horizontal, "dragList");
            GroupdragList.setCell<CharChooseItem>(114, 357, 2, 1, 0, 0);
            GroupdragList.setLocation(425, -192, 0);
            GroupdragList.setBarVisible(false);
            // Needs BaseHoliDayWindow.instance to be set, because the list's depth is placed one
            // above that window's parent depth.
            GroupdragList.depth = BaseHoliDayWindow.instance.getParentDepth() + 1;

            // The 5000 here and the zeros and 9 below are overwritten by updateLabel at the end of
            // OnInitUI.
            msg = UICreate.createLabelType(this.gameObject, string.Format(LanUtil.getValue(241031), 5000), 0x18AA0, 670, -63, 1, 1, 20);
            msgmoney = UICreate.createLabelType(this.gameObject, string.Format(LanUtil.getValue(241028), 0), 0x18A9C, 472, -113, 1, 1, 20);
            msgmoney.pivot = UIWidget.Pivot.Left;
            // Pivot switches to Left and the position is set again afterwards, so the text grows
            // rightward from x = 376.
            msgmoney.transform.localPosition = new Vector3(376, -113);
            havespend = UICreate.createLabelType(this.gameObject, string.Format(LanUtil.getValue(241029), 0), 0x18A9C, 728, -113, 1, 1, 20);
            havespend.pivot = UIWidget.Pivot.Left;
            havespend.transform.localPosition = new Vector3(593, -113);
            gettimelab = UICreate.createLabelType(this.gameObject, string.Format(LanUtil.getValue(241030), 0, 9), 0x18A9C, 0, 0, 1, 1, 20);
            gettimelab.pivot = UIWidget.Pivot.Left;
            gettimelab.transform.localPosition = new Vector3(827, -113);

            Timelabel = UICreate.createLabelType(this.gameObject, "", 0x18A9D, 25, -472, 700, 100, 0x14);
            Timelabel.name = "Timelabel";
            Timelabel.pivot = UIWidget.Pivot.TopLeft;
            Timelabel.overflowMethod = UILabel.Overflow.ResizeHeight;
            Timelabel.transform.localPosition = new Vector3(65, -472);
            Timelabel.depth = 3;
            // Requires ActivityRechargeSelect to be set. Start and close times pass through
            // Gettime.
            Timelabel.text = LanUtil.getValue(266032) + Gettime(CharChoseeManeger.getInstance().ActivityRechargeSelect.baseInfo.startTm) + " - " + Gettime(CharChoseeManeger.getInstance().ActivityRechargeSelect.baseInfo.closeTm);
            getbtn = UICreate.createButton(this.gameObject, LanUtil.getValue(251009), 725, -477, 154, 56, 28);
            getbtn.FontSize = 24;
            getbtn.name = "getbtn";
            // Both buttons share clicknow, which tells them apart by the names "getbtn" and
            // "gocharge".
            getbtn.onClick = clicknow;
            gocharge = UICreate.createButton(this.gameObject, LanUtil.getValue(266067), 903, -477, 154, 56, 28);
            gocharge.FontSize = 24;
            gocharge.onClick = clicknow;
            gocharge.name = "gocharge";
            getbtn.styleName = "ButtonCancel";
            gocharge.styleName = "ButtonOrange";

            UISprite helpIcon = UICreate.createUISprite(this.gameObject, "yiwen", 35, -480, showDesView, null);
            Updatelist();
            updateLabel();
        }

        private void showDesView(GameObject go)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fieldDesView", 0, 0, null, new RuleData { m_des = LanUtil.getValue(241045) }));
        }

        /// <summary>
        /// Treats time as seconds since the Unix epoch. Appending seven zeros multiplies by
        /// 10,000,000, the number of 100-nanosecond ticks in a second, so 90 becomes 900000000
        /// ticks, a 90-second span. That span is added to the epoch converted to local time, and
        /// the result is formatted as month-day hour:minute.
        /// </summary>
        public string Gettime(int time)
        {
            DateTime dateTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 01, 01));
            long ticks = long.Parse(time + "0000000");
            TimeSpan toNow = new TimeSpan(ticks);
            DateTime resultdatatime = dateTime.Add(toNow);
            return resultdatatime.ToString("MM-dd HH:mm");
        }

        /// <summary>
        /// Requires both manager objects to be set. Besides the text, it refreshes this tab's red
        /// dot through BaseHoliDayWindow.instance, using the same checkred result that gates
        /// claiming.
        /// </summary>
        public void updateLabel()
        {
            this.msg.text = string.Format(LanUtil.getValue(241031), CharChoseeManeger.getInstance().ActivityRechargeSelect.cost);
            BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.CharChosee, CharChoseeManeger.getInstance().checkred());
            msgmoney.text = string.Format(LanUtil.getValue(241028), CharChoseeManeger.getInstance().ActivityRechargeSelectValue.recharge);
            havespend.text = string.Format(LanUtil.getValue(241029), CharChoseeManeger.getInstance().ActivityRechargeSelectValue.coseRecharge);
            gettimelab.text = string.Format(LanUtil.getValue(241030), CharChoseeManeger.getInstance().ActivityRechargeSelectValue.num, CharChoseeManeger.getInstance().ActivityRechargeSelect.max);
        }



        private void Updatelist()
        {
            List<object> items = new List<object>();
            foreach (var item in CharChoseeManeger.getInstance().getitem())
            {
                items.Add(item);
            }
            // Each awardlistIndex becomes one CharChooseItem cell.
            GroupdragList.setListData(items);
        }

        private void clicknow(GameObject go)
        {
            if (go.name == "getbtn")
            {
                // Claiming is refused with a message while no index is picked (index 0).
                if (CharChoseeManeger.getInstance().index == 0)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(241040));
                    return;
                }
                // Also refused when checkred is false, meaning the progress state is not 1.
                if (!CharChoseeManeger.getInstance().checkred())
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(241041));
                    return;
                }
                // The picked index is sent as the body, and CharChoseeCommand parses it back with
                // int.Parse.
                AppFacade.getInstance().SendNotification("choose_getaward", CharChoseeManeger.getInstance().index);
            }
            else if (go.name == "gocharge")
            {
                // Opens the recharge window through the "menuOpen" notification.
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow", 0, 0, null, null));
            }
        }

        /// <summary>
        /// A null mediator means OnStart never ran, so nothing was registered and there is nothing
        /// to undo. Otherwise it destroys the picked CheckBox object, resets index and checkbox on
        /// the shared manager, and removes the mediator.
        /// </summary>
        public void OnDestroy()
        {
            if (mediator == null) return;
            if (CharChoseeManeger.getInstance().checkbox != null)
            {
                GameObject.Destroy(CharChoseeManeger.getInstance().checkbox.gameObject);
            }
            CharChoseeManeger.getInstance().index = 0;
            CharChoseeManeger.getInstance().checkbox = null;
            AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        }
    }
}
