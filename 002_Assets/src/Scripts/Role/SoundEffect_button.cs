/*
 * Builds a 60x60 clickable sprite button that cycles through three sprite names. Each click moves
 * spriteIndex through 0, 1, 2 and back to 0, and stores spriteIndex + 1 as SettingVO.gameExpress.
 * It then calls SettingUtil.rSetting and sends the "sEditSetting" notification through AppFacade.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;

public class SoundEffect_button : MonoBehaviour {

    UISprite spriteBG;
	UIAtlas atlas;

	public List<string> spriteList = null;
	/// <summary>
	/// Must be 0, 1 or 2 before Start, since it indexes the three-entry spriteList.
	/// </summary>
	public int spriteIndex = 0;

	#region init
	// Use this for initialization
	void Start () {
		this.spriteList = new List<string>();
        CreateChildren();
	}

	void CreateChildren()
	{
		atlas = MyUISettings.atlas;
		spriteList.Add("1_liuchang");
		spriteList.Add("2_pingheng");
		spriteList.Add("3_jingmei");
        spriteBG = UICreate.createUISprite(gameObject, spriteList[spriteIndex], 0, 0, null, null);
		spriteBG.pivot = UIWidget.Pivot.Center;
		spriteBG.SetDimensions(60, 60);
       
        spriteBG.name = "spriteBG";
		spriteBG.transform.localPosition = Vector3.one;
        spriteBG.atlas = atlas;
		this.SetSpriteName (spriteIndex);
		spriteBG.depth = 1;



		// The collider matches the 60x60 sprite so the whole face can be clicked.
		BoxCollider collider = gameObject.AddComponent<BoxCollider>();
		collider.center = Vector3.zero;
		collider.size = new Vector3(60,60);
		collider.transform.localPosition = Vector3.one;


		gameObject.AddComponent<UIEventListener>().onClick = OnAllClick;
		
		UIButtonScale buttonScale = gameObject.AddComponent<UIButtonScale>();
		// The button grows to 1.1 on hover and returns to normal size when pressed.
		buttonScale.hover = new Vector3(1.1f,1.1f,1.1f);
		buttonScale.pressed = Vector3.one;
		TweenScale tweenScale = gameObject.AddComponent<TweenScale>();
		tweenScale.from = new Vector3(1.1f, 1.1f, 1.1f);
		tweenScale.to = Vector3.one;
	}


	void OnAllClick(GameObject go)
	{
		  spriteIndex++;
		  // Wraps after the third entry, e.g. 2 becomes 0 and stores gameExpress 1.
		  if (spriteIndex > 2)spriteIndex = 0;
		  SettingVO.gameExpress = spriteIndex + 1;

		  SettingUtil.rSetting ();
		  AppFacade.getInstance ().SendNotification ("sEditSetting");
	}
	#endregion
	
	public void SetSpriteName(int index)
	{
		spriteBG.spriteName = this.spriteList[index];
	}



	public void setLocation(float x, float y, float z = 0)
	{
		this.gameObject.transform.localPosition = new Vector3(x, y, z);
	}

}
