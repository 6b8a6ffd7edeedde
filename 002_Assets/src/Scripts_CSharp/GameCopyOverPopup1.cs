/*
 * Popup shown when a skill copy ends. Start dims the background, reads the GameCopy config and
 * loads the gameCopy atlas. initUI then builds the result background, adds a jinengOverPanel for
 * the skill scenes, and creates either next and exit buttons or a single exit button. A CountDown
 * coroutine updates the button text each second and calls destroy when it ends. destroy, like both
 * buttons, sends the notification held in gotoS, so that field decides where the player goes; show
 * registers a mediator that destroy removes by the same name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using msg;

using AssemblyCSharp;

public class GameCopyOverPopup1 : Popup
{
	private int overCountDown = 15;
	//可否下一关
	private bool towBtn=false;

	private GameCopyOverMediator mediator;

	/// <summary>
	/// Notification name sent by destroy; the chosen layout and the buttons overwrite it before it
	/// is used.
	/// </summary>
	private string  gotoS="";

	private Dictionary<string, object> config;

	private UIAtlas atlas;

	private UILabel BtnLabel;

	private string content;

	private GameObject overParent;

	private jinengOverPanel jinengOverPanel;
	
	void Start()
	{
		PopupUtil.SetTransparentBgAlpha(0.7254902f);
		config = ConfigManager.getInstance().getMiniJson("GameCopy") as Dictionary<string, object>;
		LoadManager.getInstance().LoadModuleResource( UrlManager.ModuleAtlasPath("gameCopy","").Replace("?",""), initUI);
		gameObject.transform.localScale=Vector3.one;
	}

	private msg.SkillFinish  openData;
	
	private void initUI(LoadParam param)
	{
		atlas = param.uiatlas;

		var mapConfig = MapUtil.getSceneConfig(MapConfig.currSceneId);
		
		SimpleBg bg	= UICreate.createSimpleBg(gameObject,UrlManager.GetImagesPath("bg/bgjs_win.png"), 0,70,1000,380);
		bg.depth=0;
		
		//奖励
		int tempScene=MapConfig.currSceneId;	
		if(overParent==null)
		{
			overParent=new GameObject();
			overParent.transform.parent=bg.transform;
			
			overParent.transform.localPosition=Vector3.zero;
			overParent.transform.localPosition=Vector3.one;
		}

		//胜利界面可继续选择
		 switch(tempScene)
        {
			case 3010001:
			case 3010002:
			case 3010003:
			case 3010004:
			case 3010005:
			case 3010006:
			case 3010007:
			case 3010008:

				{
					if(jinengOverPanel==null)
					{
						jinengOverPanel=overParent.AddComponent<jinengOverPanel>();
						
						jinengOverPanel.Init(bg.gameObject,mapConfig,atlas,openData.passTime,openData.itemList,openData.star,openData.help);

					}

					//当星级为5可继续下一关
					if(openData.star==5&&tempScene!=3010008)
					{
						towBtn=true;

					}

				}
                break;

        }


		if(towBtn)
		{
			gotoS="sNextSkillCopy";
			//继续下关
			Button nextBtn=UICreate.createButton(gameObject, "",0,0,165,58,28);

			nextBtn.styleName = "ButtonOrange";
			nextBtn.transform.localPosition=new Vector3(-150,-165);
			nextBtn.onClick=onEnter;
			nextBtn.setDepth(1);


			if(FuBenUtil.isSkillMap())
			{
				UICreate.createEffect(nextBtn.gameObject,UrlManager.ModelPath("GUI_xinshou_zhiyin","effects"),0,0,0, onLoadEffFinish);
			}

			content=LanUtil.getValue(104002);
			UILabel titleLab1= UICreate.createLabelType(gameObject, String.Format(content,overCountDown), 125, 0, 0);
			titleLab1.fontSize = 26;
			titleLab1.transform.localPosition=new Vector3(-150,-165);
			BtnLabel=titleLab1;

			//退出
			Button exitBtn = UICreate.createButton(gameObject, "",0,0,165,58,28);

			exitBtn.styleName = "ButtonOrange";
			exitBtn.transform.localPosition=new Vector3(150,-165);
			exitBtn.onClick=onExit;
			exitBtn.setDepth(1);

			var exitTitle= UICreate.createLabelType(gameObject, LanUtil.getValue(104003), 125, 0, 0);
			exitTitle.fontSize = 26;
			exitTitle.transform.localPosition=new Vector3(150,-165);


		}
		else
		{
			gotoS="sFubenExit";
			Button nextBtn = UICreate.createButton(gameObject, "",0,0,154,56,28);
			
			nextBtn.styleName = "Button";
			nextBtn.transform.localPosition=new Vector3(0,-165);
			nextBtn.onClick=onExit;
			nextBtn.setDepth(1);
			
			content=LanUtil.getValue(104001);
			UILabel titleLab = UICreate.createLabelType(gameObject, String.Format(content,overCountDown), 101, 0, 0);
			titleLab.fontSize = 26;
			titleLab.transform.localPosition=new Vector3(0,-165);
			BtnLabel=titleLab;

		}



		// Started by name, so this string must match the CountDown method.
		StartCoroutine("CountDown");
		
	
		
		
	}

	private	void  onLoadEffFinish(GameObject go)
	{
		EffectUtil.SetRenderQueue(go.transform,3400);
	}
	

	public override void SetOpenData(object data)
	{
		base.SetOpenData(data);
		// The as cast leaves openData null when data is not a SkillFinish.
		this.openData =data as SkillFinish;
	}


	//继续
	private void onEnter(GameObject go)
	{
		gotoS="sNextSkillCopy";
		destroy();
	}

	//退出
	private void onExit(GameObject go)
	{
		gotoS="sFubenExit";
		destroy();
	}

	public override void show()
	{
		base.show();
		
		if(mediator == null)
			mediator = new GameCopyOverMediator("GameCopyOverMediator",this);
		
		AppFacade.getInstance().RegisterMediator(mediator);
	}
	

	
	private IEnumerator  CountDown()
	{
		// Traced with 15: the label drops to 14 at once, then each one-second wait lowers it until
		// it shows 0, so destroy runs after fifteen waits.
		float timeCount = overCountDown;
		float time = 0;
		while(time <=1)
		{
			while(timeCount > 0)
			{
				time--;
				timeCount --;
				
				BtnLabel.text =String.Format(content,timeCount);
				yield return new WaitForSeconds(1);
				
			}
			
			destroy();
			yield return null;
			
			
			time += Time.deltaTime;
			
		}
		
	}
	
	
	
	
	public override void destroy()
	{
		// Coroutines are stopped before the notification is sent, so the countdown cannot call
		// destroy a second time.
		StopAllCoroutines();
		AppFacade.getInstance().RemoveMediator("GameCopyOverMediator");
		AppFacade.getInstance().SendNotification(gotoS);
		Destroy(overParent.gameObject);
	    base.destroy();
	}
	
}
