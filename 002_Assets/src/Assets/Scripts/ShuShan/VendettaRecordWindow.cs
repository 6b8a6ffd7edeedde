/*
 * Shows the players who killed the local player in a vertical list where each cell holds up to
 * PER_ITEM records. OnStart registers the mediator and asks the server for the records. SetRecord,
 * called through the mediator, splits the killers into groups and fills the list. destroy removes
 * the mediator and disposes the list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Proto;

namespace AssemblyCSharp
{
	/// <summary>
	/// 仇杀记录窗口 (仙缘圣地): 杀过自己的玩家, 一行 VendettaRecordItem 放六条 (两列三行)
	/// </summary>
	public class VendettaRecordWindow : Window
	{
		private const int PER_ITEM = 6;
		private VendettaRecordMediator mediator;
		private DragList dragList;

		protected override void OnStart()
		{
			setSize(720, 420);
			gameObject.name = "VendettaRecord";
			dragList = new DragList(content, new Vector4(360, -190, 680, 360), DragList.Vertical, "dragList");
			dragList.setCell<VendettaRecordItem>(340, 660, 1, 1, 330, 0);
			dragList.setLocation(200, -60, -1);
			mediator = new VendettaRecordMediator(this);
			AppFacade.getInstance().RegisterMediator(mediator);
			AppFacade.getInstance().SendNotification("sGetVendettaRecordInfo");
		}

		/// <summary>服务器的记录到了: kill_myself_list (杀过我的)</summary>
		public void SetRecord(Hashtable table)
		{
			List<ProtoKiller> killers = table["kill_myself_list"] as List<ProtoKiller>;
			List<object> data = new List<object>();
			if (killers != null)
				for (int i = 0; i < killers.Count; i += PER_ITEM)
					data.Add(killers.GetRange(i, Mathf.Min(PER_ITEM, killers.Count - i)));
			dragList.setListData(data);
		}

		public override void destroy()
		{
			AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
			if (dragList != null)
			{
				dragList.dispose();
				dragList = null;
			}
			base.destroy();
		}
	}
}
