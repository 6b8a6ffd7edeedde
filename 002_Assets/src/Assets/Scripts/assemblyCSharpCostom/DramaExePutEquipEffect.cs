/*
 * Plays an effect on the player's avatar and destroys it with a one-shot timer. Every 10 timer
 * units, show floats one attribute label and value up from the player's name label until the list
 * runs out. Each entry is a sprite name and a number separated by a comma.
 */
using System;
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;

public class DramaExePutEquipEffect
{
	UIEffect effect;
	public void start() {
		effect=UICreate.createEffect(GlobalVar.player.avatar,UrlManager.ModelPath("getProperty","effects"),0,0,0);
		effect.transform.localEulerAngles=Vector3.zero;
		FrameTimerManager.getInstance().add(60,1, dispose);
		FrameTimerManager.getInstance().add (10,0, show);
	}

	List<string> list=new List<string>{"attack,1987","defence,589","mingzhong,587","shanbi2,354","baoji2,587",
		"renxing,478","life,2584"};

	private void show() {
		if(list.Count==0) {
			FrameTimerManager.getInstance().remove (show);
		}else {
			// For "attack,1987", "attack" becomes the sprite and 1987 is drawn by NumberImage with
			// prefix "n".
			string[] temp=list[0].Split(new char[]{','});
			list.RemoveAt(0);
			GameObject go=UICreate.createGameObject(GlobalVar.player.self.transform.Find("root/root_zhixing/name/Label").gameObject,0,-30,0);

			UICreate.createUISprite(go,temp[0],-80,0,null);
			UICreate.createUISprite(go,"n+",-30,0,null,MyUISettings.number);
			NumberImage ni=UICreate.create<NumberImage>(go,0,0,0);
			ni.prefix="n";
			ni.setNum(int.Parse(temp[1]),"");
			// Digit spacing is the width of the "n0" sprite plus 5.
			ni.numWidth=MyUISettings.number.GetSprite(ni.prefix+"0").width+5;
			go.AddComponent<VipItemFly>();


			iTween.MoveTo(go, iTween.Hash("position", new Vector3(0,121,0), "time",1, "islocal", true,"oncomplete","SwithOutEnd"
			                              ,"easeType", iTween.EaseType .easeOutCirc));
		}
	}

	private void dispose() {
		GameObject.Destroy(effect.gameObject);
	}
}
