/*
 * Drives one slot-machine reel column. SetUIData stacks item cells 75 units apart: a copy of the
 * last bonus at the top, then each bonus, then a copy of the first, so the reel appears to wrap.
 * StartPlay starts a chain of iTween moves, each started by the previous one's completion
 * callback: an accelerating move, then looping spins counted by LoopOneEnd, then an ease to
 * targetPos, then End, which spawns an effect. The column with tag 3 tells the panel the whole
 * animation is over one second later.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class ShakingBonusCell : MonoBehaviour
{
	private List<ShowBonus> list;
	public int playCount = 4;
	private int nextPlay = 0;
	private int tagIndex;

	public float targetPos;
	public void SetUIData (int tag, List<ShowBonus> list)
	{
		this.tagIndex = tag;
		this.list = list;
		// The list must not be empty.
		ShowBonus firstItem = list [0];
		ShowBonus lastItem = list [list.Count - 1];
		PackImage UerItem = UICreate.create<PackImage> (this.gameObject, 0, 0, 0);
		UerItem.ChangeItemFramSize (55, 55);
		UerItem.Value = lastItem.item;
		UerItem.showBind = false;
		UerItem.cellType = PackConfig.cellClickType.DEFAULT;
		UerItem.showItemCount = false;
		UerItem.gameObject.AddComponent<UIDragScrollView>();

		UerItem.gameObject.name = lastItem.index.ToString ();
		int count = 1;
	
		// After the loop, count is list.Count + 1. Example with 4 items: the top copy sits at 0,
		// the items at -75 to -300, and the first-item copy at -375.
		for (; count <=list.Count; count++) {
			PackImage item = UICreate.create<PackImage>(this.gameObject, 0f, -75 * count, 0f);
			item.ChangeItemFramSize(55, 55);
			item.Value = list[count - 1].item;
			item.showBind = false;
			item.showItemCount = false;
			item.cellType = PackConfig.cellClickType.DEFAULT;
			item.gameObject.name = list [count - 1].index.ToString ();
			if(count==1){
				// Only the first real item gets the effect.
				UIEffect mEffect = UICreate.createEffect(item.gameObject, UrlManager.ModelPath("GUI_bag", "effects/mainUI"),0f,0f,0f,LoadOK,true);
				mEffect.transform.localScale=new UnityEngine.Vector3(0.7f,0.7f,1f);
			}
			item.gameObject.AddComponent<UIDragScrollView>();
		}
			
		PackImage firstEndItem = UICreate.create<PackImage>(gameObject, 0f, -75 * count, 0f);
		firstEndItem.ChangeItemFramSize(55, 55);
        firstEndItem.Value = firstItem.item;
        firstEndItem.showBind = false;
        firstEndItem.showItemCount = false;
        firstEndItem.gameObject.name = firstItem.index.ToString();
			firstEndItem.cellType = PackConfig.cellClickType.DEFAULT;
			firstEndItem.gameObject.AddComponent<UIDragScrollView>();
	


	}
	private void LoadOK(GameObject go){
		EffectUtil.SetClip(go);
	}


	public void StartPlay (float time)
	{
		Hashtable hash = iTween.Hash ();
		// Moves to y = 80 × list.Count over 3 s after the given delay; with 4 items that is y 320.
		hash.Add ("y", 80 * list.Count);
        hash.Add("time", 3);
		hash.Add ("delay", time);
		hash.Add ("islocal", true);
		hash.Add ("EaseType", iTween.EaseType.easeInCirc);
		hash.Add ("oncomplete", "Executing");
		hash.Add ("oncompleteparams", "end");
		hash.Add ("oncompletetarget", this.gameObject);
		iTween.MoveTo (this.gameObject, hash);
	}

	void Executing ()
	{
		// Snaps back to y 78 before each looping spin.
		this.gameObject.transform.localPosition=new Vector2(0f,78f);
		Hashtable hash = iTween.Hash ();
		hash.Add ("y", 80 * list.Count);
        hash.Add("time", 1);
		hash.Add ("LoopType", "loop");
		hash.Add ("islocal", true);
		hash.Add ("EaseType", "linear");
		hash.Add ("oncomplete", "LoopOneEnd");
		hash.Add ("oncompleteparams", "end");
		hash.Add ("oncompletetarget", this.gameObject);
		iTween.MoveTo (this.gameObject, hash);
	}

	void LoopOneEnd ()
	{

		nextPlay ++;
		// Extra spins past the fourth spawn an effect, but only when playCount is above 4.
		// Example: with playCount 6, loops 5, 6 and 7 spawn effects, and at loop 7 AnimationEnd
		// starts. With the default of 4, the reel stops after loop 5 with no extra effects.
		if (playCount > 4 && nextPlay > 4) {
			CreateEffect ();
		}

		if (nextPlay > playCount) {
			AnimationEnd ();
			nextPlay = 0;
		}
		
	}
	void AnimationEnd ()
	{
		Hashtable hash = iTween.Hash ();
		hash.Add ("y", targetPos);
        hash.Add("time", 4);
		hash.Add ("islocal", true);
		hash.Add ("oncomplete", "End");
		hash.Add ("oncompleteparams", "end");
		hash.Add ("oncompletetarget", this.gameObject);
		iTween.MoveTo (this.gameObject, hash);
		
	}

	void End ()
	{
		CreateEffect ();

		// Only the column tagged 3 notifies the panel.
		if(tagIndex==3){
			Invoke("totleAnimationOver",1f);
		}
		
	}
	void totleAnimationOver(){
		shakingshaking_HoliDayPanel.instance.AnimationOver();
	}
	void CreateEffect ()
	{
		// The effect is placed on the parent at an offset and destroyed after 2 s.
		UIEffect effect = UICreate.createEffect (this.gameObject.transform.parent.gameObject, UrlManager.ModelPath("GUI_kuangbao", "effects/mainUI"), -10f, -20f);
		Destroy (effect.gameObject, 2f);

	}





}
