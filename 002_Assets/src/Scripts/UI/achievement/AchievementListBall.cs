/*
 * Builds one achievement-type entry in a list. Start creates its sprites and labels. After a 0.1 s
 * delay, setData reads the assigned data Hashtable and matches its type against the achievement
 * config. It then shows the name, progress text, finished mark and a tiered fill sprite. Clicking
 * broadcasts the type, setBgLight toggles the highlight and clean releases the sprites.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class AchievementListBall : MonoBehaviour {
	
	//==== private value ===//
	private bool selected = false;
	private UILabel name;//成就类型名
	private UILabel targetText;//成就目标和当前达成的目标
	private UIAtlasSimpleBg finishImage;//成就完成标记
	private UIAtlasSimpleBg bgImage;
	private UIAtlasSimpleBg bgLightImage;
	private UIAtlasSimpleBg frameBase;
	private Hashtable currData;//当前成就列表数据
	private Dictionary<string,System.Object> objData;//当前本地的成就总目标数据
	private Dictionary<string,System.Object> typedata;//当前成就细分总目标数据
	private UIAtlasUIFilledSprite processImage;
	
	//==== public value ===//
	public System.Object data;
	
	void Start () {
		objData = AchievementConfig.getConfig();
		finishImage = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("achievement","listCompleteTip"),0,3,92,44,-0.1f);
		// Depths layer the pieces: fill at 1, backgrounds at 2, counter text at 4, finished mark
		// at 5 and name on top at 7.
		finishImage.setDepth(5);
		
		processImage = UICreate.createUIAtlasUIFilledSprite(gameObject,"",0,6,73,73,0);
		processImage.setDepth(1);
		
		frameBase = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("achievement","listBg"),0,9,74,66,0);
		
		name = UICreate.createLabel(gameObject, "", 0, -36, 100, 30,20);
		name.depth = 7;
		name.applyGradient = true;
		name.name = "name";
		name.gradientBottom = new Color(1,216/255.0f,73/255.0f);
		name.effectStyle = UILabel.Effect.Outline;
		name.effectDistance = new Vector2(1,1);
		name.pivot = UIWidget.Pivot.Center;
		name.fontSize = 20;
		name.transform.localPosition = new Vector3(0,-36);
		
		targetText = UICreate.createLabel(gameObject, "", 0, 0, 100, 30,20);
		targetText.name = "targetText";
		targetText.pivot = UIWidget.Pivot.Center;
		targetText.depth = 4;
		targetText.transform.localPosition = Vector3.zero;
		
		
		bgImage = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("achievement","listBg_normal"),0,0,100,96,0.1f);
		bgImage.setDepth(2);
		bgLightImage = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("achievement","listBg_click"),-1,-1,100,106,0.1f);
		bgLightImage.setDepth(2);
		bgLightImage.gameObject.SetActive(false);
		// Applies a selection made through setBgLight before Start ran, since setBgLight only
		// toggles the highlight once both images exist.
		bgLightImage.gameObject.SetActive(selected);
		
		gameObject.AddComponent<UIEventListener>().onClick = onAllClick;
		
		// The data field is read only when setData runs 0.1 seconds later, so it must be assigned
		// by then.
		Invoke("setData",0.1f);
	}

	private void setData()
	{
		currData = data as Hashtable;
		// The type's config entry holds the display name and a detail list whose length is the
		// goal count; with no entry the labels stay empty.
		typedata = JsonUtil.getMiniObject(objData,currData["type"].ToString()) as Dictionary<string, object>;
		
		if(typedata==null)
			return;

		name.text = typedata["name"].ToString();

		// Reaching or passing the goal count hides the counter and shows the finished mark;
		// otherwise the counter reads, for example, 3/8.
		if(Convert.ToInt16(currData["finishNum"])>=(typedata["detail"] as List<System.Object>).Count)
		{
			targetText.text = "";
			setFinish(true);
		}
		else
		{
			targetText.text = Convert.ToInt16(currData["finishNum"])+"/"+(typedata["detail"] as List<System.Object>).Count;
			setFinish(false);
		}
		// Completion ratio: 3 finished of 8 details gives 0.375, which selects level2 below and
		// fills 0.375 of the sprite.
		float s = float.Parse(currData["finishNum"].ToString())/float.Parse((typedata["detail"] as List<System.Object>).Count.ToString());
	
		if(s <= 0.25f)
			processImage.Url = UrlManager.ModuleAtlasPath("achievement","level1");
		else if(s <= 0.5f)
			processImage.Url = UrlManager.ModuleAtlasPath("achievement","level2");
		else if(s <= 0.75f)
			processImage.Url = UrlManager.ModuleAtlasPath("achievement","level3");
		else
			processImage.Url = UrlManager.ModuleAtlasPath("achievement","level4");
		
		processImage.setFillAmount(s);
	}
	
	private void onAllClick(GameObject gameObject)
	{
		AudioUtil.playClickBtnSound();
		// Broadcasts the numeric type so listeners can show that achievement type.
		AppFacade.getInstance().SendNotification("clickAchievement_Type_List",Convert.ToInt32(currData["type"]));
	}
	
	public void setBgLight(bool light)
	{
		// Stored so Start can apply it if the images are not created yet.
		selected = light;
		if(bgImage !=null && bgLightImage != null)
		{
			bgLightImage.gameObject.SetActive(light);
		}
	}
	
	private void setFinish(bool finish)
	{
		finishImage.gameObject.SetActive(finish);
	}

	public void clean()
	{
		// Each sprite is cleaned once and then nulled, so a second call skips it.
		if(finishImage!=null)
		{
			finishImage.Clean();
			finishImage = null;
		}
		
		if(bgImage!=null)
		{
			bgImage.Clean();
			bgImage = null;
		}
		
		if(bgLightImage!=null)
		{
			bgLightImage.Clean();
			bgLightImage = null;
		}

		if(frameBase!=null)
		{
			frameBase.Clean();
			frameBase = null;
		}
		
		if(processImage!=null)
		{
			processImage.Clean ();
			processImage = null;
		}
	}
}
