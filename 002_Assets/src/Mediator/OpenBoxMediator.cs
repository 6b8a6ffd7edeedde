/*
 * Passes server replies to the open-box window: it subscribes to five R_OPENBOX notifications
 * raised by OpenBoxProxy and calls the matching OpenBoxWindow setter, passing the notification
 * body where the reply carries one. The view property is null unless the view component is an
 * OpenBoxWindow.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using Proto;
public class OpenBoxMediator:Mediator
    {
        public new const string NAME = "OpenBoxMediator";
        public OpenBoxMediator(object viewComponent):base(NAME, viewComponent)
		{
		}

        public OpenBoxWindow view
        {
            get { return ViewComponent as OpenBoxWindow; }
        }

		public override IList<string> ListNotificationInterests()
		{
            return new List<string>() {
                    MsgConst.R_OPENBOX_INFO,
                    MsgConst.R_OPENBOX_REWARD,
                    MsgConst.R_OPENBOX_REWARD2,
                    MsgConst.R_OPENBOX_RANK,
                    MsgConst.R_OPENBOX_MULTIREWARD
            };
		}

		public override void HandleNotification(PureMVC.Interfaces.INotification notification)
		{
				string name = notification.Name;
				object body = notification.Body;
				// 进面板
				switch (name)
				{
						case MsgConst.R_OPENBOX_INFO:
							view.setPanelData();
							break;
						case MsgConst.R_OPENBOX_REWARD:
							view.setGetBox();
							break;
						case MsgConst.R_OPENBOX_REWARD2:
						 	break;
						 case MsgConst.R_OPENBOX_RANK:
						 	view.setRankDatas(body);
						 	break;

						 case MsgConst.R_OPENBOX_MULTIREWARD:
						 	// The body is null when the multi-draw reply had an error code, so
						 	// setAwardPanel must handle null.
						 	view.setAwardPanel(body as Proto51402104);
						 	break;

				}
		}
}
