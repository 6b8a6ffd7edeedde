/*
 * Drives up to three Animators (player, mount and wing) through an integer "action" parameter.
 * SetAction maps a requested action to a player state and keeps the mount and wing parameters in
 * step for idle and move. It skips writing the player state when the state would not change,
 * unless forced. SetMount and SetWing attach an animator and at once replay the current action so
 * the new part matches the player.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class AnimatorControl
	{
		Animator playerAnimator;
		Animator mountAnimator;
		Animator wingAnimator;

		int curAction=0;
		int curActionState = 0;
		public int mountWalkAction=0;

		int mountAction=-1;
		int wingAction=-1;
		//物体必须挂附animator
		public AnimatorControl (GameObject obj)
		{
			playerAnimator = GetAnimator (obj);
		}

		public void SetPlayer(GameObject player)
		{
			playerAnimator = GetAnimator (player);
		}
		//设置载坐骑动画控制，自动根据当前动作设置载坐骑动作
		public void SetMount(GameObject mount)
		{
			mountAnimator = GetAnimator (mount);

			SetAction (curAction, 1, false, 1);
		}
		//翅膀动作控制
		public void SetWing(GameObject wing)
		{
			wingAnimator = GetAnimator (wing);

			SetAction (curAction, 1, false, 1);
		}

		Animator GetAnimator(GameObject obj){
			if (obj == null)
				return null;
			Animator a = obj.GetComponent<Animator> ();
			if(a==null){
				return null;
			}
			// Root motion is turned off so animations do not move the object's transform
			// themselves.
			a.applyRootMotion=false;
			return a;
		}

		public void SetAction(int action,int step=1,bool isForce=false,float speed=1)
		{
			int newState = action;
			switch (action) {
			case 0:
			case 1:
				// Idle and move also set GameWorld.isAutoSelectThing.
				GameWorld.isAutoSelectThing=true;
				//有坐骑还要控制坐骑
				if(mountAnimator!=null)
				{
					// mountAction and wingAction cache the last value sent, so unchanged values
					// are not written again.
					if(mountAction!=action){
						mountAction=action;
						 mountAnimator.SetInteger ("action", action);
					}
					// This case only sees actions 0 and 1, so with a mount the step is always 2.
					step=(action>=2)?1:2;
				}
				if(wingAnimator!=null){
					if(mountAnimator==null){
						if(wingAction!=action){
							wingAction=action;
							wingAnimator.SetInteger ("action", action);
						}
					}else{
						// While mounted, the wing stays at action 0 whatever the player's action.
						if(wingAction!=0){
							wingAction=0;
							wingAnimator.SetInteger ("action", 0);
						}
					}
				}
				break;
			default:
				if(mountAnimator!=null)
				{
					// While mounted, action 2 and actions above 10000 are ignored: nothing
					// changes, not even the speed or curAction.
					if(action==2 || action > 10000){
						return;
					}
				}
				break;
			}

			//修改其他动作速度
			if (playerAnimator != null)
				playerAnimator.speed = speed;

			if(step>1)
			{
				// Mounted states are encoded as step*1000+action. For example, action 1 with a
				// mount becomes 2001, and action 0 becomes 2000.
				newState = step*1000+action;
			}

			//行走时播放行走霸体动作
			if (action == 1 && mountAnimator != null && mountWalkAction>0) {
				// A positive mountWalkAction replaces the mounted walk state 2001.
				newState = mountWalkAction;
			}
			// curAction is updated even when the state write is skipped.
			curAction = action;
			if(curActionState!=newState || isForce)
			{
				SetActionState (newState);
			}
		}

        void SetActionState(int actionState)
		{
			if (playerAnimator == null) {
				DebugManager.Log ("animator is null");
				return;
			}

			playerAnimator.SetInteger ("action", actionState);
			curActionState = actionState;
		}

		public bool IsTag (string tag)
		{
			if (playerAnimator == null) {
				Debug.Log ("AnimatorControl.IsTag:playerAnimator is null");
				return false;
			}
			return playerAnimator.GetCurrentAnimatorStateInfo (0).IsTag (tag);
		}

		public int CurAction {
			get {
				return curAction;
			}
		}

		public int CurActionState {
			get {
				return curActionState;
			}
		}

		//是否是坐骑动作
		public bool IsRideOnMount()
		{
			// True while a mount animator is attached or the current player state is tagged "2".
			return mountAnimator != null|| IsTag("2");
		}

		public bool IsPlaying (string name)
		{
			if (playerAnimator.GetCurrentAnimatorStateInfo(0).IsName(name))
					return true;
			return false;
		}

		public Animator GetMountAnimator(){
			return mountAnimator;
		}
		public Animator GetWingAnimator(){
			return wingAnimator;
		}
		public Animator GetPlayerAnimator(){
			return playerAnimator;
		}
        public AnimatorStateInfo getPlayerAnimState()
        {
            return playerAnimator.GetCurrentAnimatorStateInfo(0);
        }

        /// <summary>
        /// 在某时间点停下动作
        /// </summary>
        /// <param name="hashName"></param>
        /// <param name="ntime"></param>
        public void stopAt(int hashName,float ntime)
        {
            // Sets action 1, jumps to the given state at normalized time ntime on layer 0, and
            // freezes it with speed 0; a later SetAction restores the speed. Needs a player
            // animator.
            playerAnimator.SetInteger("action", 1);
            playerAnimator.Play(hashName,0, ntime);
            playerAnimator.speed = 0;
        }

		public void Clear()
		{
			// Drops all animators and resets the state fields to 0, so the instance can be reused
			// through SetPlayer.
			playerAnimator = null;
			mountAnimator = null;
			wingAnimator = null;

			mountWalkAction=0;
			curAction = 0;
			curActionState = 0;
		}
	}
}
