/*
 * Builds the floor-selection window: one button per floor (ShuShanUtil.FLOOR_NUM), an enter button
 * and a horizontal boss list. A floor click stores the zero-based index in floor and refills the
 * list from ShuShanUtil.GetBossInfo. The enter button sends that floor one-based. OnStart
 * registers a ShuShanMediator and asks for boss info; destroy removes the mediator and clears
 * IsOpen.
 */
using System.Collections.Generic;
using UnityEngine;
using Proto;

namespace AssemblyCSharp
{
	/// <summary>
	/// 仙缘圣地(锁妖塔)窗口: 选层进入, 显示所选层的BOSS和刷新时间
	/// </summary>
	public class ShuShanWindow : Window
	{
		/// <summary>窗口是否开着</summary>
		public static bool IsOpen = false;

		private ShuShanMediator mediator;
		private DragList dragList;
		private int floor = 0;

		protected override void OnStart()
		{
			IsOpen = true;
			setSize(1000, 570);
			gameObject.name = "shuShan";
			for (int i = 0; i < ShuShanUtil.FLOOR_NUM; i++)
			{
				Button btn = UICreate.createButton(content, "button", 0, 0, 154, 56, 24);
				btn.setText((i + 1).ToString());
				btn.setLocation(120, -80 - i * 80, -10);
				// The button name holds the zero-based floor index, which onFloor parses back with
				// int.Parse, so the name must stay a plain number.
				btn.name = i.ToString();
				btn.onClick = onFloor;
			}
			Button enter = UICreate.createButton(content, "button", 0, 0, 154, 56, 24);
			enter.setText(LanUtil.getValue(101812));
			enter.setLocation(600, -500, -10);
			enter.onClick = onEnter;
			dragList = new DragList(content, new Vector4(300, -250, 600, 400), DragList.Horizontal, "dragList");
			dragList.setCell<ShuShanBossItem>(125, 105, 5, 3);
			dragList.setLocation(300, -60, -1);
			mediator = new ShuShanMediator(this);
			AppFacade.getInstance().RegisterMediator(mediator);
			AppFacade.getInstance().SendNotification("sGetShushanBossInfo");
		}

		private void onFloor(GameObject go)
		{
			floor = int.Parse(go.name);
			UpdateBossInfo();
		}

		private void onEnter(GameObject go)
		{
			// Floors are numbered from one on the wire, so floor 0 in the window is sent as 1.
			AppFacade.getInstance().SendNotification("sEnterShushan", floor + 1);
		}

		/// <summary>BOSS信息到了 (ShuShanUtil.bossInfo)</summary>
		public void UpdateBossInfo()
		{
			List<ProtoShusanBoss> list = ShuShanUtil.GetBossInfo(floor);
			List<object> data = new List<object>();
			// When a floor has no info the list gets an empty data set, so the previous floor's
			// bosses are cleared.
			if (list != null)
				foreach (ProtoShusanBoss vo in list)
					data.Add(new ShuShanBossItemVo(vo.boss_id, vo.born_time, vo.boss_sort));
			dragList.setListData(data);
		}

		public override void destroy()
		{
			IsOpen = false;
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
