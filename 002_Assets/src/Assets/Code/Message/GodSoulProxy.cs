/*
 * Connects the shenhun RPC interfaces to the PureMVC side and keeps GodSoulManager in sync with
 * the server. The constructor looks up two registered RPC objects and attaches handlers:
 * C2UShenhun carries the replies to this client's requests, and U2CShenhun carries updates the
 * server sends on its own. Each handler turns the message into GodSoulVO or GodSoulPropertyVO
 * values, writes them into the GodSoulManager singleton, and then sends a notification so
 * listeners redraw. Bag, grid and full-info updates also recompute the red points afterwards. The
 * public s-methods build the request messages, and each passes 10 as the last argument of its
 * _async call.
 */
using System;
using System.Collections.Generic;
using rpc;
using idlrpc;
using msg;

namespace AssemblyCSharp
{
	public class GodSoulProxy:PureMVC.Patterns.Proxy
	{
		public static string NAME = "GodSoulProxy";


		RPCU2CShenhun U2CShenhun;
		RPCC2UShenhun C2UShenhun;
		bool eventUpdate = false;

		/// <summary>
		/// Both RPC objects must already be registered in ObjectMgr when this runs. If either
		/// lookup returns null or another type, the as-cast gives null and the next handler
		/// assignment throws. Each assignment replaces any handler already held by that member.
		/// </summary>
		public GodSoulProxy():base(NAME)
		{
			C2UShenhun =  ObjectMgr.getRegisterBy("C2UShenhun") as RPCC2UShenhun;
			U2CShenhun =  ObjectMgr.getRegisterBy("U2CShenhun") as RPCU2CShenhun;
			C2UShenhun.getShenhun_response = rGetShenhun;
			C2UShenhun.inlayShenhun_response = rInlayShenhun;
			C2UShenhun.resolveShenhun_response = rResolveShenhun;
			C2UShenhun.takeDownShenhun_response = rTakeDownShenhun;
			C2UShenhun.upgradeShenhun_response = rUpgradeShenhun;
		
			U2CShenhun.updateStrone = rUpdateStrone;
			U2CShenhun.updatePiece = rUpdatePiece;
			U2CShenhun.updateShenhunExp = rUpdateExp;
			U2CShenhun.updateCombatAttr = rUpdateCombatAttr;
			U2CShenhun.updateShenhunBag = rUdateShenhunBag;
			U2CShenhun.updateShenhun = rUpdateShenhun;
			U2CShenhun.updateShenhunGrid = rUpdateShenhunGrid;
			U2CShenhun.updateResoleExp = rUpdateResoleExp;
		}
		/// <summary>
		/// Only type 0 and type 1 show a floating text with msg.exp formatted into a localized
		/// string. Any other type is ignored without a message.
		/// </summary>
		void rUpdateResoleExp(Context cont, ResolveShenhunRet msg)
		{
			string desStr;
			if(msg.type==0)//分解
			{
				desStr=string.Format(LanUtil.getValue(LanUtil.getValue(310493)),msg.exp);
				FloatTextControl.Show(desStr);
			}
			else if(msg.type==1)//吞噬
			{
				desStr=string.Format(LanUtil.getValue(LanUtil.getValue(310494)),msg.exp);
				FloatTextControl.Show(desStr);
			}
		}

		/// <summary>
		/// Here and in the other RetCode handlers, only code 0 counts as success. Any other code
		/// produces neither a notification nor a text.
		/// </summary>
		void rResolveShenhun(RetCode msg)
		{
			if(msg.code==0)  AppFacade.getInstance().SendNotification("godSoulDecomposeSuccess");


		}
		/// <summary>
		/// Applies a batch of bag changes in list order. An add entry builds a new GodSoulVO from
		/// config plus server fields, and a remove entry drops the soul by uuid. Any other optFlag
		/// is skipped. The notification and red point update run once after the whole batch, even
		/// when the list is empty.
		/// </summary>
		void rUdateShenhunBag(Context cont, UpdateSItemByUuids msg)
		{
			var updates = msg.updateSItemByUuid;
			UpdateSItemByUuid item = null;
			GodSoulVO vo;
			for (int i = 0; i < updates.Count; i++)
			{
				item = updates[i];
				if (item.optFlag == (int)UpdateType.add)
				{
					vo =  CreateGodSoulVO(item.item);
					GodSoulManager.GetInstance().AddGodSoul(vo);

				}
				else if (item.optFlag == (int)UpdateType.remove)
				{
					GodSoulManager.GetInstance().RemoveGodSoul(item.item.uuid);

				}
			}


			AppFacade.getInstance().SendNotification("updateGodsoulBag");
			GodSoulManager.GetInstance().UpdateRedPoint();
		}

		void rUpgradeShenhun(RetCode msg)
		{
			if(msg.code==0)  AppFacade.getInstance().SendNotification("godSoulLevelUpSuccess");
		}
		void rTakeDownShenhun(RetCode msg)
		{
			if(msg.code==0)  
				FloatTextControl.Show(LanUtil.getValue(LanUtil.getValue(310495)));
		}
		void rInlayShenhun(RetCode msg)
		{
			if(msg.code==0)  
				FloatTextControl.Show(LanUtil.getValue(LanUtil.getValue(310496)));
		}

		/// <summary>
		/// Manager state is written before the notification is sent, so listeners read the new
		/// values.
		/// </summary>
		void rGetShenhun(msg.ShenhunInfo msg)
		{
			ParseShenhunInfo(msg);
		
			AppFacade.getInstance().SendNotification("updateGodSoulInfo");

			GodSoulManager.GetInstance().UpdateRedPoint();
		}

		/// <summary>
		/// Replaces the equipped cells wholesale: every shenhun in the message becomes a VO in
		/// message order, and maxSize is stored as cellSize first.
		/// </summary>
		void ParseShenhunGrids(msg.ShenhunGrids cells)
		{
			GodSoulManager.GetInstance().cellSize = cells.maxSize;
			List<GodSoulVO> vos = new List<GodSoulVO>();
			GodSoulVO vo;
			for (int i = 0; i < cells.shenhuns.Count; i++)
			{
				msg.Shenhun shenhun = cells.shenhuns[i];
				vo =  CreateGodSoulVO(shenhun);
				vos.Add(vo);
			}
			GodSoulManager.GetInstance().SetGodSoulCells(vos);
		}
		void ParseShenhunBag(msg.ShenhunBag bag)
		{
			GodSoulManager.GetInstance().bagSize = bag.maxSize;
			List<GodSoulVO> vos = new List<GodSoulVO>();
			GodSoulVO vo;
			for (int i = 0; i < bag.shenhuns.Count; i++)
			{
				msg.Shenhun shenhun = bag.shenhuns[i];
				vo =  CreateGodSoulVO(shenhun);
				vos.Add(vo);

			}
			GodSoulManager.GetInstance().SetGodSoul(vos);
		}
		/// <summary>
		/// Flattens two attribute structs into one property list by reflection. It takes every
		/// public instance field of Attr, then of CombatRoleAttr, but keeps a field only if the
		/// shenhun config has a property entry with that exact field name. The value is read via
		/// ToString and then float.Parse. Example: a kept int field named X holding 25 becomes type
		/// "X", value 25.
		/// </summary>
		void ParseShenhunCombatAttr(ShenhunCombatAttr combatAttr)
		{
			
			List<GodSoulPropertyVO> properties = new List<GodSoulPropertyVO>();

			Attr attr = combatAttr.attr;
			Type attrType = typeof(Attr);
			System.Reflection.FieldInfo[] fields = attrType.GetFields(System.Reflection.BindingFlags.Public|
			                                                          System.Reflection.BindingFlags.Instance);
	
			GodSoulPropertyVO propertyVO;


			for (int i = 0; i < fields.Length; i++)
			{
				System.Reflection.FieldInfo filed = fields[i];
				if (!GodSoulUtil.IsShowProperty(filed.Name))
				{

					continue;
				}
				
				propertyVO = new GodSoulPropertyVO();
				propertyVO.type = filed.Name;
				propertyVO.value=float.Parse(filed.GetValue(attr).ToString());
				properties.Add(propertyVO);
			}

			msg.CombatRoleAttr roleAttr=combatAttr.roleAttr;
			attrType = typeof(CombatRoleAttr);
			fields = attrType.GetFields(System.Reflection.BindingFlags.Public|
			                            System.Reflection.BindingFlags.Instance);
			
			for (int i = 0; i < fields.Length; i++)
			{
				System.Reflection.FieldInfo filed = fields[i];
				if (!GodSoulUtil.IsShowProperty(filed.Name))
				{

					continue;
				}
				
				propertyVO = new GodSoulPropertyVO();
				propertyVO.type = filed.Name;
				propertyVO.value=float.Parse(filed.GetValue(roleAttr).ToString());
				properties.Add(propertyVO);

			}


			
			// An "attack" entry is always appended last, with value left at its default.
			GodSoulPropertyVO attackVO=new GodSoulPropertyVO();
			attackVO.type = "attack";
			properties.Add(attackVO);
			
			
			GodSoulManager.GetInstance().SetGodSoulProperty(properties);
		}
		/// <summary>
		/// Order is currencies, cells, bag, then combat properties. The double values are cast to
		/// long, which drops any fraction.
		/// </summary>
		void ParseShenhunInfo(msg.ShenhunInfo msg)
		{
			GodSoulManager.GetInstance().exp = (long)msg.curExp;
			GodSoulManager.GetInstance().piece =(long)msg. piece;
			GodSoulManager.GetInstance().stone = (long)msg.strone;
			
			
			msg.ShenhunGrids cells = msg.shenhunGrids;
			GodSoulManager.GetInstance().cellSize = cells.maxSize;
			
			ParseShenhunGrids(cells);
			
			msg.ShenhunBag bag = msg.shenhunBag;
			ParseShenhunBag(bag);
			
			GodSoulManager.GetInstance().bagSize = bag.maxSize;
			
			ParseShenhunCombatAttr(msg.combatAttr);

		}

		/// <summary>
		/// Fills the config-based fields through GodSoulUtil.CreateGodSoul(id), then overwrites the
		/// server-owned level, uuid, index, level exp and total exp. The mapping matches
		/// GodSoulUtil.GodSoulByS_C.
		/// </summary>
		GodSoulVO CreateGodSoulVO(msg.Shenhun shenhun)
		{
			GodSoulVO vo =  GodSoulUtil.CreateGodSoul(shenhun.id);
			vo.level = shenhun.level;
			vo.uuid = shenhun.uuid;
			vo.index = shenhun.index;
			vo.exp = (long)shenhun.levelExp;
			vo.expDescompose = (long)shenhun.totalExp;
			return vo;
		}

	
		void rUpdateShenhunGrid(Context cont, ShenhunGrids msg)
		{

			ParseShenhunGrids(msg);


			AppFacade.getInstance().SendNotification("updateGodsoulCells");

			GodSoulManager.GetInstance().UpdateRedPoint();
		}
		/// <summary>
		/// Server push of the full state; it takes the same path as the rGetShenhun reply.
		/// </summary>
		void rUpdateShenhun(Context cont, msg.ShenhunInfo msg)
		{

			ParseShenhunInfo(msg);



			AppFacade.getInstance().SendNotification("updateGodSoulInfo");


			GodSoulManager.GetInstance().UpdateRedPoint();
		}
		void rUpdateCombatAttr(Context cont, ShenhunCombatAttr msg)
		{
		    ParseShenhunCombatAttr(msg);


			AppFacade.getInstance().SendNotification("updateGodsoulProperty");
		}
		/// <summary>
		/// Unlike the piece and stone pushes, this one also refreshes the cell red points.
		/// </summary>
		void rUpdateExp(Context cont, msg.Double msg)
		{
			GodSoulManager.GetInstance().exp = (long)msg.val;
			AppFacade.getInstance().SendNotification("updateGodsoulCost");

			GodSoulManager.GetInstance().UpdateRedPointCell();
		}
		void rUpdatePiece(Context cont, msg.Double msg)
		{
			GodSoulManager.GetInstance().piece = (long)msg.val;
			
			AppFacade.getInstance().SendNotification("updateGodsoulCost");
		}
		void rUpdateStrone(Context cont, msg.Double msg)
		{
			GodSoulManager.GetInstance().stone = (long)msg.val;
			
			AppFacade.getInstance().SendNotification("updateGodsoulCost");
		}


		/// <summary>
		/// The reply arrives in rGetShenhun; the other s-methods are answered by the r-handler of
		/// the same operation.
		/// </summary>
		public void sGetInfo()
		{

			C2UShenhun.getShenhun_async(10);
		}
	
		/// <summary>
		/// The cell index is wrapped in an Int message before sending.
		/// </summary>
		public void sLevelUp(int index)
		{
			Int data = new Int();
			data.val = index;
			C2UShenhun.upgradeShenhun_async(data,10);

		}
		public void sInlay(InlayShenhun inlay)
		{
			C2UShenhun.inlayShenhun_async(inlay,10);		
		}
		
		public void sTakeDown(int index)
		{
			Int data = new Int();
			data.val = index;
			C2UShenhun.takeDownShenhun_async(data,10);
		}

		void Decompose(List<string> uuids)
		{
			ResolveShenhun data = new ResolveShenhun();
			data.uuids = uuids;
			C2UShenhun.resolveShenhun_async(data,10);
		}

		public void sDecompose(List<string> uuids)
		{
				
			Decompose(uuids);
		}
		public void sAutoDecompose(bool isAuto)
		{

			DebugManager.Log("sAutoDecompose: "+isAuto);
		}




	}
}
