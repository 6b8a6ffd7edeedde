/*
 * Countdown banner held as a lazily created singleton. show stores the seconds and the callback,
 * and on the first call builds the banner under the bottom-middle anchor. It then restarts the
 * sprite countdown with destroy as its completion handler. destroy runs the callback, tears the
 * banner down, clears the static instance so the next getInstance returns a new object, and posts
 * sOnFuBenStartCountDown with false.
 */
using UnityEngine;
using AssemblyCSharp;

internal class StartFuBenAlert
{
	private GameObject parentObj;
	private UIEffect efBG;
	private UISprite sprPrompt;
	private UISpriteCountDown sprTime;
	private int second = 0;
	private bool isInit = false;
	private TimesUpCallBack Tucb;
	
	public void show(int second, TimesUpCallBack callBakc = null)
	{
		this.second = second;
		this.Tucb = callBakc;

		if (!isInit)
		{
			isInit = true;
			parentObj = new GameObject();
			parentObj.transform.parent = DataUtils.getBottomMiddleGo.transform;
			parentObj.transform.name = "StartFuBenAlert";
			parentObj.transform.localPosition = new Vector3(0.0f, 140f);
			parentObj.transform.localScale = Vector3.one;

			efBG = UICreate.createEffect(parentObj, UrlManager.ModelPath("GUI_yujingbeijing", "effects/mainUI"), 0.0f, 0.0f, 200f, null);

			sprPrompt = UICreate.createUISprite(parentObj, "djszd", 20, 0);
			sprPrompt.depth = 1;
			sprTime = UICreate.create<UISpriteCountDown>(parentObj, 0, 0, 0);
			sprTime.transform.localPosition = new Vector3(-108, 0);
			sprTime.transform.parent = parentObj.transform;
		}
		
		// A show call while the banner is up only restarts the countdown and replaces the
		// callback.
		sprTime.show(second, "zlts_", destroy);
	}

	public delegate void TimesUpCallBack();

	public void destroy()
	{
		if (Tucb != null) Tucb();
		
		isInit = false;
		instance = null;
		
		GameObject.Destroy(sprTime);
		sprTime = null;
		
		GameObject.Destroy(sprPrompt);
		sprPrompt = null;
		
		GameObject.Destroy(efBG);
		efBG = null;
		
		GameObject.Destroy(parentObj);
		parentObj = null;
		AppFacade.getInstance().SendNotification("sOnFuBenStartCountDown", false);
	}
	
	
	private	static StartFuBenAlert instance;
	public static StartFuBenAlert getInstance()
	{
		if (instance == null)
		{
			instance = new StartFuBenAlert();
		}
		return instance;
	}
	
}
