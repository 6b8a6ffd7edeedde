/*
 * Shows the battle reward allocation rows for the main world level. initUI builds one
 * FactionBattleAllocateItem per "items" config entry. A row's third flag is true when its index is
 * below the streak item count, and its fourth flag is true only for the first row. It then
 * registers its mediator, so "rUpdateFactionBattleAllocate" triggers rUpdateAllocate, which
 * re-reads the config and updates the existing rows in place. OnDestroy removes the mediator by
 * name.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;

public class FactionBattleAllocatePanel : SubWindow
{
	private List<FactionBattleAllocateItem> lsItems = new List<FactionBattleAllocateItem>();

    protected override void OnStart()
    {
		z = -550;
        initUI();
    }

	private void initUI()
	{
		setSize(600, 270);
		abt = LanUtil.getValue(108243);

		UISprite back = UICreate.createUISprite(content, "board2", 300, -65);
		back.SetDimensions(560, 238);

		List<object> datas = FactionBattleConfig.getInstance ().getTrueData (FactionBattleMgr.getInstance ().getMainWorldLevel(), "items");
		List<string> winIds = FactionBattleConfig.getInstance ().getStreakItemIDsByIndex (FactionBattleMgr.getInstance().getStreakScollIndex(), FactionBattleMgr.getInstance ().getMainWorldLevel());
		for (int i = 0; i < datas.Count; ++i) {
			// Rows are stacked 114 units apart: row 0 at y 56, row 1 at -58, row 2 at -172.
			FactionBattleAllocateItem item = UICreate.create<FactionBattleAllocateItem> (back.gameObject, 0, 56 - 114*i);
			item.setDatas (datas[i].ToString(), back.depth + 1, (i < winIds.Count),(i==0));
			lsItems.Add (item);
		}
		// The mediator is registered only after lsItems is filled, so an update notification finds
		// every row in place.
		AppFacade.getInstance().RegisterMediator(new FactionBattleAllocateMediator(this));
	}

	public void rUpdateAllocate()
	{
		List<object> datas = FactionBattleConfig.getInstance ().getTrueData (FactionBattleMgr.getInstance ().getMainWorldLevel(), "items");
		List<string> winIds = FactionBattleConfig.getInstance ().getStreakItemIDsByIndex (FactionBattleMgr.getInstance().getStreakScollIndex(), FactionBattleMgr.getInstance ().getMainWorldLevel());
		for (int i = 0; i < datas.Count; ++i) {
			// Rows are matched by position. The refreshed config list must not have more entries
			// than the rows built in initUI.
			lsItems[i].rUpdate ((i < winIds.Count),i==0);
		}
	}

	void OnDestroy()
	{
		AppFacade.getInstance().RemoveMediator("FactionBattleAllocateMediator");
	}
}
