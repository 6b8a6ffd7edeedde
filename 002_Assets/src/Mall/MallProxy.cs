/*
 * Talks to the mall RPC services and turns their replies into facade notifications. The
 * constructor looks up the C2UMall and U2CMall RPC objects and assigns four handlers.
 * sGetStoreCatalogInfo and sBuyStoreItem start requests whose replies arrive in
 * rGetStoreCatalogInfo and rBuyStoreItemInfo, while updateStore and updateBuyRecord are pushed by
 * the server. Store snapshots pass through SetMallData, which updates MallConfig's cache and
 * builds the Hashtable that MallWindow.setData and RefreshMallData read.
 */
using System.Collections;
using System.Collections.Generic;
using PureMVC.Patterns;
using rpc;
using UnityEngine;

namespace AssemblyCSharp
{
    public class MallProxy : Proxy
    {
        public static string NAME = "MallProxy";
        private IConnection con;

        private idlrpc.RPCC2UMall RPC_C2U_Mall;
        private idlrpc.RPCU2CMall RPC_U2C_Mall;

        public MallProxy()
            : base(NAME)
        {
            con = ConnectionManager.getConnection("default");

            RPC_C2U_Mall = rpc.ObjectMgr.getRegisterBy("C2UMall") as idlrpc.RPCC2UMall;
            RPC_U2C_Mall = rpc.ObjectMgr.getRegisterBy("U2CMall") as idlrpc.RPCU2CMall;

            // These handlers are assigned in the constructor, before any request can be sent, so
            // replies reach this proxy.
            RPC_U2C_Mall.updateStore = rRefreshGoodsTag;
            RPC_C2U_Mall.getStore_response = rGetStoreCatalogInfo;
            RPC_C2U_Mall.buyGoods_response = rBuyStoreItemInfo;
            RPC_U2C_Mall.updateBuyRecord = rUpdateBuyRecord;
        }

        /// <summary>
        /// Passes each buy record on to the SDK, but only when an SDK instance exists.
        /// </summary>
        private void rUpdateBuyRecord(Context cont, msg.BuyRecord msg)
        {
            if (SDKInterface.Instance != null)
            {
                SDKInterface.Instance.BuyItem(msg.count, msg.itemId, msg.moneyType, msg.totalPrice);
            }
        }

        /// <summary>
        /// Code 0 means success. The built table goes out as "rGetMallInfo", which MallMediator
        /// passes to MallWindow.setData.
        /// </summary>
        private void rGetStoreCatalogInfo(msg.Store msg)
        {
            if (msg.code == 0)
            {
                Hashtable dic = SetMallData(msg);
                AppFacade.getInstance().SendNotification("rGetMallInfo", dic);
            }
            else
            {
                Debug.Log("获取商品信息出错");
            }
        }

        /// <summary>
        /// Every store except 5 also refreshes MallConfig's cache. The returned table carries the
        /// limit types, the storeId and a "mall_list" of MallItemVO built here, separate from the
        /// VOs that MallConfig stores.
        /// </summary>
        private static Hashtable SetMallData(msg.Store msg)
        {
            if (msg.storeId != 5)
            {
                MallConfig.SetTempGoods(msg);
            }

            Hashtable data = new Hashtable();
            data["limitTimeType"] = msg.limitTimeType;
            data["limitBuyType "] = msg.limitBuyType;
            data["storeId"] = msg.storeId;
            MallItemVO vo;
            List<MallItemVO> _list = new List<MallItemVO>();
            for (int i = 0; i < msg.goodsList.Count; i++)
            {
                vo = new MallItemVO();
                vo.shop_type = msg.storeId;
                vo.limit_type = (int)msg.limitBuyType;
                vo.index = msg.goodsList[i].goodsId;
                vo.id = msg.goodsList[i].itemId;
                vo.moneytype = msg.goodsList[i].money;
                vo.isHot = msg.goodsList[i].hot == 1 ? true : false;
                vo.discount = msg.goodsList[i].discount;
                vo.vipLimit = msg.goodsList[i].vip;
                // The price comes from the first non-zero currency, checked in the order
                // bind_diamond, diamond, score, copper. For example, bind 0 and diamond 50 gives
                // 50. If all four are zero, curr_price keeps its default.
                if (msg.goodsList[i].money.bind_diamond != 0)
                {
                    vo.curr_price = msg.goodsList[i].money.bind_diamond;
                }
                else if (msg.goodsList[i].money.diamond != 0)
                {
                    vo.curr_price = msg.goodsList[i].money.diamond;
                }
                else if (msg.goodsList[i].money.score != 0)
                {
                    vo.curr_price = msg.goodsList[i].money.score;
                }
                else if (msg.goodsList[i].money.copper != 0)
                {
                    vo.curr_price = msg.goodsList[i].money.copper;
                }
                // Stock is filled in only for limitBuyType above 1. It is floored at 0, so a limit
                // of 3 with 5 bought shows 0.
                if (msg.limitBuyType > 1)
                {
                    if (msg.goodsList[i].limitBuyCount < msg.goodsList[i].buyCount)
                    {
                        vo.left_num = 0;
                    }
                    else
                    {
                        vo.left_num = msg.goodsList[i].limitBuyCount - msg.goodsList[i].buyCount;
                    }
                    vo.max_num = msg.goodsList[i].limitBuyCount;
                }

                _list.Add(vo);
            }
            data["mall_list"] = _list;
            return data;
        }

        /// <summary>
        /// Pushed by the server. It builds the same table but sends "refreshLeftNum", which
        /// MallWindow.RefreshMallData uses to patch remaining counts.
        /// </summary>
        private void rRefreshGoodsTag(Context cont, msg.Store msg)
        {
            if (msg.code == 0)
            {
                Hashtable dic = SetMallData(msg);
                AppFacade.getInstance().SendNotification("refreshLeftNum", dic);
            }
            else
            {
                Debug.Log("网络断开...");
            }
        }

        /// <summary>
        /// Only code 0 is handled here. It shows the success text, runs the pending callback, sends
        /// "rMallBuy", refreshes item counts in Lua, sends any lottery follow-up, and opens
        /// QuickBuyWindow.
        /// </summary>
        private void rBuyStoreItemInfo(msg.RetCode msg)
        {
            if (msg.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(310585));
                if (MallConfig.useFunction != null)
                {
                    MallConfig.useFunction();
                    // Cleared after running so that the callback fires only once for each
                    // fastBuyGood call.
                    MallConfig.useFunction = null;
                }

                AppFacade.getInstance().SendNotification("rMallBuy", msg);
                LuaManager.instance.playLua("Lua_girlGodManager", "Lua_girlGodManager.updataItemCount");
                if (MallConfig.type == 1)
                {
                    AppFacade.getInstance().SendNotification("BuyOneLottery");
                    AppFacade.getInstance().SendNotification("FayinBuyOneLottery");
                }
                else if (MallConfig.type == 10)
                {
                    AppFacade.getInstance().SendNotification("BuyTenLottery");
                    AppFacade.getInstance().SendNotification("FayinBuyTenLottery");
                }

                // Reset so that later purchases do not repeat the lottery notifications.
                MallConfig.type = 0;
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("QuickBuyWindow", 1, 2, null, null));
            }
        }

        public void sBuyStoreItem(msg.BuyGoods msg)
        {
            RPC_C2U_Mall.buyGoods_async(msg, 10);
        }

        /// <summary>
        /// Wraps the store id, such as one taken from MallConfig.typeArr, into
        /// StoreReqId.catalogId.
        /// </summary>
        public void sGetStoreCatalogInfo(double id)
        {
            msg.StoreReqId msgid = new msg.StoreReqId();
            msgid.catalogId = id;
            RPC_C2U_Mall.getStore_async(msgid, 10);
        }

    }
}
