/*
 * Keeps the client's bag, equipment, warehouse, bonus warehouse, money and flag state in step with
 * the server over RPC. The constructor gets the registered RPC objects from rpc.ObjectMgr by name
 * and points their response and push delegates at this proxy's private handlers. Public methods
 * send async requests, and the matching handlers or server pushes write into shared singletons
 * (PackListUtil, WarehouseUtil, PlayerData, BonusWareHouse) and then raise PureMVC notifications
 * for views. Across the handlers, bag id 1 drives the player's equipped items, 2 PackListUtil, 3
 * WarehouseUtil and 4 BonusWareHouse. A swap request stores its type and all-flag in fields that
 * its response reads and then resets, so the two calls pair up in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Proto;


using PureMVC.Interfaces;
using PureMVC.Patterns;

using UnityEngine;
using msg;

using idlrpc;
using rpc;

namespace AssemblyCSharp
{
		public class PackProxy : Proxy
		{
				/// <summary>
				/// Name handed to the PureMVC Proxy base; the facade registers and retrieves this
				/// proxy under it.
				/// </summary>
				public static  string NAME = "PackProxy";
				private IConnection con;
				private RPCC2UBagControl RPCC2UBagControl;
				private RPCC2UUseBox RPCC2UUseBox;
				private List<Proto.ProtoItem> itemList = new List<Proto.ProtoItem> ();
	
				private RPCU2CUseBox RPCU2CUseBox;
		
				private RPCU2CFlag RPCU2CFlag;
				private RPCC2UFlag RPCC2UFlag;
				/// <summary>
				/// Points at the most recently constructed proxy, because the constructor assigns
				/// it each time.
				/// </summary>
				public static PackProxy instance;
				/// <summary>
				/// Static flag cache that stays null until GetAllFlag_response runs; GetFlagIsShow
				/// and UpdateFlagList both treat null as "not loaded".
				/// </summary>
				public static FlagList flagsList;
				/// <summary>
				/// Set by the swap senders before the request goes out and read by
				/// swapBagItem_response. The response resets it to None, so only one pending swap
				/// is tracked at a time.
				/// </summary>
				private swapToPackType swapType;
				/// <summary>
				/// True when the last swap used the all option (sShakingBagToPack), which tells the
				/// response which BonusWareHouseWindow callback to run.
				/// </summary>
				private bool isAll;
				private bool fromClick = false;
				/// <summary>
				/// Every delegate is assigned with "=", not "+=", so building a second proxy moves
				/// all responses and pushes to the new object.
				/// </summary>
				public PackProxy () : base (NAME)
				{ 		
						con = ConnectionManager.getConnection ("default");
						instance = this;
			
						//背包
						RPCC2UBagControl = rpc.ObjectMgr.getRegisterBy ("C2UBagControl") as RPCC2UBagControl;
						// Responses to this proxy's own requests take only the message; the
						// server-pushed handlers registered below also receive an rpc.Context.
						RPCC2UBagControl.getBag_response = rGetPackInfo;
						RPCC2UBagControl.useItem_response = rUsePackItem;
						RPCC2UBagControl.delItemByUuid_response = rDropPackItem;
						RPCC2UBagControl.mergeItem_response = rPackSort;
						RPCC2UBagControl.swapBagItem_response = swapBagItem_response;
						RPCC2UBagControl.getMoneyMsg_response = getMoneyMsg_response;
						RPCC2UBagControl.soldItem_response = rSellAll;
						//打开格子
						RPCC2UBagControl.openGrid_response = rOpenGrid;
						//药水
						RPCC2UBagControl.buyPotion_response = rBuyPotion;

						//拆分装备
						RPCC2UBagControl.splitItem_response = rSplitItem;
						//打孔
						RPCC2UBagControl.punchHold_response = punchHold_response;
						//提取
						RPCC2UBagControl.extractJCBall_response = extractJCBall_response;
				
						//镶嵌
						RPCC2UBagControl.inlayJCBall_response = inlayJCBall_response;
			

						// Server pushes (item changes, money, bag size) can arrive at any time,
						// without a matching request.
						RPCU2CBagControl updateBag = rpc.ObjectMgr.getRegisterBy ("U2CBagControl") as RPCU2CBagControl;
						updateBag.updateItemByUuid = updateItemByUuid;
						updateBag.updateMoney = updateMoney;
						updateBag.updateBagSize = updateBagSize;
						
						
						//使用箱子
						RPCC2UUseBox = rpc.ObjectMgr.getRegisterBy ("C2UUseBox") as RPCC2UUseBox;
						//盒子道具使用次数接口 
						RPCC2UUseBox.getBoxUseCount_response = rGetBoxUseCount;
			
						// Box-opening results arrive as pushes, and rUpdataBoxInfo routes them by
						// box type.
						RPCU2CUseBox = rpc.ObjectMgr.getRegisterBy ("U2CUseBox") as RPCU2CUseBox;
						RPCU2CUseBox.updateBoxInfo = rUpdataBoxInfo;
						RPCU2CUseBox.updateItemCount = rUpdateItemCount;
			
						//标记
						RPCC2UFlag = rpc.ObjectMgr.getRegisterBy ("C2UFlag") as RPCC2UFlag;
						RPCC2UFlag.getAllFlag_response = GetAllFlag_response;
						RPCC2UFlag.getFlag_response = GetFlag_response;
						RPCC2UFlag.setFlag_response = SetFlag_response;
						RPCU2CFlag = rpc.ObjectMgr.getRegisterBy ("U2CFlag") as RPCU2CFlag;
						RPCU2CFlag.updateFlag = UpdateFlag;
				}

				/// <summary>
				/// Only success is logged; a non-zero code is dropped without any other effect.
				/// </summary>
				private void SetFlag_response (msg.RetCode msg)
				{
						if (msg.code == 0) {
								DebugManager.Log("标记修改成功");
						}
				}

				/// <summary>
				/// The reply replaces the whole static flagsList in GetAllFlag_response.
				/// </summary>
				internal void GetAllFlagsInfo ()
				{
						RPCC2UFlag.getAllFlag_async (10);
				}

				/// <summary>
				/// The payload is cast with "as", so anything other than a Flag is sent as null.
				/// </summary>
				internal void SetFlagInfo (object data)
				{
						Flag msg = data as Flag;
						RPCC2UFlag.setFlag_async (msg, 10);
				}

				/// <summary>
				/// A single-flag reply is merged into the cache the same way as a pushed update.
				/// </summary>
				private void GetFlag_response (Flag msg)
				{
						UpdateFlagList (msg);
				}

				private void GetAllFlag_response (FlagList msg)
				{
						flagsList = msg;
				}
				/// <summary>
				/// A flag counts as shown when the cache is not loaded, when its key is absent, or
				/// when its stored flag is 0. For example, an entry with key equal to (int)type and
				/// flag 1 returns false.
				/// </summary>
				public static bool GetFlagIsShow (FlagType type)
				{
						if (flagsList != null) {
								for (int i = 0; i < flagsList.flagList.Count; i++) {
										if (flagsList.flagList [i].key == (int)type) {
												return flagsList.flagList [i].flag == 0;
										}
								}
						} 
						return true;
				}

				private void UpdateFlag (rpc.Context cont, Flag msg)
				{
						UpdateFlagList (msg);
				}

				/// <summary>
				/// Merges one flag by key: a matching entry gets its resetT and flag overwritten in
				/// place, otherwise the message is appended. Updates that arrive before the full
				/// list has loaded are dropped.
				/// </summary>
				void UpdateFlagList (Flag msg)
				{
						if (flagsList == null) {
								return;
						}
						for (int i = 0; i < flagsList.flagList.Count; i++) {
								if (flagsList.flagList [i].key == msg.key) {
										flagsList.flagList [i].resetT = msg.resetT;
										flagsList.flagList [i].flag = msg.flag;

										return;
								}

						}
						flagsList.flagList.Add (msg);
				}

				private void rOpenGrid (RetCode msg)
				{
				}
				/// <summary>
				/// 镶嵌信息返回
				/// </summary>
				/// <param name="msg">Message.</param>
				private void inlayJCBall_response (msg.RetCode msg)
				{
			
						// Only success gives feedback here: a localized centre float text.
						if (msg.code == 0) {
								FloatTextControl.addCenterMulti (LanUtil.getValue (298023));
						} else {
						}
				}
				/// <summary>
				/// 精灵提取返回信息
				/// </summary>
				/// <param name="msg">Message.</param>
				private void extractJCBall_response (msg.RetCode msg)
				{
						// On success, listeners of "rTackOutBall" refresh; the request side is
						// SendTackOutBall.
						if (msg.code == 0) {
								SendNotification ("rTackOutBall");
						} else {
						}
				}


				/// <summary>
				/// 装备打孔操作
				/// </summary>
				/// <param name="msg">Message.</param>
				private void punchHold_response (msg.RetCode msg)
				{
						// Success shows a localized centre message; the request side is
						// SendEquipOpenHole.
						if (msg.code == 0) {
				
								FloatTextControl.addCenterMulti (LanUtil.getValue (298022));
						} else {
						}
				}

				private void ResolveWing_response (msg.RetCode msg)
				{
						if (msg.code == 0) {
						} else {
						}
				}

				public void ResolveWing_Send (object data)
				{
						MyString myData = new MyString ();
						myData.val = data.ToString ();

				}

				private void rUpdateItemCount (rpc.Context cont, UseItemInfo msg)
				{
				}
				
				/// <summary>
				/// Routes by box type: 1 wraps the fayins in a FayinCJ and notifies through the
				/// AppFacade instance, 2 and 3 send their lists through this proxy, and any other
				/// type is ignored.
				/// </summary>
				private void rUpdataBoxInfo (rpc.Context cont, BoxInfo msg)
				{
						if (msg.type == 1) {
								FayinCJ fin = new FayinCJ ();
								fin.fayins = msg.fayins;
								if (msg.fayins.Count <= 0 || msg.fayins == null) {
								}
								AppFacade.getInstance ().SendNotification ("rUseFaYinBox", fin);
						} else if (msg.type == 2) {
								SendNotification ("rUseShenHunBox", msg.shenhuns);
						} else if (msg.type == 3) {
								SendNotification ("rUseBeastBox", msg.bItems);
			
						} 
				}
/// <summary>
/// 还剩使用起数 次数 (遗弃方法)
/// </summary>
/// <param name="msg">Message.</param>
				private void rGetBoxUseCount (msg.Int msg)
				{
				}
				/// <summary>
				/// 拆分装备返回
				/// </summary>
				/// <param name="msg">Message.</param>
				private void rSplitItem (msg.RetCode msg)
				{
						if (msg.code == 0) {
						} else {
						}
				}
				
				
				private void rBuyPotion (msg.RetCode msg)
				{
						// The HookControl flag is set before the code is checked, so it is raised
						// on both success and failure.
						HookControl.Instance.buyPotionResponse = true;
						if (msg.code == 0) {
						} else {
						}
				}
				public void sBuyPotion (object data)
				{
						SingleItem myData = new SingleItem ();
						//购买药水数量为300
						myData.count = 300;
						// The item id is parsed from the payload's string form, so a non-numeric
						// payload throws FormatException before any request is sent.
						myData.itemId = double.Parse (data.ToString ());
						RPCC2UBagControl.buyPotion_async (myData, 10);
				}
				
				public void sOpenGrid (object data)
				{
						// Expects an int array of at least two entries: index 0 is the bag id and
						// index 1 is the number of cells to open.
						int[] packLen = data as int[];
						OpenGrid msg = new OpenGrid ();
						msg.bagId = packLen [0];
						msg.count = packLen [1];
						RPCC2UBagControl.openGrid_async (msg, 10);
				}
			
				private void rSellAll (msg.SoldItem msg)
				{
						if (msg.code == 0) {
				
								// The sold copper amount fills the localized template, and the
								// whole SoldItem goes to "rSellAllEquip" listeners.
								FloatTextControl.addCenterMulti (string.Format (LanUtil.getValue (105127), msg.copper));
								AppFacade.getInstance ().SendNotification ("rSellAllEquip", msg);
						} else {
						}
				}

				/// <summary>
				/// Shows how many cells were gained by taking the difference from the cached size
				/// before overwriting it. For example, a cached pack size of 40 and a pushed size
				/// of 50 shows 10.
				/// </summary>
				void updateBagSize (rpc.Context cont, UpdateBagSize msg)
				{
						string str = LanUtil.getValue (LanUtil.getValue (310637));
						int count = 0;
						// Bag 2 updates PackListUtil and bag 3 updates WarehouseUtil, each with
						// its own notification. For any other bag id, count stays 0 and the pack
						// text is still shown.
						switch (msg.bagId) {
						case 2: 						
								count = msg.size - PackListUtil.getInstance ().packCounts;
								PackListUtil.getInstance ().packCounts = msg.size;
								AppFacade.getInstance ().SendNotification ("rOpenPackCell");
								break;
						case 3: 
						
								count = msg.size - WarehouseUtil.getInstance ().updateWareCount;
								str = LanUtil.getValue (LanUtil.getValue (310638));
								WarehouseUtil.getInstance ().updateWareCount = msg.size;
								AppFacade.getInstance().SendNotification("rOpenWarehouseCell");
								break;
						}
						FloatTextControl.addCenterMulti (string.Format (str, count));
				}
			
		
				/// <summary>
				/// Splits one pushed batch: entries for bag 1 are applied at once through
				/// UpdateItems_While, and all others are appended together to
				/// PackUpdatePool.packUpdateList.
				/// </summary>
				void updateItemByUuid (rpc.Context cont, msg.UpdateItemByUuids msg)
				{
						List<UpdateItemByUuid> list = new List<UpdateItemByUuid> ();
						for (int i = 0; i < msg.msg.Count; i++) {
								int bagId = msg.msg [i].bagId;
								if (bagId == 1) {  
										this.UpdateItems_While (msg.msg [i]);
								} else {
										list.Add (msg.msg [i]);
								}
								
						}
						if (list.Count > 0)
								PackUpdatePool.packUpdateList.AddRange (list);
			
				}
				
				/// <summary>
				/// Applies a single item change. optFlag 3 refreshes the stored item's details
				/// through updateImsg. Flags 1 and 4 go to the add list, and 2 and 5 go to the
				/// delete list. The lists are then passed to updateHandle, deletes before adds.
				/// </summary>
				public void UpdateItems_While (UpdateItemByUuid msg)
				{
						Hashtable resultTable = new Hashtable ();
												
						List<PackUpdateVO> addList = null;
						List<PackUpdateVO> delList = null;
						UpdateItemByUuid vo;
						vo = msg;
		
						if (vo.optFlag == 3) {
								updateImsg (vo);
						}
						// The table only ever holds this one message's bag id, which keeps the
						// add/del list layout that updateHandle expects.
						if (resultTable.ContainsKey (vo.bagId) == false) {
								resultTable [vo.bagId] = new Hashtable ();
								Hashtable tem = resultTable [vo.bagId] as Hashtable;
								tem ["add"] = new List<PackUpdateVO> ();
								tem ["del"] = new List<PackUpdateVO> ();
						}
						Hashtable table = resultTable [vo.bagId] as Hashtable;
						addList = table ["add"] as List<PackUpdateVO>;
						delList = table ["del"] as List<PackUpdateVO>;

						PackUpdateVO updateVO = new PackUpdateVO (0, 0, null, 0, 0);
						updateVO.packType = vo.bagId;
						updateVO.source = (int)vo.source;
						// The id is left at its constructor value when the pushed itemId is not
						// positive; uuid, count and iMsg are always copied.
						if (vo.item.itemId > 0)
								updateVO.id = vo.item.itemId.ToString ();
						updateVO.uuid = vo.item.uuid.ToString ();
						updateVO.count = vo.item.count;
						updateVO.iMsg = vo.item.iMsg;
						IToolVO vtemp = null;
						switch (vo.bagId) {
						case 1:
								// For equipped items the pushed number is the equipment slot, and
								// updateBodyEquip uses it as the dictionary key.
								updateVO.index = (int)vo.item.number;
								break; 		
						case 2:  
								// For pack and warehouse, the cached item is looked up by uuid so
								// that a delete (optFlag 2) can report the count held before
								// removal.
								vtemp = PackListUtil.getInstance ().getData (updateVO.uuid);
								break;
						case 3: 
								vtemp = WarehouseUtil.getData (updateVO.uuid);
								break;
						case 4:
								// The bonus warehouse is changed directly here on optFlag 1.
								// updateHandle has no case for bag 4, so the add list built below
								// raises no notification.
								BonusWareHouse bw = BonusWareHouse.GetInstance ();
								switch (vo.optFlag) {
								case 1:
										//加入抽奖仓库
										bw.AddBonusItem (vo.item.uuid, PackListUtil.getInstance ().SetEquipData (vo.item));
										break;
								case 2:

										break;
								case 4:

										break;
								case 5:

										break;
								}
								break;
						}

						switch (vo.optFlag) {
						case 1:
						case 4:  
								addList.Add (updateVO);
								break;
						case 2: 
								// A delete reports the cached count when the item is known
								// locally; otherwise it keeps the count from the push.
								if (vtemp != null) {
										updateVO.count = vtemp.counts;
								}
								delList.Add (updateVO);
								break;
						case 5:  
								delList.Add (updateVO);
								break;
						}
		
						
						// Each call handles one message, so at most one of the two lists is
						// non-empty. The same obj table is reused, and its itemList is overwritten
						// before each dispatch.
						ICollection ks = resultTable.Keys;
						foreach (int i in ks) {
					
								Hashtable obj = new Hashtable ();
								obj ["packType"] = i;
								Hashtable tempt = resultTable [i] as Hashtable;
								delList = tempt ["del"] as List<PackUpdateVO>;
								if (delList.Count > 0) {
										obj ["itemList"] = delList;
										updateHandle (obj, UpdateConfig.DEL);
								}
								addList = tempt ["add"] as List<PackUpdateVO>;
								if (addList.Count > 0) {
										obj ["itemList"] = addList;
										updateHandle (obj, UpdateConfig.ADD);
								}
						}
				}

				/// <summary>
				/// Finds the stored item for an optFlag 3 update: by equipment slot for bag 1, and
				/// by uuid in PackListUtil or WarehouseUtil for bags 2 and 3. It then writes the
				/// new iMsg into that item.
				/// </summary>
				void updateImsg(UpdateItemByUuid item)
				{
						IToolVO voEquip = null;
						bool changeClothes = false;
						switch (item.bagId) {
						case 1:
								voEquip = PlayerData.getInstance().getEquipPart_Copy((int)item.item.number, false);
								if (voEquip != null && voEquip.index == ToolUtil.PART_WING) {
				
							
								}
								break;
						case 2:
								voEquip = PackListUtil.getInstance().getData(item.item.uuid);
								break;
						case 3:
								voEquip = WarehouseUtil.getData(item.item.uuid);
								break;
						}
		        
						if (voEquip != null) {
								voEquip.SetEquipInfo(item.item.iMsg);
								
								if(changeClothes)
								{
										GlobalVar.player.changeBody ();
								}
								// Equipped items notify with their slot index. Pack items notify
								// with their uuid only when their id string starts with '1'.
								// Warehouse items raise nothing.
								switch(item.bagId)
								{
								case 1:
										if(voEquip != null)
										{
												SendNotification("rUpdateBodyEquip", voEquip.index);
										}
										break;
								case 2:
										if(voEquip.id[0] == '1')
										{
												SendNotification("rUpdatePackEquip" , voEquip.uuid);	
										}
										break;
								case 3:
										break;
								}
						}
		                
				}
				public void sSplitItem (object data)
				{
						SplitItem myData = data as SplitItem;
						// The payload is cast with "as"; the reply is handled by rSplitItem.
						RPCC2UBagControl.splitItem_async (myData, 10);
				}
		
	
				/// <summary>
				/// The reply lands in rGetPackInfo, which dispatches on the bag id inside the
				/// message.
				/// </summary>
				public void sGetPackInfo (int packType)
				{
						BagReqId myData = new BagReqId ();
						myData.bagId = packType;
						RPCC2UBagControl.getBag_async (myData, 10);
				}
		
				public void sGetMoneyMsg ()
				{
						RPCC2UBagControl.getMoneyMsg_async (10);
				}
		
				/// <summary>
				/// Rebuilds the equipped set from scratch: it clears PlayerData's equipment
				/// dictionary, then sets every item by its slot number, then refreshes suit and
				/// weapon effects.
				/// </summary>
				void setBodyData (BagMsg msg)
				{
						List<PackUpdateVO> list = new List<PackUpdateVO> ();
						for (int i = 0; i < msg.itemList.Count; i++) {
								SingleItem single = msg.itemList [i];
								PackUpdateVO vo = new PackUpdateVO (0, 0, null, 0, 0);
								vo.packType = 1;
								vo.id = single.itemId.ToString ();
								vo.uuid = single.uuid;
								vo.count = single.count;
								vo.index = (int)single.number;
								vo.iMsg = single.iMsg;
								list.Add (vo);
						}
						int count = list.Count;
						PlayerData.getInstance ().data.equipList.Clear ();
						for (int i = 0; i < count; i++) {
								PackUpdateVO vo = list [i];
								PlayerInfoUtil.setEquipInfo (vo);
						}
						SendNotification ("afterComtrolSuit");
						GlobalVar.player.changeWeaponEffect ();
						//装备强化信息
						IntensifyData.ServerGoldStrongData = msg.strongList;
						if (msg.xilians != null)
						//洗练信息
								EquipWashData.xilianlist = msg.xilians;
				
				}

				/// <summary>
				/// Dispatches a full bag snapshot by bag id. Bag 5 is ignored. rPackSort also
				/// routes through here, so a sort reply reloads the whole bag.
				/// </summary>
				private void rGetPackInfo (BagMsg msg)
				{
						switch (msg.bagId) {
						case 1:
								setBodyData (msg);
								break;
						case 2:
								setPackData (msg);
								break;
						case 5:
				
								break;
						case 3:
								setWarehouseData (msg);
								break;case 4:
								BonusWareHouse bw = BonusWareHouse.GetInstance ();
								bw.maxCount = msg.bagMaxSize;
								bw.cjItemList.Clear ();
								for (int i = 0; i < msg.itemList.Count; i++) {
										SingleItem single = msg.itemList [i];
										bw.AddBonusItem (msg.itemList [i].uuid, PackListUtil.getInstance().SetEquipData(single));
								}	

								HoliDayActivityManager.getInstance ().UpdateAllRedPoint ();
								if (BonusWareHouseWindow.refresh != null) {
										BonusWareHouseWindow.refresh ();
										BonusWareHouseWindow.refresh = null;
								}
								break;
				
						}
				}
				//打开Warehouse
				void setWarehouseData (BagMsg msg)
				{
						// Builds four lookups in one pass: index to item for everything, index to
						// item split into equipment and props, and uuid to item. Hashtable.Add
						// throws if the snapshot has a repeated uuid.
						Hashtable indexTable = new Hashtable ();
						Hashtable uuidTable = new Hashtable ();
						Hashtable indexEquips = new Hashtable ();
						Hashtable indexPropss = new Hashtable ();
						for (int i = 0; i < msg.itemList.Count; i++) {
								SingleItem single = msg.itemList [i];
								// Items whose first type is 1 become EquipVO built through
								// getInstanceEquipVo, and everything else becomes PropsVO. Each
								// item's index is its position in the server list.
								int position = ToolUtil.getFirstType (single.itemId.ToString ());
								switch (position) {
								case 1:
										EquipVO eq = MoreUtil.PackVo (single.itemId.ToString ()) as EquipVO;
										eq = eq.getInstanceEquipVo (eq, single.itemId.ToString ());
										eq.packType = 3;
										eq.counts = single.count;
										eq.index = i;
										eq.uuid = single.uuid;
										eq.SetEquipInfo (single.iMsg);
										indexTable .Add (i, eq);
										indexEquips .Add (i, eq);
										uuidTable .Add (eq.uuid, eq);
										break;
								default:
										PropsVO pp = MoreUtil.PackVo (single.itemId.ToString ()) as PropsVO;
										pp.packType = 3;
										pp.counts = single.count;
										pp.index = i;
										pp.uuid = single.uuid;
										pp.SetEquipInfo (single.iMsg);
										indexPropss .Add (i, pp);
										indexTable .Add (i, pp);
										uuidTable .Add (pp.uuid, pp);

										break;
								}

						}
						// The warehouse statics are replaced as whole tables, so no entry from the
						// previous snapshot survives.
						WarehouseUtil.getInstance ().maxCount = msg.bagMaxSize;
						WarehouseUtil.getInstance ().updateWareCount = msg.bagSize;
						WarehouseUtil.indexEquips = indexEquips;
						WarehouseUtil.indexPropss = indexPropss;
						WarehouseUtil.uuidTable = uuidTable;
						WarehouseUtil.indexTable = indexTable;
						SendNotification ("rWarehouseInfo");
				}

				void setPackData (BagMsg msg)
				{
						List<PackUpdateVO> list = new List<PackUpdateVO> ();
						for (int i = 0; i < msg.itemList.Count; i++) {
								SingleItem single = msg.itemList [i];
								PackUpdateVO vo = new PackUpdateVO (0, 0, null, 0, 0);
								vo.id = single.itemId.ToString ();
								vo.uuid = single.uuid;
								vo.count = single.count;
								vo.iMsg = single.iMsg;
								list.Add (vo);
						}
						// The treasure display is scheduled only for the first pack snapshot after
						// easyTakeOut is set, because the flag is cleared right away.
						if (TreasureUtil.easyTakeOut) {
								FrameTimerManager.getInstance ().add (10, 0, new FrameTimeItem.OnTick0 (showTreasure), null, -1);
						}
						TreasureUtil.easyTakeOut = false;
						
						// PackListUtil gets the capacity and the unlocked size. The VO list is
						// built without index or packType, so placement is left to
						// setDataProvides.
						PackListUtil.getInstance ().maxSize = msg.bagMaxSize;
						PackListUtil.getInstance ().setDataProvides (msg.bagSize, list);
						SendNotification ("UpdatePackList");
						SendNotification ("rGetPackInfo");
				}
				/// <summary>
				/// A one-shot timer callback: it removes itself on its first tick, since a new
				/// delegate with the same target and method compares equal.
				/// </summary>
				void showTreasure ()
				{
						showNewEquip (itemList);
						FrameTimerManager.getInstance ().remove (new FrameTimeItem.OnTick0 (showTreasure));
				}
				void showNewEquip (List<ProtoItem> list)
				{
				}
				/// <summary>
				/// Copies server polish data into the equipment VO: current and single results as
				/// flat lists, and batch results as one list per batch. Their maximums come from
				/// the server.
				/// </summary>
				void SetEquipWashInfo (PackEquipUpdateVO equip, ProtoEquip data)
				{ 
						equip.washInfo = new EquipWashInfo ();
						equip.washInfo.processValue = data.base_polish.process_value;
						for (int i = 0; i < data.base_polish.cur_polish_info.equip_polish_info.Count; i++) {
								EquipWashGroupVO vo = new EquipWashGroupVO ();
								vo.attribute_type = data.base_polish.cur_polish_info.equip_polish_info [i].attr_type;
								vo.color = data.base_polish.cur_polish_info.equip_polish_info [i].color;
								vo.currPro = data.base_polish.cur_polish_info.equip_polish_info [i].cur_value;
								vo.index = data.base_polish.cur_polish_info.equip_polish_info [i].lock_index;
								vo.maxPro = data.base_polish.cur_polish_info.equip_polish_info [i].max_value;
								equip.washInfo.currWashInfo.Add (vo);
						}
						for (int i = 0; i < data.base_polish.single_polish_info.equip_polish_info.Count; i++) {
								EquipWashGroupVO vo = new EquipWashGroupVO ();
								vo.attribute_type = data.base_polish.single_polish_info.equip_polish_info [i].attr_type;
								vo.color = data.base_polish.single_polish_info.equip_polish_info [i].color;
								vo.currPro = data.base_polish.single_polish_info.equip_polish_info [i].cur_value;
								vo.index = data.base_polish.single_polish_info.equip_polish_info [i].lock_index;
								vo.maxPro = data.base_polish.single_polish_info.equip_polish_info [i].max_value;
								equip.washInfo.singleWashInfo.Add (vo);
						}
						for (int i = 0; i < data.base_polish.batch_polish_info.Count; i++) {
								List<EquipWashGroupVO> batchList = new List<EquipWashGroupVO> ();
								for (int j = 0; j < data.base_polish.batch_polish_info [i].equip_polish_info.Count; j++) {
										EquipWashGroupVO vo = new EquipWashGroupVO ();
										vo.attribute_type = data.base_polish.batch_polish_info [i].equip_polish_info [j].attr_type;
										vo.color = data.base_polish.batch_polish_info [i].equip_polish_info [j].color;
										vo.currPro = data.base_polish.batch_polish_info [i].equip_polish_info [j].cur_value;
										vo.index = data.base_polish.batch_polish_info [i].equip_polish_info [j].lock_index;
										vo.maxPro = data.base_polish.batch_polish_info [i].equip_polish_info [j].max_value;
										batchList.Add (vo);
								}
								equip.washInfo.batchWashInfo.Add (batchList);
						}
						
						//极品属性显示 
						equip.superInfo = new List<EquipWashGroupVO> ();
						for (int i = 0; i < data.extras_attr.equip_polish_info.Count; i++) {
								EquipWashGroupVO vo = new EquipWashGroupVO ();
								vo.attribute_type = data.extras_attr.equip_polish_info [i].attr_type;
								vo.color = data.extras_attr.equip_polish_info [i].color;
								vo.currPro = data.extras_attr.equip_polish_info [i].cur_value;
								vo.index = data.extras_attr.equip_polish_info [i].lock_index;
								var temp = JsonUtil.getMiniObject (IntensifyConfig.getConfig (), "13." + "ex_proper_data." + vo.attribute_type) as List<object>;
								if (temp != null) {
										vo.minPro = Convert.ToInt32 (temp [0]);
										vo.maxPro = Convert.ToInt32 (temp [1]);
								}
								equip.superInfo.Add (vo);
						}
				}

				public void sPackSort (int packType)
				{
						BagReqId msg = new BagReqId ();
						msg.bagId = packType;
						// The merge reply comes back as a full BagMsg and is applied as a fresh
						// snapshot through rPackSort.
						RPCC2UBagControl.mergeItem_async (msg, 10);
				}
				private void rPackSort (BagMsg msg)
				{
						rGetPackInfo (msg);
				}
		
				public void sUsePackItem (object data)
				{
						UseItem msg = data as UseItem;
						RPCC2UBagControl.useItem_async (msg, 10);
				}
		
				//背包和身上装备交换
				public void sSwapBagItem (string uuid, swapToPackType type)
				{
						swapType = type;//记录操作类型
						isAll = false;
						SwapBagItem msg = new SwapBagItem ();
						msg.swapType = (int)type;
						msg.uuid = uuid;
						RPCC2UBagControl.swapBagItem_async (msg, 10);
				}
				//抖 直接脱
				public void sShakingBagToPack (swapToPackType type)
				{
						swapType = type;//记录操作类型
						SwapBagItem msg = new SwapBagItem ();
						msg.swapType = (int)type;
						msg.uuid = "";
						msg.all = 1;
						isAll = true;
						RPCC2UBagControl.swapBagItem_async (msg, 10);
				}
				/// <summary>
				/// Only ShakingToPack has work on success: it runs either the delete-all or the
				/// single-delete BonusWareHouseWindow callback, nulls that callback, then refreshes
				/// red points. swapType is reset whatever the code was.
				/// </summary>
				private void swapBagItem_response (RetCode msg)
				{
						if (msg.code == 0) {
								switch (swapType) {
								case swapToPackType.None:
										break;
								case swapToPackType.BodyBagToPack:
										break;
								case swapToPackType.PackToBodyBag:
										break;
								case swapToPackType.PackToWarehouse:



										break;
								case swapToPackType.WarehouseToPack:



										break;
								case swapToPackType.ShakingToPack:
										if (isAll) {
												BonusWareHouseWindow.DelAllItem (true);
												BonusWareHouseWindow.DelAllItem = null;
										} else {
												BonusWareHouseWindow.DelItem ();
												BonusWareHouseWindow.DelItem = null;
										}
										HoliDayActivityManager.getInstance ().UpdateAllRedPoint ();
										//更新界面红点
										BaseHoliDayWindow.instance.UpdateRedPoint (HoliDayActivity_Enum.YaoYaoLe, HoliDayActivityManager.getInstance().yaoYaoLeData.GetRedPointState());
										if (shakingshaking_HoliDayPanel.instance != null) {
												shakingshaking_HoliDayPanel.instance.UpdateWareHouseRedPoint ();
										}
										break;
								}				
								AppFacade.getInstance ().SendNotification ("sgetredpointdata");
						} else {
								OutLog.Log ("swapBagItem_response:" + msg.code);
						}
						swapType = swapToPackType.None;
				}


				/// <summary>
				/// Reuses the push handler with a null context, because updateMoney does not read
				/// the context.
				/// </summary>
				private void getMoneyMsg_response (Money msg)
				{
						updateMoney (null, msg);
				}
				
				/// <summary>
				/// Runs only on success when ItemCommand.myUseItem has non-empty float text. The
				/// first three characters of the item id choose how the number in that text is
				/// computed, and myUseItem is cleared only inside that branch.
				/// </summary>
				private void rUsePackItem (RetCode msg)
				{
						if (msg.code == 0) {
				
								if (ItemCommand.myUseItem != null && ItemCommand.myUseItem.useFlyTxt != "") {				
						
										// The item id must be at least three characters long, or
										// Substring throws.
										string itemID = ItemCommand.myUseItem.id.Substring (0, 3);//截取前三位数字 为了判断是否是卷子和装备
										if (itemID == "304" || itemID == "305") {//使用道具飘字（根据等级计算）
												// With one value the amount is level × value × use
												// count. For example, level 60, value 100 and 2 uses
												// show 12000.
												if (ItemCommand.myUseItem.valueList.Count == 1) {
														FloatTextControl.addCenterMulti (string.Format (ItemCommand.myUseItem.useFlyTxt, 
					                                                                        (long)(PlayerData.getInstance ().data.lvl * ItemCommand.myUseItem.valueList [0] * ItemCommand.UseItemCount)));
												} else if (ItemCommand.myUseItem.valueList.Count == 3) {
														// With three values, index 1 is the minimum level
														// and index 2 the per-level factor. Below that level
														// nothing is shown; the one listed id uses the
														// factor without the level.
														double needMinLvl = ItemCommand.myUseItem.valueList [1];
														double itemCount = PlayerData.getInstance ().data.lvl * ItemCommand.myUseItem.valueList [2] * ItemCommand.UseItemCount;
														if (ItemCommand.myUseItem.id == "3050050010002") {
																//极限突破丹2W经验
																itemCount = ItemCommand.myUseItem.valueList [2] * ItemCommand.UseItemCount;
														}
														if (PlayerData.getInstance ().data.lvl >= needMinLvl) {
																FloatTextControl.addCenterMulti (string.Format (ItemCommand.myUseItem.useFlyTxt, (long)itemCount));
														}
												}
										} else if (itemID == "301") {//使用道具飘字（根据等级计算）
												if (SkillDataCenter.skillData.ContainsKey (421000024)) {
														FloatTextControl.addCenterMulti (string.Format (ItemCommand.myUseItem.useFlyTxt, 
					                                                                        (long)(PlayerData.getInstance ().data.lvl / 50 * 1.256 * ItemCommand.myUseItem.valueList [0])));
												} else {
														FloatTextControl.addCenterMulti (string.Format (ItemCommand.myUseItem.useFlyTxt, 
					                                                                        (long)ItemCommand.myUseItem.valueList [0]));
												}
										} else if (itemID == "302") {
												// The shown amount scales the player's maxMp by the
												// first value.
												FloatTextControl.addCenterMulti (string.Format (ItemCommand.myUseItem.useFlyTxt, 
				                                                                (long)(PlayerData.getInstance ().data.maxMp * ItemCommand.myUseItem.valueList [0])));

										}else {
												if (ItemCommand.myUseItem.batchUse) {//使用道具飘字（根据逻辑表功能值计算）
														// For batch use the total is value × use count, and
														// large totals are shortened. For example, 2,500,000
														// shows 250 with the 103022 suffix, and 500,000,000
														// shows 5 with the 103023 suffix.
														double values = ItemCommand.myUseItem.valueList [0] * ItemCommand.UseItemCount;
														string strCount = "";
														if (values >= 100000000) {
																strCount = ((long)(values / 100000000)) + LanUtil.getValue ("103023");
														} else if (values >= 1000000) {
																strCount = ((long)(values / 10000)) + LanUtil.getValue ("103022");
														} else {
																strCount = ((long)values) + "";
														}
														FloatTextControl.addCenterMulti (string.Format (ItemCommand.myUseItem.useFlyTxt, strCount));
												} else {
														FloatTextControl.addCenterMulti (ItemCommand.myUseItem.useFlyTxt);
												}
										}
										// If the used item came from a fashion detail window, the
										// fashion is applied and the window flag is cleared.
										if (ItemDetailWindow.isFashion) {
												if (ItemCommand.myUseItem != null) {
														FashionManager.GetInstance ().UseFashion (ItemCommand.myUseItem.id);
												}
												ItemDetailWindow.isFashion = false;
										}
										ItemCommand.myUseItem = null;
								}
								
						} else {
								OutLog.Log ("useItem_response:" + msg.code);
						}
		}
		
		public void sDropPackItem(object data)
		{		
				// Expects a Hashtable with a string "uuid" and a boxed int "count"; any other
				// boxed numeric type fails the unboxing cast.
				Hashtable obj = data as Hashtable;
				DelItemByUuid msg = new DelItemByUuid();
				msg.uuid = (string)obj["uuid"];
				msg.count = (int)obj["count"];
		 		RPCC2UBagControl.delItemByUuid_async(msg, 10);
		}
	
		private void rDropPackItem (RetCode msg)
		{
				if (msg.code == 0) {
			
				} else {
						OutLog.Log ("delItemByUuid_response:" + msg.code);
				}
		}
		
		public void sSellAll(SoldItemList itemList)
		{
				RPCC2UBagControl.soldItem_async(itemList, 10);
		}
		
		/// <summary>
		/// Wraps a list in an UpdateVO and routes it by bag: bag 1 is applied to equipment before
		/// the role-attribute notification, bag 2 updates PackListUtil, and bags 3 and 5 only
		/// notify. Other bag ids send nothing.
		/// </summary>
		private void updateHandle(Hashtable obj , string type) 
		{
			UpdateVO vo = new UpdateVO(type);
			vo.uList = obj["itemList"] as List<PackUpdateVO>;
			vo.count = (obj["itemList"] as List<PackUpdateVO>).Count;
			vo.type = type;
			string str = null;
			switch((int)obj["packType"])
			{
			case 1:
					updateBodyEquip(vo);
					AppFacade.getInstance().SendNotification("rRoleAttrChange", true);
					str = "rUpdateBodyEquip";
						break;
			case 2:
					str = "UpdatePackItem";
					PackListUtil.getInstance().UpdateBagData(vo.uList);
					break;
			case 3:
					str = "UpdateWarehoueItem";
					break;
			case 5:
					str = "UpdateWarehoueItem";
					break;
			}
			if(str != null)
				SendNotification(str, vo);
		}
		
		/// <summary>
		/// Applies equipment adds and deletes by slot and records which visuals changed. Body, foot
		/// and cuff refreshes then run once after the loop, however many slots the batch touched.
		/// </summary>
		private void updateBodyEquip(UpdateVO vo)
		{			
			PackUpdateVO updateVO;
			int i = 0;
			int leng = vo.uList.Count;
			bool changeBody = false;
			bool changeShouhu = false;
			bool changeHX = false;
			for (; i < leng; i++) 
			{
				updateVO = vo.uList[i];
				if(updateVO.packType != 1)
				{
					continue;
				}
				if(vo.type == UpdateConfig.ADD)
				{
					// The GlobalBagUtil message is a one-shot: it fires on the first add after
					// isHave is set, then isHave is cleared.
					if(GlobalBagUtil.isHave)
					{
						GlobalBagUtil.EquipUseMsg(true);
						GlobalBagUtil.isHave = false;
					}
					PlayerInfoUtil.setEquipInfo(updateVO);	
				}else if(vo.type == UpdateConfig.DEL)
				{
					// A delete removes the slot from both PlayerInfoUtil's and PlayerData's
					// dictionaries.
					PlayerInfoUtil.equipList[updateVO.index] = null;
					PlayerData.getInstance().data.equipList[updateVO.index] = null;
					
					PlayerInfoUtil.equipList.Remove(updateVO.index);
					PlayerData.getInstance().data.equipList.Remove(updateVO.index);
					if(updateVO.index == ToolUtil.PART_CUFF)
					{
						// Removing the cuff after an automatic take-off opens the first-charge
						// window, but only when the player's total charged gold is not positive.
						if(ItemDetailWindow.autoDownShouHu)
						{
							ItemDetailWindow.autoDownShouHu = false;
							if(VipInfoVO.getInstance().chargeGoldTotal <= 0)
							{
								AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FirstChargeWindow", 0, 0, null, null));
							}
						}	
					}
				}
				if(updateVO.index == ToolUtil.PART_WEAPON_1
						|| updateVO.index == ToolUtil.PART_WEAPON_2
						|| updateVO.index == ToolUtil.PART_CLOTH
						 || updateVO.index == ToolUtil.PART_WING )
				{
						changeBody = true;
				}else if(updateVO.index == ToolUtil.PART_CUFF)
				{
					changeShouhu = true;
				}else if(updateVO.index == ToolUtil.PART_FOOT)
				{
						changeHX = true;
				}
				SendNotification("UpdateBodyEquip", updateVO.index);
			}
			if(changeBody)
				GlobalVar.player.changeBody ();
			if(changeHX)
					GlobalVar.player.updateFoot();
			if(changeShouhu)
			{
				// After a cuff delete the slot is gone, so updateShouHu receives null.
				if(PlayerData.getInstance().data.equipList.ContainsKey(ToolUtil.PART_CUFF))
				{
					GlobalVar.player.updateShouHu( PlayerData.getInstance ().data.equipList [ToolUtil.PART_CUFF]);
				}else
				{
					GlobalVar.player.updateShouHu(null);
				}
			}
				
			
		}
		
		
		
		private void updateMoney(rpc.Context cont , msg.Money msg) 
		{
			
			// The server's diamond fields are stored as gold and bind_gold, and score is converted
			// to long through its string form.
			PlayerData.getInstance().data.moneyData.gold = msg.diamond; 
			PlayerData.getInstance().data.moneyData.bind_gold = msg.bind_diamond;
			PlayerData.getInstance().data.moneyData.copper = msg.copper;
			PlayerData.getInstance().data.moneyData.score = long.Parse(msg.score.ToString());
			SendNotification("updateMoney");
		}

		private void saleAllSuccess(object evt) 
		{
			if(((ByteCode)evt).getErrorCode() == 0){
				PackUtil.getInstance().allSaleList.Clear();
				AppFacade.getInstance().SendNotification("onBagSelected", -1);
				OperateAlert.getInstance ().show (LanUtil.getValue(110030));
				AppFacade.getInstance().SendNotification("sBuybackList");
			}
		}
		internal void SendEquipOpenHole (object body)
		{ 
				// The payload's string form is sent as the value; the reply is handled by
				// punchHold_response.
				MyString myData = new MyString ();
				myData.val = body.ToString ();
				RPCC2UBagControl.punchHold_async (myData, 10);
		}
		internal void SendTackOutBall (object body)
		{
				
				// The payload must be an ExtractJCBall, because its numbers list is read right
				// after the send.
				ExtractJCBall myData = body as ExtractJCBall;
				RPCC2UBagControl.extractJCBall_async (myData, 10);
				string temp = "";
				for (int i = 0; i < myData.numbers.Count; i++) {
						temp += myData.numbers [i] + " ";
				}
		}
		internal void SendInlayJCBall (object body)
		{
				
				// The payload is cast with "as"; the reply is handled by inlayJCBall_response.
				InlayJCBall myData = body as InlayJCBall;
				RPCC2UBagControl.inlayJCBall_async (myData, 10); 
		}
			
		}
}
