/*
 * Shows the task arrow as a guide step, then reports completion through onOver after a one-shot
 * frame timer. end removes the arrow only if start ran. The constructor stores itself as the
 * shared instance, so getInstance returns the object built most recently.
 */
using UnityEngine;
public class DramaCheckRoute {
    public UIEventListener.VoidDelegate onOver;
	private static DramaCheckRoute instance;
	public DramaExeVO data;
    
    //引导是否在进行中 （点击了后才会开始进行删除）
    private bool isStart;

	public DramaCheckRoute() {
		instance = this;
	}

	public void start() {
        isStart = true;
        ArrowControl.getInstance().task();
        FrameTimerManager.getInstance().add(1, 1, onEnd);    //回调会延迟，导致玩家点击已完成 任务还会停顿两秒，这里设置下
	}
            
    //任务完成，结束节点引导
    private void onEnd() {      
        onOver(null);
    }

    public void end() {
        if (isStart)
        {
            ArrowControl.getInstance().destroy("task");    
            isStart = false;
        }
    }

	public static DramaCheckRoute getInstance() {
		if (instance == null)
			instance = new DramaCheckRoute();
		return instance;
	}
}
