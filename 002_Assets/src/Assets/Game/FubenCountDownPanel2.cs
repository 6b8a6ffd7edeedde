/*
 * Shows a three-two-one number sprite once the loading screen is gone, then starts the instance
 * run and removes itself. While the static instance is set, FubenStarPanel's timer skips its
 * ticks.
 */
using UnityEngine;
using Proto;
using AssemblyCSharp;

public class FubenCountDownPanel2 : MonoBehaviour
{
	public static FubenCountDownPanel2 instance;

	private UISprite num;
	private int count=3;

	public FubenCountDownPanel2()
	{
		instance = this;
	}

	void Start()
	{
		// With a drama effect running, the countdown is dropped at once and nothing is sent.
		if (FuBenUtil.dramaEffect != null)
		{
			GameObject.Destroy (this.gameObject);
		} else
		{
			InvokeRepeating ("check", 2f, 0.1f);
		}
	}

	void check()
	{
		if(!LoadingScreen.isShow)
		{
			FrameTimerManager.getInstance().remove(check);
			initUI ();
		}
	}

	private void initUI()
	{
		CancelInvoke ();
		UIAtlas atlas = MyUISettings.number;
		num = UICreate.createUISprite(gameObject, "fb3", 0, 0, null, atlas);
		num.gameObject.AddComponent<UIPanel> ().depth = 1;
		BoxCollider collider = num.gameObject.AddComponent<BoxCollider> ();
		collider.size=new Vector3(GlobalVar.fullScreenWidth,GlobalVar.fullScreenHeight,1);

		InvokeRepeating ("countDown", 1, 1);
	}

	void countDown()
	{
		// Starting from 3, the first two ticks show fb2 and fb1, and the third tick reaches 0 and
		// finishes.
		count--;
		if(count>0)
		{
			num.spriteName="fb"+count;
		}else
		{
			if(!FuBenUtil.isFightingFuBen())
			{
				if(FubenStarPanel.instance==null)UICreate.create<FubenStarPanel>(MainPanel.topRight,-160,-58);
				AppFacade.getInstance().SendNotification("sStartFuben");
			}
			GameObject.Destroy(gameObject);
		}

		// This is checked on every tick, so leaving instances and areas removes the countdown
		// before sStartFuben is sent.
		if(!(FuBenUtil.isFuben()||FuBenUtil.isArea()||FuBenUtil.isFightingFuBen()))
		{
			CancelInvoke();
			GameObject.Destroy(gameObject);
		}
	}

	void OnDestroy()
	{
		instance=null;
	}
}
