/*
 * Round-result popup for SkyStair. It picks a win or lose background from isCurRoundWin and shows
 * a title for the current round. It lists one row per round, with a result shown only for rounds
 * already played. A quit countdown, driven by a frame timer, destroys the popup when the count
 * reaches zero.
 */
using UnityEngine;

public class SkyStairHintPanel : HintWindow {

	private UILabel labQuit;
	private UILabel labTitle;
	private UISprite spMelverixFu;
	private int overCountDown = 5;
	
	protected override void OnStart()
	{
		PopupUtil.SetTransparentBgAlpha (0.7254902f);
		PopupUtil.setBgShow (true);

		initUI();
	}

	private void initUI()
	{
		string path = "bg/bgjs_win.png";
		if(!SkyStairMgr.getInstance().isCurRoundWin)
		{
			path ="bg/bgjs_lose.png";
		}
		SimpleBg simpleBg = UICreate.createSimpleBg(content.gameObject,UrlManager.GetImagesPath(path),0,0,1000,380);
		simpleBg.depth = 0;

		// The popup stays up on a key press; only the countdown closes it.
		hideBg = true;
		isAnyKey = false;

		Image bg = UICreate.createImage(content,UrlManager.GetImagesPath("fuben/kftt_tu2.png"), 0 ,0);
		bg.setSize(434,364);
		bg.setDepth(0);
		bg.setEnable(false);
		bg.onLoadComplete = onBgLoadFinish;

		labTitle = UICreate.createLabelType(content, string.Format(LanUtil.getValue(288021), LanUtil.getValue(103008+SkyStairMgr.getInstance().curRound)), 101, -128, 133, 1, 1, 30);
		labTitle.overflowMethod = UILabel.Overflow.ResizeFreely;
		labTitle.pivot = UIWidget.Pivot.Center;
		labTitle.transform.localPosition = new Vector3(0,65);

		// Rows step 54 downward from y=15, so round 0 is at 15 and round 2 at 15-108 = -93. Round
		// i shows a result only when i is below curRound, and a roundList value of 0 picks the
		// coloured text.
		for(int i =0;i<SkyStairMgr.getInstance().roundList.Count;i++)
		{
			UICreate.createLabelType(bg.gameObject,"[b4c8d2]"+ string.Format(LanUtil.getValue(288022), LanUtil.getValue(103009+i)), 101, -70, 15-54*i, 1, 1, 25);


			if(i <SkyStairMgr.getInstance().curRound)
			{
				UICreate.createLabelType(content, SkyStairMgr.getInstance().roundList[i] == 0?"[00be00]"+ string.Format("{0}",LanUtil.getValue(104182)): LanUtil.getValue(104183), 101, 40, 15-54*i, 1, 1, 25);
			}
		}

		labQuit = UICreate.createLabelType(bg.gameObject, string.Format(LanUtil.getValue(288020),overCountDown), 101, 0, 0, 1, 1, 20);
		labQuit.fontSize = 22;
		labQuit.transform.localPosition = new Vector3(0, -150, -250);
		FrameTimerManager.getTimer().add(1,0,TimeCallBack);
	}

	/// <summary>
	/// Setting the count to zero and removing the timer callback stops any further ticks.
	/// </summary>
	public override void destroy ()
	{
		base.destroy ();
		overCountDown = 0;
		FrameTimerManager.getTimer().remove(TimeCallBack);

	}

	/// <summary>
	/// Shows the count before lowering it, so from 5 the label reads 5, 4, 3, 2, 1, 0, and the tick
	/// that shows 0 destroys the popup.
	/// </summary>
	private void TimeCallBack()
	{


		labQuit.text = string.Format(LanUtil.getValue(288020), overCountDown);
		if(overCountDown <= 0)
		{
			destroy();
		}
		overCountDown--;
	}

	private void onBgLoadFinish( GameObject go )
	{
		Image backGround = go.GetComponent<Image>();
		backGround.MainUITexture.uvRect = new Rect(0.01f,0.01f,0.98f,0.98f);
	}


}
