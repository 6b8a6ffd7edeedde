/*
 * Shows one time-limited activity icon with a countdown in the main panel's top-right area.
 * getInstance creates the object on first use. SetUI_data accepts only the first data until
 * doEndTime clears it. Clicking enters a challenge or opens a window, and the countdown's end or
 * certain clicks destroy the object so the next getInstance makes a new one.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/**限时活动图标显示*/
public class LimitActiviteHintUI : MonoBehaviour{

    private static LimitActiviteHintUI instance;
    private DailyLimiteData _data;
    private TimeCountDown m_timeDown;

	public static LimitActiviteHintUI getInstance() {
        if (instance == null)
        {

            // This lookup requires the main panel to contain the TopRightPanel/gameObject path.
            GameObject hintImageGo = DataUtils.getMainPanelGo.transform.Find("TopRightPanel/gameObject").gameObject;
			GameObject go = UICreate.createGameObject(hintImageGo,0,0,0);

			instance = go.AddComponent<LimitActiviteHintUI>();
			instance .gameObject.name = "LimitActiviteHintUI";
			go.transform.localPosition = new Vector2 (-410, -320);
		}
		return instance;
	}

	private void Start(){
	}

    public void SetUI_data(DailyLimiteData data)
    {
        // Later calls are ignored while an activity is showing.
        if (_data != null)
        {
            return;
        }
        _data = data;
       UIAtlasImage LimiteImage= UICreate.createUIAtlasImage(gameObject,UrlManager.ModuleAtlasPath("dailyTask", data.hintImage), 385, -50, 65, 61);
       LimiteImage.onClick = EnterUI;
       LimiteImage.name = data.m_taskId;
       LimiteImage.setDepth(-4);
        TimeCountDown.m_titleType = 116;
        // Tick differences divided by ten million give seconds, and 5 is taken off, so 600 seconds
        // left shows 595 and the countdown ends early.
        int countTime = (int)((data.overTime.Ticks - TimeUtil.getNowTickDt()) / 10000000);
        countTime -= 5;
        m_timeDown = UICreate.CreateTimeCountDowm(LimiteImage.gameObject, "time", countTime, -27, -43,1,15, doEndTime);
           m_timeDown.setDeth(5);
         m_timeDown.setLocation(-27,-43);
         m_timeDown.setColor(Color.green);
    }

    public void doEndTime()
    {
        if (instance != null)
        {
            Destroy(instance.gameObject);
            // Clearing the static instance lets getInstance rebuild the icon next time.
            _data = null;
            instance = null;
        }
    }

    /// <summary>
    /// 打开活动界面
    /// </summary>
    /// <param name="go"></param>
    private void EnterUI(GameObject go)
    {
            // Two image names send a challenge-entry notification with fixed ids and remove the
            // icon; any other name opens the window named in the data.
            if (_data.hintImage == "limit12")
            {
                //胆小鬼的试炼
                AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int>(){3030000 ,3030001});
                doEndTime();
            }
            else if (_data.hintImage == "limit13")
            {
                //悬赏怪物
                AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int>() { 3031000, 3031001 });
                doEndTime();
            }
            else
            {
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(_data.windowName, 0, 0, null, _data.openData));
            }
    }

	public void hide(bool b) {
		gameObject.SetActive (!b);
	}



}
