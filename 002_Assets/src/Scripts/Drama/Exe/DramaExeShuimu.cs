/*
 * Manages a set of drop items placed on the map for a drama step. start(type) uses list1 when type
 * is 1 and list2 otherwise. If data.isShow is false, it registers check, which disposes and
 * removes any things with ids from 10050 upward, one per point. Otherwise it enables movement and
 * registers two callbacks. onTimer adds one drop item per tick at the next point, with roleId
 * startIndex+index. onAlpha fades in their textures.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class DramaExeShuimu
{
	/// <summary>
	/// 10000 is used for list1. onTimer switches it to 10050 for list2.
	/// </summary>
	private int startIndex = 10000;
	
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	private List<ThingPlayer> gameList;
	
	private List<Vector2> list1 = new List<Vector2>(){new Vector2(1972f, 944f)
												,new Vector2(1960f, 864f)
												,new Vector2(2062f, 867f)
												,new Vector2(2082f, 758f)
												,new Vector2(2190f, 775f)
												,new Vector2(2372f, 741f)
												,new Vector2(2278f, 637f)
												};
	private List<Vector2> list2 = new List<Vector2>(){new Vector2(3400f, 1071f)
												,new Vector2(3261f, 1141f)
												,new Vector2(3403f, 1243f)
												,new Vector2(3120f, 1230f)
												,new Vector2(3224f, 1339f)
												,new Vector2(1935f, 767f)
												,new Vector2(3414f, 1436f)
												};
												
	private List<Vector2> list;
												
	public void start(int type)
	{
		if(type == 1)
			list = list1;
		else list = list2;
		
		if(!data.isShow)
		{
			FrameTimerManager.getInstance().add(1, 200, check);
		}
		else
		{
			gameList = new List<ThingPlayer>();

			DramaControl.getInstance().canMove = true;
			FrameTimerManager.getInstance().add(15,0,onTimer);
			FrameTimerManager.getInstance().add(1, 200, onAlpha);
		}

	}
	
	private void check()
	{
		ThingPlayer thing;
		int thingId;
		
		for(int i=0;i<list.Count;i++)
		{
			// Example: i=3 looks up thing 10053.
			thingId = 10050+i;
			
			thing = ThingUtil.getThingById(thingId);
			
			if(thing != null && thing.avatar != null)
			{
				ThingUtil.isDepthSort = true;
			
				thing.dispose();
				ThingUtil.remove(thing);
			}
		}
	}
	
	/// <summary>
	/// The next point for onTimer to place. When it reaches list.Count (7), the timer removes
	/// itself.
	/// </summary>
	private int index = 0;
	private void onTimer()
	{
		if(index >= list.Count)
		{
			FrameTimerManager.getInstance().remove(onTimer);
		}
		else
		{
			if(list == list2 ) startIndex = 10050;
			
			DropItemData vo = new DropItemData();
			vo.roleId = startIndex+index;
			vo.px = (int)list[index].x;
			vo.py = (int)list[index].y;
			// Example: index 0 gives cid "shuimu1_1".
			vo.cid = "shuimu1_"+(index+1);
			vo.category = "shuimu";

			DropItemThing thing = ThingUtil.addDropThing(vo);
			thing.updateInView();
			gameList.Add(thing);
			
			index++;
		}
	}
	
	private void onAlpha()
	{
		for(int i=0;i<gameList.Count;i++)
		{
			// The whole pass for this tick stops at the first item that has no avatar yet.
			if(gameList[i].avatar == null) return;
			Image spr = gameList[i].avatar.transform.GetChild(0).GetComponent<Image>();
			
			if(spr == null || spr.MainTexture == null)
			{
				
			}else
			{
				UITexture tex = spr.transform.GetChild(0).transform.GetComponent<UITexture>();
				Color color = tex.color;
				
				if(color.a > 1) continue;
				// Alpha that is exactly 1 restarts at 0.1, then rises by 0.03 each tick: 0.13,
				// 0.16 and so on. Once it passes 1 (Color is not clamped), the item is skipped.
				if(color.a == 1) color.a = 0.1f;
				
				color.a += 0.03f;
				tex.color = color;
			}
		}
	}
}
