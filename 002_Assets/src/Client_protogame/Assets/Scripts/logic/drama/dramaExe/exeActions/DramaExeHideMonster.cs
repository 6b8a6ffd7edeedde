/*
 * Hides or shows every loaded animal avatar for a drama step. When isShow is false it stores
 * ThingUtil.filterList with the step's thing, the player and, optionally, a monster found by cid,
 * then deactivates every other avatar. When isShow is true it refreshes each animal's view, clears
 * the filter and reactivates all avatars, playing wait. Animals with no avatar or of category
 * sceneEffect are skipped.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;
using System.Collections.Generic;



public class DramaExeHideMonster
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	private long thingId = 0;
	
	public void start()
	{
		if(!data.isShow)
		{
			ThingUtil.filterList = new ArrayList();
			ThingUtil.filterList.Add(data.thingId);
			ThingUtil.filterList.Add(GlobalVar.player.data.roleId);
			// getMonster returns the first animal with this cid in dictionary order.
			if(data.cid != null)
				ThingUtil.filterList.Add(getMonster(data.cid).data.roleId);
		}
		else {
			showAll();
			ThingUtil.filterList = null;
		}
		// A single pass, so avatars created afterwards are not changed here.
		check ();
	}
	
	private void check() {
		Dictionary<string, ThingPlayer> dic = ThingUtil.things();
		foreach (KeyValuePair<string, ThingPlayer> pair in dic) {
			AnimalPlayer thing = pair.Value as AnimalPlayer;
			if (thing != null) {
				if (thing.avatar != null && thing.data.category != "sceneEffect") {
					if(data.isShow) {
						thing.avatar.SetActive(true);
						thing.avatar.animation.Play("wait");
					} else { 
						if(ThingUtil.filterList.IndexOf(thing.data.roleId) >= 0)
							thing.avatar.SetActive(true); 
						else
							thing.avatar.SetActive(false); 
					
					}
				}
			}
		}
	}
	
	private void showAll() {
		Dictionary<string, ThingPlayer> dic = ThingUtil.things();
		foreach (KeyValuePair<string, ThingPlayer> pair in dic) {
			AnimalPlayer thing = pair.Value as AnimalPlayer;
			if (thing != null) {
				thing.updateInView();
			}
		}
	}
	
	private ThingPlayer getMonster(string cid) {
		Dictionary<string, ThingPlayer> dic = ThingUtil.things();
		foreach (KeyValuePair<string, ThingPlayer> pair in dic) {
			AnimalPlayer thing = pair.Value as AnimalPlayer;
			if (thing != null && thing.data.cid == cid) {
				return thing;
			}
		}
		return null;
	}
}
