/*
 * PureMVC proxy that carries pet requests to the server and applies the answers. The constructor
 * wires response handlers onto the CUHuman RPC object and push handlers onto UCHuman; each public
 * s-method builds a message and calls the matching async RPC. Responses with code 0 update
 * MountAndPetDataCenter, open windows, red points and float texts, and announce changes through
 * AppFacade notifications. petEatCount carries the size of the last eat request over to its
 * response.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using msg;
using idlrpc;
using Proto;


namespace AssemblyCSharp
{
    public class CutePetProxy : Proxy
    {
        public static string NAME = "CutePetProxy";

        private IConnection con;
        private RPCCUHuman RPCCUHuman;
        private RPCUCHuman RPCUCHuman;
        private int petEatCount = 0;

        public CutePetProxy()
            : base(NAME)
        {
            // Handlers are assigned here, so replies to requests sent through this proxy and
            // server pushes arrive at the methods below.
            con = ConnectionManager.getConnection("default");
            RPCCUHuman = rpc.ObjectMgr.getRegisterBy("CUHuman") as idlrpc.RPCCUHuman;
            RPCCUHuman.getPetInfo_response = this.rGetPetInfo;
            RPCCUHuman.resolveEssence_response = this.rResolveEssence;
            RPCCUHuman.petPromote_response = this.rpetPromote;
            RPCCUHuman.petEatItem_response = this.petEatItemresponse;
            RPCCUHuman.petUseSpiritStone_response = this.petUseSpiritStoneresponse;
            RPCCUHuman.changePetShow_response = this.changePetShowresponse;

            ///s服务器向客户端发送
            RPCUCHuman = rpc.ObjectMgr.getRegisterBy("UCHuman") as idlrpc.RPCUCHuman;
            RPCUCHuman.updatePetInfo = this.rUpdatePetInfo;
            RPCUCHuman.notifyBoss = this.rNotifyBoss;
        }

        /// <summary>
        /// Boss push: converts the message into tip data and queues a BOSS_RELIVE quick tip.
        /// </summary>
        private void rNotifyBoss(rpc.Context cont, FocusBoss msg)
        {
            ObtainTreasureData data = ObtainTreasureManager.getinstance().getQuilkTipsData(msg);

            QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.BOSS_RELIVE, data));
        }

        public void sgetPetInfo()
        {
            RPCCUHuman.getPetInfo_async(10);
        }

        /// <summary>
        /// Stores the info, then recomputes red point 148: cleared, then set when essence has
        /// reached its maximum and grade is below 8, e.g. maxEssence 500, essence 500, grade 7
        /// gives num 0 and the point is shown; red point 15 follows checkIsFenjie.
        /// </summary>
        private void rGetPetInfo(PetBaseInfo Data)
        {
            if (Data.code == 0)
            {
                MountAndPetDataCenter.MWServerData = Data;
                MountAndPetDataCenter.SetcurrentPetid();

                AppFacade.getInstance().SendNotification("rGetPetLIst");
                RedPointManager.GetInstance().SetState(148, false);
                int num = (int)(MountAndPetDataCenter.MWServerData.maxEssence - MountAndPetDataCenter.MWServerData.essence);
                if (num <= 0)
                {
                    if (MountAndPetDataCenter.MWServerData.grade < 8)
                    {
                        RedPointManager.GetInstance().SetState(148, true);
                    }
                }


                RedPointManager.GetInstance().SetState(15, MountAndPetDataCenter.checkIsFenjie());
            }
        }

        public void sresolveEssence()
        {
            RPCCUHuman.resolveEssence_async(10);
        }

        private void rResolveEssence(RetCode Data)
        {
            if (Data.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(264001));
                AppFacade.getInstance().SendNotification("playResolveEffe");
            }
        }

        public void spetPromote()
        {
            RPCCUHuman.petPromote_async(10);
        }

        private void rpetPromote(RetCode Data)
        {
        }

        /// <summary>
        /// A null argument eats every uuid key in MountAndPetDataCenter.Devourlist; otherwise it
        /// must be a List&lt;string&gt; of uuids. Each entry asks for one item.
        /// </summary>
        public void spetEatItem(object Devourlist)
        {
            EatItemList list = new EatItemList();

            if (Devourlist == null)
            {
                foreach (string key in MountAndPetDataCenter.Devourlist.Keys)
                {
                    msg.DelItemByUuid data = new DelItemByUuid();
                    data.uuid = key;
                    data.count = 1;
                    list.itemList.Add(data);
                }
            } else {
                var templist = Devourlist as List<string>;
                foreach (string tempuuid in templist)
                {
                    msg.DelItemByUuid data = new DelItemByUuid();
                    data.uuid = tempuuid;
                    data.count = 1;
                    list.itemList.Add(data);
                }
            }

            // Remembered so the response can report how many items were eaten.
            petEatCount = list.itemList.Count;
            RPCCUHuman.petEatItem_async(list, 10);
        }

        private void petEatItemresponse(RetCode Data)
        {
            if (Data.code == 0)
            {
                if (MWDevourWindow._instance != null)
                    MWDevourWindow._instance.Retsetlistdata();
                FloatTextControl.addCenterMulti(LanUtil.getValue(264002));

                // The auto-eat tip is shown once per auto run, since the flag is cleared right
                // after.
                if (MWDevourWindow.isAutoEat && petEatCount > 0) {
                    QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.FAQI_TUNSHI, petEatCount));
                    MWDevourWindow.isAutoEat = false;
                }
            }
        }

        /// <summary>
        /// Builds three flags with 1 at index, e.g. index 1 gives [0,1,0]; an index outside 0..2
        /// leaves all zeros and the indexer below throws ArgumentOutOfRangeException.
        /// </summary>
        public void spetUseSpiritStone(int index)
        {
            SpiritStone stone = new SpiritStone();
            stone.stoneList = new List<uint>();

            for (int i = 0; i <= 2; i++)
            {
                if (i == index)
                {
                    stone.stoneList.Add(1);
                }
                else
                {
                    stone.stoneList.Add(0);
                }
            }
            stone.stoneList[index] = 1;

            RPCCUHuman.petUseSpiritStone_async(stone, 10);
        }

        public void schangePetShow(string id)
        {
            PetShow data = new PetShow();
            // id must be a decimal integer string; int.Parse throws otherwise.
            data.srcId = int.Parse(id);
            RPCCUHuman.changePetShow_async(data, 10);
        }

        private void changePetShowresponse(RetCode Data)
        {
            if (Data.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(264003));
            }
        }

        private void petUseSpiritStoneresponse(RetCode Data)
        {
            if (Data.code == 0)
            {
                if (PetStoneWindow._instance != null)
                    PetStoneWindow._instance.updatestoneLineshow();

                FloatTextControl.addCenterMulti(LanUtil.getValue(264004));
            }
        }

        /// <summary>
        /// Server push of new pet data. The old MWServerData is compared and passed to
        /// ShowUpLevelGO before it is replaced, so those steps must stay ahead of the assignment; a
        /// first push with no old data skips them.
        /// </summary>
        private void rUpdatePetInfo(rpc.Context cont, PetBaseInfo Data)
        {
            if (Data.code == 0)
            {
                bool isrankUp = false;
                bool islvUp = false;


                if (MountAndPetDataCenter.MWServerData != null)
                {
                    // A grade rise refreshes the stone red points and later opens PetGrowGrade; a
                    // star change without a grade rise plays the effect instead.
                    if (Data.grade > MountAndPetDataCenter.MWServerData.grade)
                    {
                        cheackpetstonered();
                        isrankUp = true;
                    }

                    if (Data.level > MountAndPetDataCenter.MWServerData.level)
                        islvUp = true;

                    if (MountAndPetDataCenter.MWServerData.star != Data.star && !isrankUp)
                        AppFacade.getInstance().SendNotification("playeffe");

                }

                PetBaseInfo lastData = MountAndPetDataCenter.MWServerData;

                if (lastData != null)
                {
                    if (CutePetWindow.instance != null)
                    {
                        CutePetWindow.instance.PetInfomationsPanel.ShowUpLevelGO(lastData, Data);
                    }
                }

                MountAndPetDataCenter.MWServerData = Data;

                if (PetStoneWindow._instance != null)
                {
                    PetStoneWindow._instance.InitData();
                }

                MountAndPetDataCenter.SetcurrentPetid();

                AppFacade.getInstance().SendNotification("R_UPDATA_PETDATA");

                if (isrankUp)
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PetGrowGrade", 0, 0, null, null));

                if (islvUp)
                    AppFacade.getInstance().SendNotification("playeffe");

                // Same red point 148 rule as in rGetPetInfo, applied to the newly stored data.
                RedPointManager.GetInstance().SetState(148, false);
                int num = (int)(MountAndPetDataCenter.MWServerData.maxEssence - MountAndPetDataCenter.MWServerData.essence);
                if (num <= 0)
                {
                    if (MountAndPetDataCenter.MWServerData.grade < 8)
                    {
                        RedPointManager.GetInstance().SetState(148, true);
                    }
                }
            }
        }

        /// <summary>
        /// Three stone checks, each lit only when the bag count is positive and the grade reaches
        /// 4, 5 or 6, for red points 63, 64 and 65 in turn; otherwise that point is cleared.
        /// </summary>
        private static void cheackpetstonered()
        {
            //提升宠物等级，若是满足装备3、4、5需求，则灵石tab栏初始化红点
            PackInfoVO vo = PackListUtil.getInstance().getDragInfoVO("3230030010001", true);
            if (vo.counts > 0 && MountAndPetDataCenter.MWServerData.grade >= 4)
            {
                RedPointManager.GetInstance().SetState(63, true);
            }
            else
            {
                RedPointManager.GetInstance().SetState(63, false);
            }

            vo = PackListUtil.getInstance().getDragInfoVO("3230040010001", true);
            if (vo.counts > 0 && MountAndPetDataCenter.MWServerData.grade >= 5)
            {
                RedPointManager.GetInstance().SetState(64, true);
            }
            else
            {
                RedPointManager.GetInstance().SetState(64, false);
            }

            vo = PackListUtil.getInstance().getDragInfoVO("3230050010001", true);
            if (vo.counts > 0 && MountAndPetDataCenter.MWServerData.grade >= 6)
            {
                RedPointManager.GetInstance().SetState(65, true);
            }
            else
            {
                RedPointManager.GetInstance().SetState(65, false);
            }

            return;
        }


    }
}
