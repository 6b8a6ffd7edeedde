/*
 * Shows timed speech bubbles from the zhuang_bi config entry for data.talkId. A per-tick callback
 * shows each entry's text when the tick counter equals its startTime. Once the last bubble's
 * display window has passed, it calls onOver and removes itself. A missing config entry ends the
 * step at once.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

class DramaExeBubble : IExeAction
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;

	List<System.Object> config;

	public void start() {
		config = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("zhuang_bi"), data.talkId) as List<System.Object>;
		
		if (config == null) {
			if (onOver != null)
				onOver (null);
		}
		else {
			FrameTimerManager.getInstance ().add (1, 0, onFrame);
		}
	}

	/// <summary>
	/// Tick counter compared against each entry's startTime.
	/// </summary>
	private int time = 0;

	/// <summary>
	/// Largest startTime + stayTime seen so far. For example, entries (start 0, stay 0, which
	/// becomes 30) and (start 20, stay 50) give 70, so the step ends on the 70th tick.
	/// </summary>
	private int lastTime = 0;

	private void onFrame() {
		for (int i = 0; i < config.Count; i ++) {
			System.Object sp = config [i];
			int startTime = JsonUtil.getInt (sp, "startTime");
			int stayTime = JsonUtil.getInt (sp, "stayTime");
			if(stayTime <= 0)
				stayTime = 30;
			if(lastTime < startTime + stayTime)
				lastTime = startTime + stayTime;
			if(startTime != time)
				continue;
			string npcId = JsonUtil.getString (sp, "npcId");
			string speak = JsonUtil.getString (sp, "speak");
			if("u" == npcId)
			{
				GlobalVar.player.setBubble(speak, stayTime);
			}
			else if("f1" == npcId || "f2" == npcId || "e1" == npcId || "e2" == npcId)
			{
				// f1 and e1 select camp role 101, and f2 and e2 select role 201; the second
				// argument is true for the f ids.
				List<UserPlayer> li = ThingUtil.getThingsByCampRole((npcId == "f1" || npcId == "e1")?101:201, npcId.Contains("f"));
				for(int j = 0; j < li.Count; j ++)
				{
					li[j].setBubble(speak, stayTime);
				}
			}
			else
			{
				List<ThingPlayer> li = ThingUtil.getThingsByCid(npcId);
				foreach (ThingPlayer t in li) {
					AnimalPlayer a = t as AnimalPlayer;
				if(a == null)
						continue;
					a.setBubble(speak, stayTime);
				}
			}
		}
		time ++;
		if(time >= lastTime){
			if (onOver != null)
				onOver (null);
			dispose();
		}
	}
	
	public void dispose() {
		FrameTimerManager.getInstance ().remove (onFrame);
	}
}
