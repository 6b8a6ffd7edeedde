/*
 * Slide-in bottom menu of function icons. Start builds a centre container and runs InitUI once,
 * which adds a screen-sized backdrop collider, an optional settings icon and the icons of opened
 * functions, then tweens the menu to its original position. showEverything either refreshes the
 * icons and slides back to that position, or slides 190 units down. The backdrop collider is
 * enabled only while the menu is shown. Clicking the backdrop sends "hideOrShowBottom". Clicking
 * an icon runs the function named by that icon's GameObject. Icons are cached in sprFuncList and
 * hidden rather than destroyed when their function closes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using Object=UnityEngine.Object;
public class ButtomMenu:MonoBehaviour
{
	public bool isShowMenu=false;
	GameObject goCenter;
	GameObject goRight;

	List<UISprite> sprFuncList = new List<UISprite>();
	Vector3 oriPos;
	BoxCollider boxC;

	/// <summary>
	/// Set at the end of Start. InitUI returns immediately once it is true, and showEverything only
	/// records the flag until then.
	/// </summary>
	bool isCreated = false;

	public static ButtomMenu Instance;

	public void Start(){
		gameObject.name="ButtomMenu";
		oriPos = transform.localPosition;

		// make center
		goCenter=UICreate.createGameObject(gameObject, 130 - GlobalVar.fullScreenWidth / 2, 0, 0);

		// Starting 190 units low lets InitUI's tween slide the menu up into place.
		if(isShowMenu)
			transform.localPosition=new Vector3(oriPos.x, oriPos.y-190);
		InitUI();
		Instance=this;
		isCreated = true;
	}

	public void InitUI(){
		if(isCreated)
			return;
		if (boxC == null)
		{
			boxC = gameObject.AddComponent<BoxCollider>();
			// The box covers a full screen but is raised by half the height minus 40, so it
			// extends mostly above the menu.
			boxC.center = new Vector3(0, GlobalVar.fullScreenHeight/2 - 40, 0);
			boxC.size = new Vector3(GlobalVar.fullScreenWidth, GlobalVar.fullScreenHeight, 0);
            gameObject.AddComponent<UIWidget>().depth = -1;
			UIEventListener.Get(gameObject).onClick = onClick;
		}

		// The settings icon is created only when rvtype is 0. Its name "Setting" becomes the
		// function key on click.
		if(ServerConfig.rvtype==0){
			UISprite  image = UICreate.createUISprite(gameObject, "main_setting"
				, GlobalVar.fullScreenWidth / 2 - 50, -10, OnClickIcon, null);
			image.name = "Setting";
		}

        Updatetablist();
		iTween.MoveTo(gameObject,iTween.Hash("position",oriPos,"time",MainWinUtil.flashShowTime,
                                                         "islocal",true,"oncomplete", "SwithOutEnd"));
	}

	private void Updatetablist()
	{
		List<object> funcTab = FunctionManager.GetInstance().Gettabfunlist();
		int j = 0;
		for (int i = 0; i < funcTab.Count; i++)
		{
			string index = funcTab[i].ToString();
			FunctionOpenVO vo = FunctionManager.GetInstance().GetFunctionOpenVO(index);
			// A missing VO ends the whole loop, so later tabs are neither shown nor hidden.
			if(vo==null)
			{
				return;
			}
			string iconName = "icon_" + vo.resName;
			// The cache is searched by sprite name, so each function's icon is created only once.
			UISprite fSprite = sprFuncList.Find(s => s.spriteName == iconName);
			// Show
			if (FunctionManager.GetInstance().IsOpenedFunction(index))
			{
				if (fSprite == null)
				{
					fSprite = UICreate.createUISprite(goCenter, iconName, 0, -300, new UIEventListener.VoidDelegate(OnClickIcon), null);
					fSprite.name = index.ToString();
					fSprite.depth = 2;
					sprFuncList.Add(fSprite);
					// The red point is keyed "Exp" plus the function index.
					UICreate.createRedPoint(fSprite.gameObject, "Exp" + index).depth = 3;
				}
				fSprite.gameObject.SetActive(true);
				// Only opened functions advance j, so visible icons pack without gaps; the third
				// one sits at winScale + 160.
				fSprite.transform.localPosition = new Vector3(1 * GlobalVar.winScale + 80 * j, 0, -10);
				j++;
			}
			else
			{
				if (fSprite != null)
				{
					fSprite.gameObject.SetActive(false);
				}
			}
		}
	}

	void onClick(GameObject go){
		isShowMenu=false;
		AppFacade.getInstance().SendNotification("hideOrShowBottom",true);
	}

	public void showEverything(bool isShow){
		isShowMenu=isShow;
		if(!isCreated)return;
		// Backdrop clicks only register while the menu is shown.
		if(boxC != null)
	        boxC.enabled = isShow;
		if(isShow)
		{
            Updatetablist();
            iTween.MoveTo(gameObject, iTween.Hash("position", oriPos, "time", MainWinUtil.flashShowTime,
                                     "islocal", true, "oncomplete", "SwithOutEnd"));
		}
		else
			iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(oriPos.x, oriPos.y-190,0), "time",MainWinUtil.flashHideTime,
                                                         "islocal",true, "oncomplete", "SwithOutEnd"));
	}

	private void OnClickIcon(GameObject go){
		AudioUtil.playClickBtnSound();
		// Icon names are the function keys set when the icons were created.
		string funcKey = go.name;
		FunctionManager.GetInstance().DoFunction(funcKey);
	}
}
