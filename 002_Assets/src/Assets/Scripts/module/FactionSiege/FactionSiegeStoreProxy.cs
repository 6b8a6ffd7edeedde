/*
 * Talks to the server for the siege store over the "default" connection. The two send methods
 * build request protos, and listeners registered in the constructor for "50101606" and "50101607"
 * decode the replies. Store info becomes a list of ShopItemVO sent as rGetFactionSiegeStoreInfo; a
 * buy reply becomes a Hashtable of its type and updated item, sent as rItemData.
 */
using System.Collections;
using System.Collections.Generic;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class FactionSiegeStoreProxy : Proxy
	{
		public static string NAME = "FactionSiegeProxy";
		IConnection con;
		public FactionSiegeStoreProxy () : base (NAME) {
			con=ConnectionManager.getConnection("default");
			MsgUtil.addEventListener("50101606", rGetFactionSiegeStoreInfo);
			MsgUtil.addEventListener("50101607", rBuy);
		}

		public void sGetFactionSiegeStoreInfo(int type){
			Proto.Proto10101606 proto=new Proto.Proto10101606();
			proto.type = type;
			con.sendMsg<Proto.Proto10101606>(proto);
		}

		public void sFactionSiegeBuy(Hashtable data){
			Proto.Proto10101607 proto=new Proto.Proto10101607();
			// Convert.ToInt32 turns a missing key's null into 0, so absent fields are sent as 0.
			proto.shop_type = System.Convert.ToInt32(data["shop_type"]);
			proto.item_id = System.Convert.ToInt32(data["item_id"]);
			proto.buy_amount = System.Convert.ToInt32(data["buy_amount"]);
			proto.pay_type = System.Convert.ToInt32(data["pay_type"]);
			con.sendMsg<Proto.Proto10101607>(proto);
		}

		private void rBuy(object evt){
			// A nonzero error code is dropped without any notification.
			if (((ByteCode)evt).getErrorCode () == 0) {
				Proto.Proto50101607 proto=MsgUtil.unSerialize(((ByteCode)evt).getBody(),typeof(Proto.Proto50101607)) as Proto.Proto50101607;
				Hashtable ht = new Hashtable ();
				ht.Add ("type", proto.type);
				ht.Add("ProtoShopItem", proto.updated_item);
				SendNotification ("rItemData", ht);
			}
		}

		private void rGetFactionSiegeStoreInfo(object evt){
			if(((ByteCode)evt).getErrorCode()==0){
				Proto.Proto50101606 proto=MsgUtil.unSerialize(((ByteCode)evt).getBody(),typeof(Proto.Proto50101606)) as Proto.Proto50101606;

				List<object> listOjb = new List<object>();
				for(int i = 0; i< proto.item_list.Count; ++i){
					Proto.ProtoShopItem item = proto.item_list[i];
					ShopItemVO vo = new ShopItemVO();
					vo.id = item.item_id.ToString();
					vo.moneyType = item.money_type;
					vo.price = item.cur_money;
					vo.shopType = proto.type;
					vo.itemType = item.item_type;
					vo.counts = item.total_amount;
					vo.bind = item.bind_status;
					vo.index = item.item_pos;
					vo.aifuben_price = item.ai_script_score;
					vo.exploit = item.exploit;

					vo.buyed_counts = item.buyed_amount;

					// Each required material becomes a two-element list of id then count, e.g.
					// obj_id 7 with obj_value 3 gives [7, 3].
					ArrayList materialArr = new ArrayList();
					vo.materialArr = materialArr;
					for(int m = 0; m < item.need_item.Count; m++)
					{
						int materialId = item.need_item[m].obj_id;
						int materialCount = item.need_item[m].obj_value;
						ArrayList oneArr = new ArrayList();
						oneArr.Add(materialId);
						oneArr.Add(materialCount);
						materialArr.Add(oneArr);
					}

					listOjb.Add(vo);
				}
				SendNotification("rGetFactionSiegeStoreInfo", listOjb);
			}else{
				OperateAlert.getInstance().show(LanUtil.getValue(110280));
			}
		}

		private void rFactionSiegeSuccessEffect(object obj)
		{
			MyAlert.getInstance ().showWindow (LanUtil.getValue (106906), null, "", null, 0, true, 30, 340, 200, 480, true);
		}
	}
}
