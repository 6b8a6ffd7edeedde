/*
 * Shows the player's career weapon in a masked UI scene. start sets the drama flag, stops hooking
 * and walking, builds a panel with a black mask and loads the career's role bundle.
 * LoadWeaponComplete instantiates the weapon, attaches its effect, tweens it to a per-career scale
 * and plays dialogue "40". When the dialogue ends, onEnd calls onOver, clears the flag, destroys
 * the container and shows an image alert.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;



public class DramaExeZhuFuYouEffect
{
	public UIEventListener.VoidDelegate onOver;
	/// <summary>
	/// Both lists are indexed by career-1. Example: career 2 uses "weapon_20004" and "GUI_FS_SC".
	/// </summary>
	private List<string> weaponList = new List<string>(){"weapon_10004","weapon_20004","weapon_30004"};
	private List<string> weaponEffectRootList = new List<string>(){"GUI_ZS_SC","GUI_FS_SC","GUI_CK_SC"};
	
	private GameObject container;
	private UIEffect effect;
	
	
	public void start()
	{
		GlobalVar.isDramaing = true;
		
		HookControl.Instance.Stop();
		GlobalVar.player.stopWalking();
		
		container = UICreate.createGameObject(DataUtils.getMainUIGo,0,0,0);
		UIPanel panel = container.AddComponent<UIPanel>();
		panel.depth = 10;
		
		UISprite spr;
		spr = UICreate.createUISprite(container,"black_bg",0,0, onMask, null);
		spr.depth = -1;
		spr.SetDimensions(Screen.width/GlobalVar.scaleRatio + 200, Screen.height/GlobalVar.scaleRatio + 200, 1);
		
		// The bundle is named "u" plus the career number. Example: career 3 loads "u3" from
		// "roles".
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("u"+PlayerData.getInstance().data.career,"roles"),LoadWeaponComplete, null, null, null, 2);
	
	}
	
	private void onMask(GameObject g)
	{

	}
	
	private void LoadWeaponComplete(LoadParam param)
	{

		GameObject sword = GameObject.Instantiate(param.assetbundle.Load(weaponList[PlayerData.getInstance().data.career-1], typeof(GameObject))) as GameObject;
		sword.transform.parent = container.transform;
		sword.transform.localScale = 0.5f*Vector3.one;
		sword.transform.localPosition = new Vector3(0,170,-200);
		sword.transform.localEulerAngles = new Vector3(0, 0, 70);
		
		UIEffect effect1 = UICreate.createEffect(sword, UrlManager.ModelPath(weaponEffectRootList[PlayerData.getInstance().data.career-1],"effects/weaponEffect"), 0, 0, 0);
		effect1.transform.localEulerAngles = Vector3.zero;
		
		Vector3 scale = Vector3.one;
		// Careers outside 1 to 3 keep a scale of 1.
		switch(PlayerData.getInstance().data.career)
		{
			case 1:
				scale = 2.3f  * Vector3.one;
				break;
			case 2:
				scale = 1.8f  * Vector3.one;
				break;
			case 3:
				scale = 4.0f  * Vector3.one;
				break;
		}
		
		// The weapon grows from 0.5 to the chosen scale. Example: career 1 goes from 0.5 to 2.3.
		TweenScale.Begin(sword,1,scale);
		
		
		DramaPopup.play("40");
		DramaPopup.instance.onPlayEnd = onEnd;
		
		// The bundle is released after its prefab has been instantiated.
		LoadManager.getInstance().removeResource(param.url);
	}
	
	private void onEnd(GameObject g)
	{
		// There is no null check here, so onOver must be set before the dialogue ends.
		onOver(null);
		GlobalVar.isDramaing = false;

		GameObject.Destroy(container);
		ImageAlert.show("zhufuyou",60,150);
	}
}
