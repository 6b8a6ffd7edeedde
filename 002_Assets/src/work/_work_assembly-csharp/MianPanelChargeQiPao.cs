/*
 * Main-panel first-charge bubble. Start requests the charge atlas and plays a sound, and the
 * bubble is only built after the atlas callback arrives. It shows a close sprite, fixed digit
 * sprites, a career-dependent effect and a button that opens FirstChargeWindow. The bubble closes
 * itself after 20 seconds, on its close sprite, or after the button is used; closing releases a
 * charge resource and destroys the object.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

public class MianPanelChargeQiPao : MonoBehaviour
{
	UIAtlas atlasCharge;//图集
	UIAtlas numberAtlas;
	UISprite bg;

	public void Start()
	{
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("charge","").Replace("?",""), loadAtlas, null, null, null, 2);

		AudioManager.play("nb_60", false);
	}
	
	private void loadAtlas(LoadParam param)
	{
		// The atlas must be stored before loadAtlasOk runs, because the background sprites are
		// drawn from it.
		atlasCharge = param.uiatlas;
		loadAtlasOk();
	}
	private void loadAtlasOk()
	{
		numberAtlas =  MyUISettings.number;
		gameObject.transform.localPosition =  new Vector2(151,-102);
		bg = UICreate.createUISprite(gameObject,"bg_huodongqipao",0,0,null,atlasCharge);
		bg.depth = 1;

		UISprite shutDown= UICreate.createUISprite(bg.gameObject,"bg_huodongqipao_3",90,116,close,null);
		shutDown.depth = bg.depth+1;


		UISprite jbattle = UICreate.createUISprite(bg.gameObject,"jianbian_zhanli",13,-85,null,null);
		jbattle.SetDimensions(178,50);

		jbattle.depth = 2;

		// The digit sprites come from MyUISettings.number and sit side by side at hand-set x
		// offsets under this holder.
		GameObject battleParentGo =  UICreate.createGameObject(bg.gameObject,-60,-84,0);

		UISprite battleSprite1 = UICreate.createUISprite(battleParentGo.gameObject,"ls-j",30,0,null,numberAtlas);
		battleSprite1.depth = bg.depth+3;

		UISprite battleSprite2 = UICreate.createUISprite(battleParentGo.gameObject,"Num_zhandouli_1",45,0,null,numberAtlas);
		battleSprite2.depth = bg.depth+3;

		UISprite battleSprite3 = UICreate.createUISprite(battleParentGo.gameObject,"Num_zhandouli_0",57,0,null,numberAtlas);
		battleSprite3.depth = bg.depth+3;

		UISprite battleSprite4 = UICreate.createUISprite(battleParentGo.gameObject,"Num_zhandouli_0",72,0,null,numberAtlas);
		battleSprite4.depth = bg.depth+3;

		UISprite battleSprite5 = UICreate.createUISprite(battleParentGo.gameObject,"Num_zhandouli_0",87,0,null,numberAtlas);
		battleSprite5.depth = bg.depth+3;

		UISprite battleSprite6 = UICreate.createUISprite(battleParentGo.gameObject,"Num_zhandouli_0",103,0,null,numberAtlas);
		battleSprite6.depth = bg.depth+3;


		float equX = -81;
		float equY = 54;
		string picName = "shouchong_nan_wq";
		Vector3 scale = new Vector3(0.5f,0.5f,0.5f);
		// Career 2 swaps to the other picture name; the position stays the same.
		if(PlayerData.getInstance().data.career == 2)
		{
			picName = "shouchong_nv_wq";
			equX = -81;
		}

		UIEffect effect1 = UICreate.createEffect(bg.gameObject,UrlManager.ModelPath(picName,"effects/mainUI"),equX,equY,372,SetQueue,true);
		effect1.transform.localScale = scale;

		UISprite btn = UICreate.createUISprite(bg.gameObject,"btn3",8,-123,enterCharge,null);
		btn.SetDimensions(153,58);
		btn.depth = bg.depth+1;

		UILabel label = UICreate.createLabelType(btn.gameObject,LanUtil.getValue(LanUtil.getValue(310835)),125025,0,0,80,30,25);
		label.pivot = UIWidget.Pivot.Center;
		label.transform.localPosition = new Vector3(0,0,0);

		// Auto-close after 20 seconds; Unity drops the pending Invoke if the object is destroyed
		// first.
		Invoke("calcTimer",20);

	}

	private void SetQueue(GameObject go)
	{
		EffectUtil.SetRenderQueue(go.transform,3350);
	}

	public void calcTimer()
	{
		close(null);
	}
	
	private void enterCharge(GameObject go)
	{
		AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("FirstChargeWindow",0,0,null,null));
		
		close(null);
		
	}
	
	/// <summary>
	/// Serves as the close sprite's click handler and is also called with null by the timer and
	/// button paths; the argument is not read.
	/// </summary>
	private void close(GameObject go)
	{
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("charge","uiatlas"));

		Destroy(gameObject);
	}
}
