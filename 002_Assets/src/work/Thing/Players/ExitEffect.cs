/*
 * Portal effect whose model is instantiated from the bundle named by srcCid and shown only while
 * the static showEffect flag is on. playExit stops the local player and sends "sSceneChangeExit"
 * with the exit's npcId. playInto shows the "chuansongDOWN" child and schedules playOver, which
 * shows the player avatar again, resets its action and re-enables skills. dispose runs playOver if
 * the player is still hidden, then destroys the model and releases its resource.
 */
using UnityEngine;


namespace AssemblyCSharp
{
	public class ExitEffect:ThingPlayer
	{
		private bool isHidePlayer;
		private bool isPlay = false;
		public static bool showEffect = true;
		
		public ExitEffect ()
		{
			// Removes frameScript from the frame timer as soon as the object is constructed.
			FrameTimerManager.getInstance().remove(frameScript);
		}
		
		public override void loadBodyComplete (LoadParam param)
		{
			// noDestroy is set before the isLoading check, so it applies even when this load
			// result is ignored.
			param.noDestroy = true;
			if(!isLoading) return;
			
			isLoading = false;
			GameObject avatar = (Instantiate (param.assetbundle.Load (data.srcCid)) as GameObject);
			_avatar = avatar;

            _avatar.SetActive(showEffect);

			avatar.transform.localScale = new Vector3(1,1,1);
			avatar.transform.eulerAngles = new Vector3(0, 110, 180);
			avatar.transform.position = new Vector3 (data.px, -35F, data.py);
			
			EffectUtil.resetShader (avatar.transform, false , true);
		}
		
		private void hidePlayer(){
			// Marks the player as hidden so that dispose restores it through playOver.
			isHidePlayer = true;
			GlobalVar.player.avatar.SetActive(false);
		}

        protected override void onEnterView()
        {
            if (showEffect) base.onEnterView();
        }

        public void playExit()
        {
            // Nothing happens while new resources still need loading or while effects are turned
            // off.
            if (MainWinUtil.isNeedToLoadNewResources(this)) return;
			if(!showEffect)
				return;
			GlobalVar.player.stopWalking();
			changeScene();
        }
		
		public void changeScene(){
			AppFacade.getInstance().SendNotification("sSceneChangeExit", (data as ExitData).npcId);
		}
		
		public void playInto(){
			if(this._avatar != null)
				this._avatar.transform.FindChild("chuansongDOWN").gameObject.SetActive(true);
			FrameTimerManager.getInstance().add(40,1,playOver);
		}
		
		private void playOver(){
			GlobalVar.player.avatar.gameObject.SetActive(true);
			isHidePlayer = false;
            if (GlobalVar.player.usData.mountsData != null)
            {
                // With mount data set, the action is 1 when WorldMapUtil.endPoint is set and 0
                // otherwise.
                GlobalVar.player.animationControl.SetAction(WorldMapUtil.endPoint == null ? 0 : 1, 2, true, 1.0F);
            }
            RolePlayer.isExit = false;
            FightConfig.canUseSkill = true;
		}

        public override void dispose()
        {
			if (isHidePlayer)
				playOver ();
            GameObject.Destroy(_avatar);
            base.dispose();
			FrameTimerManager.getInstance().remove(playOver);
            LoadManager.getInstance().RemoveResource(UrlManager.ModelPath(data.srcCid, data.category), false);
        }
	}
}
