/*
 * Polls every 2 ticks until a monster matching data.cid is found. It then calls onOver once that
 * monster's hp fraction is at or below data.step percent, removing the poll first.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using UnityEngine;

public class DramaExeCheckBlood : IExeAction
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;

	AnimalPlayer animal;

	public void start() {
		DramaExeFuben0.currentExe = this;
		FrameTimerManager.getInstance().add (2, 0, check);
	}


	bool flag =false;
	private void check() {
		if (animal == null) {
			animal = getMonster (data.cid);
		}
		else if ((float)animal.anData.hp / animal.anData.maxHp <= data.step / 100) {
			FrameTimerManager.getInstance().remove(check);
			if(onOver!=null)
				onOver(null);
		}
	}


	private AnimalPlayer getMonster(string cid){
		Dictionary<string, ThingPlayer> list = ThingUtil.things ();
		foreach (KeyValuePair<string,ThingPlayer> pair in list) {
			AnimalPlayer animal = pair.Value as AnimalPlayer;
			// Matches either the config id or the nickname, and returns the first hit in
			// dictionary order.
			if (animal != null && (animal.data.cid == cid || animal.data.nickname == cid)) {
				return animal;
			}
		}
		
		return null;
	}
	
	public void dispose() {
		FrameTimerManager.getInstance ().remove (check);
	}
}
