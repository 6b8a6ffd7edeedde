/*
 * Links the adventure UI to the server over RPC. The constructor fetches the C2UAnswer and
 * U2CAnswer stubs and wires their response and push callbacks to this class's handlers. Request
 * methods fire async calls, and replies are stored in CrazyAdventureManager. The info reply then
 * posts "rCrazyAnswerInfo", and board data goes straight to an open CrazyAdventureWindow.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using msg;
using idlrpc;
using rpc;

namespace AssemblyCSharp
{
    public class CrazyAdventureProxy : Proxy
    {
        public new static string NAME = "CrazyAdventureProxy";
        private IConnection con;
        RPCC2UAnswer RPCC2UAnswer;
        RPCU2CAnswer RPCU2CAnswer;

        private CrazyAdventureManager CM = CrazyAdventureManager.GetInstance();
        public CrazyAdventureProxy()
            : base(NAME)
        {
            RPCC2UAnswer = rpc.ObjectMgr.getRegisterBy("C2UAnswer") as RPCC2UAnswer;
            RPCC2UAnswer.reqCrazyAnswerInfo_response = reqCrazyAnswerInfo;
            // The response callback has no Context, so null is passed, letting requested and
            // pushed boards share one handler.
            RPCC2UAnswer.reqAnswerBoard_response = msg => reqAnswerBoard(null, msg);

            RPCU2CAnswer = rpc.ObjectMgr.getRegisterBy("U2CAnswer") as RPCU2CAnswer;
            RPCU2CAnswer.pushAnswerTimeInfo = pushAnswerTimeInfo;
            RPCU2CAnswer.pushAnswerBoard = reqAnswerBoard;
        }

        public void getCrazyAnswerInfo()
        {
            RPCC2UAnswer.reqCrazyAnswerInfo_async(10);
        }

        void reqCrazyAnswerInfo(CrazyAnswerInfo msg)
        {
            CM.CrazyAnswerInfo = msg;
            AppFacade.getInstance().SendNotification("rCrazyAnswerInfo");
        }

        public void sendAnswer(ChooseInfo msg)
        {
            ChooseInfo info = new ChooseInfo();
            // Needs CM.CrazyAnswerInfo from an earlier info reply. The msg argument is not read;
            // the choice comes from CM.chooseAnswer.
            info.num = CM.CrazyAnswerInfo.num;
            info.choice = CM.chooseAnswer;
            RPCC2UAnswer.chooseAnswer_async(info, 10);
        }

        public void getAnswerBoard()
        {
            RPCC2UAnswer.reqAnswerBoard_async(10);
        }

        void reqAnswerBoard(Context cont, AnswerBoardList msg)
        {
            // An empty batch returns before AnswerBoardList or the window is touched.
            if (msg.info.Count == 0)
                return;
            // Inserting each entry at index 0 puts the batch in reverse order, ahead of older
            // entries. For example, existing [x] plus incoming [a, b] gives [b, a, x].
            for (int i = 0; i < msg.info.Count; i++)
            {
                CM.AnswerBoardInfolist.Insert(0, msg.info[i]);
            }
            CM.AnswerBoardList = msg;
            if (CrazyAdventureWindow.instance != null)
            {
                CrazyAdventureWindow.instance.Initdata(msg);
            }
        }

        /// <summary>
        /// The pushed value is not read; it only shows the limited-activity tip and hint built from
        /// the "limit4" data.
        /// </summary>
        void pushAnswerTimeInfo(Context cont, msg.Int msg)
        {
            QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.TIMELIMIT_ACTIVITY, TaskDailyManager.GetInstance().GetLimiteData("limit4")));
            LimitActiviteHintUI.getInstance().SetUI_data(TaskDailyManager.GetInstance().GetLimiteData("limit4"));
        }


    }
}
