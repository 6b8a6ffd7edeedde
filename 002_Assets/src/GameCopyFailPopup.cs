/*
 * Shows the defeat popup for an instance. Once the module atlas loads, it shows a reason text, one
 * exit button and a per-second countdown label. The reason text uses the killer from the
 * PlayerDeadVO passed in through SetOpenData. Either the button or the end of the countdown leads
 * to destroy(). That method clears route and task state and removes the mediator that show()
 * registered. It then signals the instance exit and opens a follow-up window chosen from charge
 * and function state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

    public class GameCopyFailPopup : Popup {
    	private GameCopyFailMediator mediator;
        private UIAtlas atlas;
        private UILabel quitBtnLabel;
        private UISprite BGParent;
        /// <summary>
        /// Seconds shown on the exit label. initUI resets it to 29 or 15 only after the label's
        /// first text was formatted, so that first text uses the earlier value.
        /// </summary>
        private int overCountDown = 15;
		private PlayerDeadVO vo;     
		private void Start(){
			PopupUtil.SetTransparentBgAlpha(0.7254902f);
            LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("gameCopy","").Replace("?",""),initUI,null,null, null, 2);
             base.gameObject.transform.localScale = Vector3.one;
            w = 1136;
            h = 640;
            OnLaterStart();
			BoxCollider f = transform.parent.GetComponent<BoxCollider>();
			if (f != null) {
				f.size = new Vector3 (MainWinUtil.fullScreenWidth,MainWinUtil.fullScreenHeight);
			}
		}
        
        private void initUI(LoadParam param){
			AppFacade.getInstance().SendNotification("rOnCopyFinish");
            atlas = param.uiatlas;
            FailStrongUI failStrong = new FailStrongUI(this.gameObject);
			failStrong.setText(LanUtil.getValue(104013));
			// Text 104013 is the default. A dead-player record replaces it: killerType 0 picks
			// message 114001 and any other value picks 114002, each formatted with the killer.
			if(vo!=null){
						if(vo.killerType==0)
							failStrong.setText(string.Format(LanUtil.getValue(114001),vo.killer));
						else
							failStrong.setText(string.Format(LanUtil.getValue(114002),vo.killer));
			}
            Button downBtn = UICreate.createButton(this.gameObject, "", 0, 0, 165, 58);
			downBtn.styleName = "Button";
            downBtn.transform.localPosition = new Vector3(0f, -230f);
            downBtn.onClick = onExit;
            downBtn.setDepth(1);
			
			this.quitBtnLabel = UICreate.createLabelType(this.gameObject, string.Format(LanUtil.getValue(104001),overCountDown), 125, 0, 0, 1);
            this.quitBtnLabel.fontSize = 26;
			this.quitBtnLabel.transform.localPosition=new Vector3(0f, -230f);
            overCountDown = FuBenUtil.isForbbien() ? 29 : 15;
            StartCoroutine(CountDown());
        }

        private void onExit(GameObject go){
            destroy();
        }
    
        public override void show(){
			base.show();
			if(mediator==null)
				mediator = new GameCopyFailMediator("GameCopyFailMediator",this);
            AppFacade.getInstance().RegisterMediator (mediator);
        }

        /// <summary>
        /// Counts down once per second. Each counting pass subtracts one from deltaTime and then
        /// adds the frame delta, so the loop condition stays true while counting. With 15, the
        /// label shows 14 down to 0, and the 16th pass calls destroy, whose StopAllCoroutines ends
        /// this loop.
        /// </summary>
        private IEnumerator CountDown(){
            float dcountDown = this.overCountDown;
            float deltaTime = 0;
            while (deltaTime <= 1)
            {
                // 判断是否停止倒计时
                if (FuBenManager.getInstance().isFailPopUpStop)
                {
                    yield return new WaitForSeconds(1.0f);
                }
                else if (dcountDown > 0)
                {
                    deltaTime--;
                    dcountDown--;
                    this.quitBtnLabel.text = string.Format(LanUtil.getValue(104001),dcountDown);
                    yield return new WaitForSeconds(1.0f);
                }
                else
                {
                    destroy();
                    yield return new WaitForSeconds(1.0f);
                }
                deltaTime += Time.deltaTime;
            }
        }
		
		public override void SetOpenData(object data){
			base.SetOpenData (data);
			// Only a PlayerDeadVO is kept, since the as-cast gives null for any other type. In
			// that case initUI keeps the default text.
			if(data!=null)
			{
				vo = data as PlayerDeadVO ;
			}
		}

        public override void destroy(){
			StopAllCoroutines();
			WorldMapUtil.endPoint = null;
			TaskManager.GetInstance().outFubenAutoDoID = "";
			vo = null;
            AppFacade.getInstance().RemoveMediator("GameCopyFailMediator");
            AppFacade.getInstance().SendNotification("sFubenExit");
            // The strong-up menu opens, only when rvtype is 0, if the thirty charge is complete,
            // FirstPayAward is not open, or getFristOver() is true. Otherwise the charge-entry
            // flag is set and the first-charge window may open.
            if(ChargeData.getInstance().isChargeComplete(ChargeData.CHARGE_THIRTY) || !FunctionManager.GetInstance ().IsOpenedFunction("FirstPayAward") || RepetRechargeData.getInstance().getFristOver()){
				if(ServerConfig.rvtype==0)
                	AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GameCopyFailStrong", 0, 0, null, null));
            }else{
				GameCopyManager.getInstance().isCopyChargeEnter = true;
				if(!RepetRechargeData.getInstance().getFristOver()){
					AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FirstChargeWindow", 0, 0, null, null));
				}
			}
			GameCopyManager.getInstance().checkFailGuide();
            base.destroy();
        }
    }
