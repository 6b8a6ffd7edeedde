/*
 * Places two module windows side by side and centred, opening them through menuOpen notifications
 * and positioning them once they exist. The instance is added on demand to the window UI object.
 * Layout runs after a 0.1 s Invoke, and onMove steps both windows over MOVE_SPEED calls until it
 * removes itself or resetTween cancels it.
 */
using UnityEngine;
using AssemblyCSharp;
/**
 * 两个窗口同时存在,根据数据交换位置
 */ 
public class ShowWin : MonoBehaviour {
	private const int MOVE_SPEED = 10;
	private static ShowWin instance;

	/// <summary>
	/// Returns null while the window UI object is unavailable.
	/// </summary>
	public static ShowWin getInstance(){
		if(instance==null){
			GameObject go = DataUtils.getWindowUIGo;
			if(go!=null){
				instance = go.AddComponent<ShowWin>();
			}
		}
		return instance;
	}
	
	private int moveIndex = 0;
	private float leftWinMoveGap = 0f;
	private float rightWinMoveGap = 0f;
	private bool isMoving = false;

	private string _currLeftWin;
	private string _currRightWin;
	private object _rightData = null;
	private object _leftData = null;

	public iTween leftTween = null;
	public iTween rightTween = null;
	private Window firstWin=null;
	private Window secondWin=null;
	private float firstWinY;
	private float firstWinEndX;
	private float secondWinEndX;
	private BoxCollider bc;

	public void showCoexistWins(string leftWin,string rightWin,object leftData=null,object rightData=null){
		_currLeftWin = leftWin;
		_currRightWin = rightWin;
		_leftData = leftData;
		_rightData = rightData;
		AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam(_currRightWin,0,1));
		AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam (_currLeftWin, 0, 1)); //先添加右侧
		// Delayed so the windows the notifications open can be fetched from ModuleConfig; Invoke
		// finds the method by name, so renaming resetLocation breaks this.
		Invoke ("resetLocation", 0.1f);
	}


	private void showLeftWin(){
		AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam (_currLeftWin, 0, 1));
		Invoke ("resetLocation", 0.1f);
	}

	private void resetLocation(){
		firstWin = ModuleConfig.getInstance().getModule(_currLeftWin) as Window;
		secondWin = ModuleConfig.getInstance().getModule(_currRightWin) as Window;
		if(firstWin!=null && secondWin!=null){
			float totalWidth = firstWin.w+secondWin.w; 
			float firstWinHeight = firstWin.h; 
			// E.g. widths 400 and 300 give totalWidth 700, a left x of -319 and a right x of 81,
			// so the right window starts where the left one ends.
			firstWinEndX = -(totalWidth)/2 + 31;
			// Equals half the window height; with height 500 and screen 720 it is 360-110 = 250.
			firstWinY = Screen.height/2-(Screen.height-firstWinHeight)/2; 
			secondWinEndX = firstWinEndX +  firstWin.w; 
			isMoving = true;
			moveIndex = 0;
			leftWinMoveGap = (firstWinEndX-firstWin.transform.localPosition.x)/MOVE_SPEED;
			rightWinMoveGap = (secondWinEndX-secondWin.transform.localPosition.x)/MOVE_SPEED;
			// Windows are placed at their targets at once; onMove uses the gaps computed above.
			firstWin.setLocation(firstWinEndX, firstWinY-10, -10);
			secondWin.setLocation(secondWinEndX, firstWinY-10, -10);
			// The shared transparent background goes one depth below the lower of the two windows.
			if(firstWin.getParentDepth()<secondWin.getParentDepth()){
				PopupUtil.updateTransparentBgDepth(firstWin.getParentDepth()-1);
			}else{
				PopupUtil.updateTransparentBgDepth(secondWin.getParentDepth()-1);
			}
			firstWin._refreshBg();
			secondWin._refreshBg();
		}
	}

	 
	private void onMove()
	{
		moveIndex++;
		if (moveIndex >= MOVE_SPEED) {
			FrameTimerManager.getInstance().remove(onMove);
			isMoving = false;
			firstWin.setLocation(firstWinEndX, firstWinY-10, -10);
			secondWin.setLocation(secondWinEndX, firstWinY-10, -10);
		}else{
			firstWin.setLocation(firstWin.transform.localPosition.x+leftWinMoveGap, firstWinY-10, -10);
			secondWin.setLocation(secondWin.transform.localPosition.x+rightWinMoveGap, firstWinY-10, -10);
		}
	}
	public void resetTween(){
		if(leftTween!=null){
			leftTween.Dispose();
			leftTween = null;
		}
		if(rightTween!=null){
			rightTween.Dispose();
			rightTween = null;
		}
		if(isMoving){
			isMoving = false;
			FrameTimerManager.getInstance().remove(onMove);
		}
	}
}
