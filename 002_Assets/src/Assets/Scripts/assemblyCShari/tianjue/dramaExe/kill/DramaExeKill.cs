/*
 * Waits for monsters with the scripted cid, keeps the nearest living one selected while any
 * remain, and calls onOver once none are left. start enables movement and polls check0 on the
 * "default" timer. Once a match appears, check0 hands off to check on the instance timer, and
 * check picks its target through getMonster's distance sort.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;
using System.Collections.Generic;

public class DramaExeKill
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;

	public DramaExeKill() {
	}

	public void start() {
		DramaControl.getInstance().canMove=true;
		FrameTimerManager.getTimer("default").add (2,0, check0);
	}

	private void check0() {
		if(hasMonster()) {
			FrameTimerManager.getInstance().add (20,0, check);
			FrameTimerManager.getTimer("default").remove(check0);
		}
	}

	//选中怪物
	private void check() {
		if(!hasMonster()) {
			onOver(null);
			FrameTimerManager.getInstance().remove (check);
		}else {
			ThingPlayer p=getMonster();
			// Skips the monster that already matches FightConfig.selectedId or is already flagged
			// selected, so showNpcHead is not resent for it.
			if(p!=null && p.data.cid!=FightConfig.selectedId.ToString() &&!p.selected) {
				p.selected=true;
				AppFacade.getInstance().SendNotification("showNpcHead",p.data);
			}
		}
	}

	public class SortClass:IComparer {
		int IComparer.Compare(object  a, object  b) {
			// Integer subtraction sorts SortVO entries by ascending dis, so the closest candidate
			// ends up at index 0.
			return ((SortVO)a).dis-((SortVO)b).dis;
		}
	}

	private bool hasMonster() {
		Dictionary<string,ThingPlayer> things=ThingUtil.things();
		foreach(var i in things) {
			AnimalPlayer t=i.Value as AnimalPlayer;
			if(t!=null &&  t.data.cid==data.cid) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Reused buffer that getMonster clears on each call.
	/// </summary>
	ArrayList lst=new ArrayList();

	//先找座位怪物近的
	private AnimalPlayer getMonster() {
		lst.Clear();
		Dictionary<string,ThingPlayer> things=ThingUtil.things();
		foreach(var i in things) {
			AnimalPlayer t=i.Value as AnimalPlayer;
			if(t==null || t.isDead || t is RolePlayer || t is Pet ||  t.data.kind!=AnKind.MONSTER) continue;
			if(t.data.cid!=data.cid) continue;
			int dis=(int)Vector2.Distance(t.currentPoint,RolePlayer.getInstance().currentPoint);
			lst.Add(new SortVO(t.data.roleId,dis));
		}

		SortClass comparer=new SortClass();
		lst.Sort(comparer);

		if(lst.Count>0) return ThingUtil.getThingById((lst[0] as SortVO).id) as AnimalPlayer;
		else return null;
	}
}
