/*
 * Registers check with TimeManager on start, and check has no body, so onOver is never called
 * here. checkThing selects the first collectable thing within 200 units of the player and records
 * its role id as the fight selection.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using UnityEngine;

public class DramaExeCheckTask
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;

	public void start() {
		TimeManager.add (check);
	}

	private void check() {
	}

	private void checkThing(){
		Dictionary<string, ThingPlayer> li = ThingUtil.things ();
		ThingPlayer t;
		foreach (KeyValuePair<string,ThingPlayer> pair in li) {
			t = pair.Value;
			if(FightControl.canCollect(t.data.cid))
			{
				if(Vector2.Distance(t.currentPoint, RolePlayer.getInstance().currentPoint) < 200)
				{
					t.selected = true;
					FightConfig.selectedId = t.data.roleId;
					break;
				}
			}
		}
	}
}
