/*
 * Handles the network side of the open-box activity. The constructor takes the "default"
 * connection and registers reply handlers by message id. Request methods build a proto from the
 * command's argument and send it. The handlers decode the replies, store panel data and
 * single-draw results in the OpenBoxData singleton, and raise R_OPENBOX notifications for
 * OpenBoxMediator.
 */
using System;
using System.Collections;
using Proto;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;
public class OpenBoxProxy:Proxy
{
			public static string NAME = "OpenBoxProxy";
			IConnection con = null;
			public OpenBoxProxy():base(NAME)
			{
				// Every request method sends through con, so this connection must exist before any
				// command reaches the proxy.
				con = ConnectionManager.getConnection ("default");
                // Handlers are keyed by the reply's message id string and receive the raw
                // ByteCode.
                MsgUtil.addEventListener("51402101", new MsgUtil.funcDelegate(rPanelData));
                MsgUtil.addEventListener("51402102", new MsgUtil.funcDelegate(rGetBox));
                MsgUtil.addEventListener("50100703", new MsgUtil.funcDelegate(openPanel));
                MsgUtil.addEventListener("50100704", new MsgUtil.funcDelegate(closePanel));
                MsgUtil.addEventListener("51402104", new MsgUtil.funcDelegate(rGetDraws));
			}
  			 
            public void openPanel( Object bc )
            {
            }

            public void closePanel( Object bc )
            {
            }

            public void getPanelData(int activity_id)
            {
				Proto.Proto11402101 vo = new Proto.Proto11402101();
                vo.activity_id = activity_id;
				con.sendMsg<Proto.Proto11402101>(vo);
			}

            public void rPanelData(Object bc)
			{
                // Each field is copied into the singleton one by one, and item_list ends up
                // referring to the same list object as the reply.
                Proto51402101 j = MsgUtil.unSerialize(((ByteCode)bc).getBody(), typeof(Proto51402101)) as Proto51402101;
                OpenBoxData boxData = OpenBoxData.getInstance();
                boxData.begin_tick = j.begin_tick;
                boxData.end_tick = j.end_tick;
                boxData.left_activity_tick = j.left_activity_tick;
                boxData.item_list = j.item_list;
                boxData.prize_pool = j.prize_pool;
                boxData.gold_times = j.gold_times;
                boxData.rank = j.rank;
                boxData.score = j.score;
                boxData.used_gold = j.used_gold;
                boxData.left_free_times = j.left_free_times;
                boxData.left_free_tick = j.left_free_tick;
                boxData.attend_score = j.attend_score;
                boxData.per_gold = j.per_gold;
                boxData.state = j.state;
				// No body is attached; the window reads the refreshed OpenBoxData itself.
				AppFacade.getInstance().SendNotification(MsgConst.R_OPENBOX_INFO);
            }

            public void getBox(Object data)
			{
                // The Hashtable must hold boxed ints under "type" and "activity_id"; a missing key
                // gives null, and the int cast then throws.
                Hashtable table = data as Hashtable;
                Proto.Proto11402102 vo = new Proto.Proto11402102();
                vo.type = (int)table["type"];
                vo.activity_id = (int)table["activity_id"];
				con.sendMsg<Proto.Proto11402102>(vo);
			}

            public void getAward(Object data)
			{
                Hashtable table = data as Hashtable;
                Proto.Proto11402103 vo = new Proto.Proto11402103();
                // Same contract as getBox, with the keys "buy_type" and "activity_id".
                vo.buy_type = (int)table["buy_type"];
                vo.activity_id = (int)table["activity_id"];
				con.sendMsg<Proto.Proto11402103>(vo);
			}

			public void rGetBox(Object bc)
			{
                OpenBoxData boxData = OpenBoxData.getInstance();
                // Error code 0 is success. On any other code both result fields go back to -1, and
                // R_OPENBOX_REWARD is raised in both cases so the window always refreshes.
                if (((ByteCode)bc).getErrorCode() == 0) {
                    
                    Proto51402102 j = MsgUtil.unSerialize(((ByteCode)bc).getBody(), typeof(Proto51402102)) as Proto51402102;
					if(j.award_gold>0)
					{
                        // The toast appears only when award_gold is positive, and it formats the
                        // language string with the award item's amount.
                        OperateAlert.getInstance().show(String.Format(LanUtil.getValue("104700"), j.award_item.amount));
					}
                    if(j.award_item.index == 3 || j.award_item.index==4 || j.award_item.index==5)
                        NGUIDebug.Log("gold:"+j.award_gold);
					// The window reads these two fields after R_OPENBOX_REWARD to show which item
					// was won and which kind of open produced it.
					boxData.award_index = j.award_item.index;
                    boxData.click_type = j.type;
                } else
                {
                    boxData.award_index = -1;
                    boxData.click_type = -1;
                }
                AppFacade.getInstance().SendNotification(MsgConst.R_OPENBOX_REWARD);
        }

        //多连开
        public void getDraws(Object data)
        {
            Hashtable table = data as Hashtable;
            Proto.Proto11402104 vo = new Proto.Proto11402104();
            // Expects "draw_times" and "activity_id" as boxed ints under those keys.
            vo.draw_times = (int)table["draw_times"];
            vo.activity_id = (int)table["activity_id"];
            con.sendMsg<Proto.Proto11402104>(vo);
        }

        private void rGetDraws(Object obj)
        {
            if (((ByteCode)obj).getErrorCode() == 0)
            {
                Proto51402104 j = MsgUtil.unSerialize(((ByteCode)obj).getBody(), typeof(Proto51402104)) as Proto51402104;
                // Unlike the single draw, the decoded reply is sent as the notification body and
                // is not stored in OpenBoxData; an error sends null.
                SendNotification(MsgConst.R_OPENBOX_MULTIREWARD, j);
            }
            else
            {
                SendNotification(MsgConst.R_OPENBOX_MULTIREWARD, null);
            }
        }
            /// <summary>
            /// 客户端打开面板  排行版
            /// </summary>
            public void panelOpen() {

                // Only the command id is sent, with no payload.
                BaseCmd jsBaseCmd = new BaseCmd(  10100703 );
                con.sendMsg<BaseCmd>(jsBaseCmd);

            }

            /// <summary>
            /// 客户端关闭面板
            /// </summary>
            public void panelClose() {
                BaseCmd jsBaseCmd = new BaseCmd( 10100704 );
                con.sendMsg<BaseCmd>(jsBaseCmd);
            }
}
