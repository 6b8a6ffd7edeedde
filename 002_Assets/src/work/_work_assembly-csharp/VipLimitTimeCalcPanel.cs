/*
 * Countdown badge for a VIP limited-time offer. The static timer is decremented once per second
 * and shown as mm:ss. A coroutine started on the first tick flashes the text during the final
 * minute and destroys the panel once seconds go negative.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;
using System;

public class VipLimitTimeCalcPanel : MonoBehaviour
{
	private UISprite bg;
	
	/// <summary>
	/// Static, so the remaining count is set from outside before the panel starts; each tick
	/// subtracts 1.
	/// </summary>
	public static long timer;

	private UILabel timeTxt;
	TimeSpan toNow;

	private string minutesStr;
	private string secondsStr;

	private bool StartColor = false;

	bool isEnter = true;

	public void Start()
	{
		UIPanel panel = gameObject.AddComponent<UIPanel>();
		panel.depth = -10;

		bg = UICreate.createUISprite(gameObject,"z-xuanz4",155,-10,null,null);
		bg.SetDimensions(260,75);

		UILabel disLabel = UICreate.createLabel(bg.gameObject,LanUtil.getValue("109433"),-95,10,100,30,25);
		disLabel.depth = bg.depth+1;
 	
		timeTxt = UICreate.createLabel(disLabel.gameObject,"",120,0,100,30,25);
		timeTxt.depth = bg.depth+1;
		timeTxt.color = Color.green;

		InvokeRepeating( "UpdateTime",1f, 1f);

		UILabel disLabelOr = UICreate.createLabel(bg.gameObject,LanUtil.getValue("109434"),-98,-15,100,30,19);
		disLabelOr.depth = bg.depth+1;

	}

	void UpdateTime()
	{
		timer-=1;
		toNow = TimeUtil.getLimitTime(timer);

		// Only the Minutes and Seconds components are padded and shown, so 5 and 7 give "05:07";
		// any hours part is not displayed.
		if (toNow.Minutes<10)
		{
				minutesStr=	"0"+toNow.Minutes; 
		}
		else
		{
			minutesStr =  toNow.Minutes.ToString();
		}
		
		if(toNow.Seconds<10)
		{
			secondsStr=	"0"+toNow.Seconds; 
		}
		else
		{
			secondsStr =  toNow.Seconds.ToString();
		}
		
		timeTxt.text = minutesStr+":"+secondsStr;


		if(isEnter)
		{
			isEnter=false;
			StartCoroutine(UpdateChet());
		}
	}

	IEnumerator UpdateChet()
	{
		while(true)
		{
			if(toNow.Seconds<0)
			{
				Destroy(gameObject);
			}
			if(toNow.Minutes == 0)
			{
				// StartColor ensures the ping-pong alpha tween is added only once.
				if(!StartColor)
				{
					flashTimeTxt();
				}
			}

			yield return new WaitForSeconds(0.5f);
		}
	}

	void flashTimeTxt()
	{
		StartColor = true;
		
		TweenAlpha alphatween = timeTxt.gameObject.AddComponent<TweenAlpha>();
		alphatween.from = 1;
		alphatween.to = 0.5f;
		alphatween.duration = 0.5f;
		alphatween.style = UITweener.Style.PingPong;
	}

}
