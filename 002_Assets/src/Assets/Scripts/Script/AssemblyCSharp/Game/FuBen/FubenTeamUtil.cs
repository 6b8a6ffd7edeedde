/*
 * Singleton countdown: each Count call from the "default" timer lowers time from 15 and passes it
 * to FuBenTeamWindow.CountDownBtn when that window exists, stopping after 25 calls at -10.
 */
using UnityEngine;
using AssemblyCSharp;


public class FubenTeamUtil
{
	private static FubenTeamUtil instance;
	int time = 15;
	int i = 1;

	public static FubenTeamUtil Instance{
		get { 
			if(instance == null)  instance = new FubenTeamUtil ();
			return instance; 
		}
	}
	public void CountDown(){
		time = 15;
		// Removing first keeps repeated CountDown calls from stacking a second Count callback.
		FrameTimerManager.getTimer("default").remove(Count);
		FrameTimerManager.getTimer("default").add(1,0,Count,null);

		}
	public void Remove(){
		time =15;
		FrameTimerManager.getTimer("default").remove(Count);
		}
	void Count(){
		Debug.Log(time);
		
		time--;




		if(FuBenTeamWindow.instance !=null){
			FuBenTeamWindow.instance.CountDownBtn(time);
			}


		if(time<=-10){
			Remove();
			}
		
	}
}
