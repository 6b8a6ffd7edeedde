/*
 * Non-attackable NPC actors built on AnimalPlayer. Setting data refreshes the quest marker above
 * the NPC from TaskManager. On each frame, countdown-type NPCs rewrite their display name with the
 * remaining time. Every NPC also checks whether the role player is close enough to start or stop a
 * pick; picks are reported through AppFacade notifications and tracked in
 * ObtainTreasureManager.curPickID. MarryNpcPlayer adds a timed speech bubble showing the ceremony
 * start time, and an entry prompt offered only inside the ceremony window.
 */
using UnityEngine;
namespace AssemblyCSharp
{
	public class NpcPlayer :AnimalPlayer
	{
		public NpcPlayer ()
		{
		}
		public override bool CanBeAttacked ()
		{
			return false;
		}
		public override void loadBodyComplete (LoadParam param)
		{
			base.loadBodyComplete (param);
			
			// Animation starts only if base loading left root set; otherwise the NPC stays
			// unanimated.
			if(root != null)
			{
				play();
			}
		}
		public override void dispose ()
		{
			// The avatar is destroyed before base.dispose, and the model resource keyed by srcCid
			// and category is released afterwards, so data must still be set at that point.
			GameObject.Destroy(_avatar);
			base.dispose ();		
			LoadManager.getInstance().removeResource(UrlManager.ModelPath(data.srcCid, data.category));
		}
		public void UpdateTaskState()
		{
			// int.Parse throws FormatException when cid is not a decimal integer, so an NPC's cid
			// must be numeric for the data setter to succeed.
			TaskState state = TaskManager.GetInstance().GetTaskState(int.Parse(data.cid));
			SetTaskState(state);
		}
		public void SetTaskState(TaskState state)
		{
			// Until the head-top widget exists the state is dropped, so it only appears after a
			// later UpdateTaskState or SetTaskState call.
			if(playerTop == null)
				return;
			playerTop.SetTaskState(state);
		}
		public override ThingData data 
		{
			get {
				return base.data;
			}
			set {
				// Every data assignment re-reads the quest state, so the marker matches the cid
				// that was just assigned.
				base.data = value;
				UpdateTaskState();
			}
		}
		public override void initTitle ()
		{
			base.initTitle ();
		}
		public bool isFuncNPC()
		{
			return anData.npcType == AnDataType.MarryNpc || anData.npcType == AnDataType.FuncNpc || anData.npcType == AnDataType.FACSTION_BATTLE_FLAG;
		}
		
		/**是否是倒计时类的NPC*/
		public bool isCountDownType()
		{
			// HEAVEN_LAMP counts here but has no case in frameScript's name switch, so for lamps
			// the countdown is computed without changing the name.
			return anData.npcType == AnDataType.NPC_OF_FIXED_TM || anData.npcType == AnDataType.MarryNpc || anData.npcType == AnDataType.HEAVEN_LAMP;
		}
		/// <summary>
		/// Frame counter that throttles name updates; it only advances while reliveTm is positive.
		/// </summary>
		int tmpCount = 0;
		public override void  frameScript ()
		{
			base.frameScript ();
			if(anData != null && isCountDownType())
			{
				if(anData.reliveTm >0)
				{
					tmpCount++;
					// Only every 30th frame continues; for these NPCs the early return also skips
					// the pick-distance check below on the other 29 frames.
					if(tmpCount %30 != 0)
						return;
					// The difference is divided by 1000 and truncated, so a reliveTm 90,500 ahead
					// of now gives 90; deadlines already passed clamp to 0.
					long timeSec = (long)(((double)anData.reliveTm - TimeUtil.getNowTick())/1000);
					if(timeSec <0)
						timeSec = 0;
					switch(anData.npcType)
					{
						case AnDataType.MarryNpc:
						updateDisplayName(string.Format(LanUtil.getValue(115071),anData.nickname,DateUtil.MsToStr((int)timeSec,true)));
						break;
						case AnDataType.NPC_OF_FIXED_TM:
						updateDisplayName(string.Format(LanUtil.getValue(115070),anData.nickname,DateUtil.MsToStr((int)timeSec,true)));
						break;
	
					}					
				}else
				{
					// With no countdown, the plain name format is used only when the scene id
					// modulo 100 exceeds 1: scene 1003 gives 3 and updates, while scene 1001 gives
					// 1 and does not.
					if(MapConfig.currSceneId%100 >1)
					updateDisplayName(string.Format(LanUtil.getValue(115078), anData.nickname));
				}
				
			}
			
			Vector2 pos = RolePlayer.getInstance().currentPoint;
			// The pick radius in currentPoint units is 80, doubled to 160 in faction battle or
			// spanvade scenes.
			int distance = 80;
			if (FuBenUtil.isFactionBattle ()) {
				distance = 160;
			} else if (FuBenUtil.isSpanvade ()) {
				distance = 160;
			}
			// Picking starts only while the role player is alive and in range. Leaving range or
			// dying stops it and re-arms the one-shot tips in toPickFactionBttleFlag.
			if (Vector2.Distance (pos, currentPoint) <= distance && RolePlayer.getInstance ().anData.hp > 0) {
				startPick ();
			} else {
				stopPick ();
				isShowTip = false;
				isBagFull = false;
			}
			
			// For this cid the role player's head icon is set to 2 while within 80 units with no
			// bigCrystalTimes left, and reset to 0 on every other checked frame.
			if (anData.cid == "810850099") {
				if (Vector2.Distance (pos, currentPoint) <= 80 && ObtainTreasureManager.getinstance ().bigCrystalTimes <= 0) {
					RolePlayer.getInstance ().setHeadIcon (2);
				} else {
					RolePlayer.getInstance ().setHeadIcon (0);
				}
			}
			
		}
		
		private void startPick ()
		{
			// FuncNpc picks run on every checked frame in range; flag and lamp NPCs share the flag
			// pick path.
			switch (anData.npcType) {
			case AnDataType.FuncNpc:
				toPickShenFu ();
				break;
			
			//阵营旗帜
			case AnDataType.FACSTION_BATTLE_FLAG:
				toPickFactionBttleFlag (true);
				break;
			
			//天庭灯
			case AnDataType.HEAVEN_LAMP:
				toPickFactionBttleFlag (true);
				break;
			}
		}
		
		private void stopPick ()
		{
			switch (anData.npcType) {
			case AnDataType.FACSTION_BATTLE_FLAG:
				toPickFactionBttleFlag (false);
				break;
			
			//天庭灯
			case AnDataType.HEAVEN_LAMP:
				toPickFactionBttleFlag (false);
				break;
			}
		}
		public void updateReliveTm(long tm)
		{
			anData.reliveTm = tm;
		}

        //领取玩法神符
        private void toPickShenFu()
        {
            // The roleId is sent as a double. A pending isHookingPickChange flag is consumed here,
            // and HookControl is started once.
            AppFacade.getInstance().SendNotification("sGetMeleeShenFu", (double)anData.roleId);
			if(GlobalVar.isHookingPickChange)
			{
				GlobalVar.isHookingPickChange = false;
				HookControl.Instance.Start();
			}
			
        }

        private bool isShowTip = false ;
        private bool isBagFull = false;
		//拾取旗帜
		private void toPickFactionBttleFlag (bool isPick)
		{
			// curPickID makes this idempotent: while this NPC is already the recorded pick,
			// repeated per-frame calls send nothing.
			if (isPick && ObtainTreasureManager.getinstance ().curPickID != anData.roleId) {
				// In faction battle, a flag for which isFlagNotMyCamp is false is never picked.
				if (FuBenUtil.isFactionBattle () && !FactionBattleMgr.getInstance ().isFlagNotMyCamp (anData.roleId)) {
					return;
				}
	
				if (anData.cid == "810850099") {
					if (ObtainTreasureManager.getinstance ().bigCrystalTimes <= 0) {
						// isShowTip and isBagFull make each tip appear once per approach;
						// frameScript clears them when the player leaves range.
						if (!isShowTip) {
							isShowTip = true;
							FloatTextControl.addCenterMulti (LanUtil.getValue (115107));
						}					
						return;
					}
				}
				
				if (FuBenUtil.isLingShou () && PackListUtil.getInstance ().isFull ()) {
					if (!isBagFull) {
						isBagFull = true;
						FloatTextControl.addCenterMulti (LanUtil.getValue (105139));
					}

					return;
				} 
				
				
				// The pick time for this cid is stored and curPickID is claimed before the start
				// notification is sent.
				FactionBattleMgr.getInstance ().curPickTime = ObtainTreasureManager.getinstance ().getNpcPickTime (anData.cid);
				ObtainTreasureManager.getinstance ().curPickID = anData.roleId;
				AppFacade.getInstance ().SendNotification ("sFactionBattleStartFlag", anData.roleId);
			} else if (!isPick && ObtainTreasureManager.getinstance ().curPickID == anData.roleId) {
				// Stop is sent only if this NPC holds the current pick; curPickID itself is left
				// unchanged here.
				AppFacade.getInstance ().SendNotification ("sFactionBattleStopFlag", anData.roleId);
			}
		}
	}
	
	public class MarryNpcPlayer : NpcPlayer
	{
		public MarryNpcPlayer ()
		{
		}
		public override bool CanBeAttacked ()
		{
			return false;
		}
		public override void loadBodyComplete (LoadParam param)
		{
			base.loadBodyComplete (param);
			       
			// showBubble is registered on the frame timer and removed again in dispose before base
			// disposal.
			FrameTimerManager.getInstance().add(150, 0, showBubble, null);                                  
			play();
		}

		public void showBubble()
		{
			long timeSec = TimeUtil.getNowTick() / 1000;
			// Now is compared in whole seconds: before marrystartTm, after marryoverTm, or in
			// between. Each case picks a different text, and all three are formatted with the
			// start time.
			if (timeSec < (data as AnData).marrystartTm) {
				setBubble(string.Format(LanUtil.getValue(286045), transtime((data as AnData).marrystartTm)), 100);
			} else if (timeSec > (data as AnData).marryoverTm) {
				setBubble(string.Format(LanUtil.getValue(286046), transtime((data as AnData).marrystartTm)), 100);
			} else {
				setBubble(string.Format(LanUtil.getValue(286047), transtime((data as AnData).marrystartTm)), 100);
			}
		}

		public string transtime(double sec)
		{
			// Treats sec as seconds since the Unix epoch shifted into the current local zone; for
			// example, sec 3600 in a UTC+8 zone gives 08:00 + 1 h = "09:00".
			System.DateTime startTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
			long lTime = (long)(sec * System.TimeSpan.TicksPerSecond);
			System.TimeSpan toNow = new System.TimeSpan(lTime); 
			System.DateTime targetDt = startTime.Add(toNow);  
			
			string str = targetDt.ToString("HH:mm");
			return str;
		}



		public override void dispose ()
		{
			FrameTimerManager.getInstance().remove(showBubble);
			base.dispose ();		
			LoadManager.getInstance().removeResource(UrlManager.ModelPath(data.srcCid, data.category));
		}
		public override ThingData data 
		{
			get {
				return base.data;
			}
			set {
				base.data = value;
			}
		}
		public override void initTitle ()
		{
			base.initTitle ();
		}
		public bool isFuncNPC()
		{
			return anData.npcType == AnDataType.MarryNpc|| anData.npcType == AnDataType.FuncNpc || anData.npcType == AnDataType.FACSTION_BATTLE_FLAG;
		}
		
		protected override string playerName(){
			return data.nickname;
		}
		
		public void ShowMyAlert()
		{
			long timeSec = TimeUtil.getNowTick() / 1000;

			// The alert is offered only strictly inside the start-to-end window; confirming it
			// sends the stored marryUuid.
			if (timeSec > (data as AnData).marrystartTm && timeSec < (data as AnData).marryoverTm) {
				MyAlert.cancelEnable = true;
				MyAlert.getInstance ().showWindow (LanUtil.getValue (286048), delegate() {
				
					MarryManager.GetInstance().Entryweed((data as AnData).marryUuid);
				}, "");
			}
		}
	}
}
