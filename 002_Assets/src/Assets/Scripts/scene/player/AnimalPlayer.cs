/*
 * Moves and animates a scene character each frame, and plays its combat reactions, death, birth
 * and hurt-flash effects. frameScript runs exactly one motion mode per frame: a rush toward a
 * point at a fixed pixel speed, a timed jump along a height curve, or a walk along a queued path.
 * After that it ticks the hurt flash, the speech bubble and the attack's remaining output frames.
 * Walking pulls points from walkingPath through a one-item lookahead list into the Speed helper,
 * which supplies each frame's x/y step. Attack and hit entry points set animations, schedule hit
 * effects and damage text on frame timers, and update hp and the blood bar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	public class AnimalPlayer : ThingPlayer
	{
        /// <summary>
        /// Rush speed in map units per second, scaled by Time.deltaTime in animalRush; at 60 fps
        /// one frame covers 1500 / 60 = 25 units.
        /// </summary>
        public const float RUSH_SPEED = 1500;
        private const float MAX_RIM_WIDTH = 5f;

        /// <summary>
        /// Callback for the end of a rush; when one is supplied it replaces OnCompleteRushing for
        /// that rush.
        /// </summary>
        public delegate void RushCompleteDele();
        /// <summary>
        /// Set by every PlayRushing call, so passing null brings back the default completion;
        /// dispose clears it.
        /// </summary>
        RushCompleteDele rushComplete;

		/** 行走路线*/
		public ArrayList walkingPath = new ArrayList();
		/** 下一步坐标*/
		protected ArrayList _nextPointAry = new ArrayList();

		/** 目标tile位置 */
		protected Vector2 _targetTilePoint = new Vector2();
		/** 是否移动*/
		protected bool _isMove;
        /// <summary>
        /// Set by jumpTo and cleared by OnCompleteJumping; while true and no rush is running,
        /// frameScript calls animalJump instead of animalMove.
        /// </summary>
        protected bool _isJump;

        /// <summary>
        /// Checked first in frameScript, so a rush pre-empts both jumping and walking; PlayRushing
        /// sets it and animalRush clears it on arrival.
        /// </summary>
        protected bool _isRush;
				
		/// <summary>
		/// Taken from PoolCenter in initShadow and handed back to the pool in clearRes.
		/// </summary>
		protected UISprite shadow;
        /// <summary>
        /// The select-shadow sprite below this field is built when the thing becomes selected and
        /// destroyed on deselection or in clearRes.
        /// </summary>
        protected GameObject smoke;
        protected UISprite select_shadow;

		/// <summary>
		/// Per-frame step calculator for walking; animalMove reads xSpeed/ySpeed from it and
		/// isArrive compares distances against its speed value.
		/// </summary>
		protected Speed _speed;
        // 时间混乱影子
        private float intervalTime = 0.3f;
        private float lastTime = 0f;
        /// <summary>
        /// Priority of the last accepted flash; it is only replaced, never reset, so it keeps
        /// throttling after the flash ends.
        /// </summary>
        private int lastPriority = -1;

		protected bool _isDead = false;
		protected bool _isOnMount = false;

		/** 上一次的位置*/
		protected Vector2 _lastPoint = new Vector2();
		/** 下一步的位置*/
		protected Vector2 _nextPoint = new Vector2();
		
		/// <summary>
		/// IFollower objects told about every cell change (onMoveCell) and about death; addFollower
		/// rejects duplicates and dead() empties the list.
		/// </summary>
		protected ArrayList _followers = new ArrayList();

		/// <summary>
		/// Queued attack; OnExitAnimation and cancelSkill start it, and attack() clears it.
		/// </summary>
		public AttackVO nextAttackVO = null;
		/// <summary>
		/// Last attack received; GetBeatPos uses it to turn toward the attacker and choose the
		/// knock-back distance.
		/// </summary>
		protected AttackVO lastAttackedVo;
		//地表点
		public bool isJumping = false;
		//在游泳中
		public bool isSwim = false;

        /// <summary>
        /// Non-null marks that the avatar children have already been scanned and hidden at zero
        /// priority; hiddenBodies holds every child hidden that way so they can be shown again.
        /// </summary>
        protected GameObject body_image;
        private List<GameObject> hiddenBodies = new List<GameObject>();

		/// <summary>
		/// While true, moveAction leaves the current animation alone and CanAttack returns false;
		/// cancelSkill and dispose reset it.
		/// </summary>
		public bool _isXuanZhuan = false;

        /// <summary>
        /// Value of the map cell last entered, recorded by onMoveCell.
        /// </summary>
        protected int mapValue;
        /// <summary>
        /// Priority of the flash now showing, or -1 when none; changeShaderByType drops any
        /// lower-priority flash while this is set.
        /// </summary>
        private int priority = -1;
        protected string strBlood = "Guaiwu_blood";

        protected ThingBubble bubble;
        protected ThingBlood blood;
        /// <summary>
        /// Frames left before the bubble hides; setBubble sets it and bubbleFrame counts it down.
        /// </summary>
        private int bubbleLeftTime;
        private bool isShowShadow = true;

        /// <summary>
        /// True while a warning shown by playChirp is up, so the second chirp phase or dispose can
        /// hide it.
        /// </summary>
        private bool isShowWarning;
        public bool isPlayDead = false;

        private ArrayList currentJumpList;
        private Transform childTrans;
        private Transform avatarTrans;
        /// <summary>
        /// Shared by all instances and looked up once, on the first flash.
        /// </summary>
        private static Shader hurtShader;
        /// <summary>
        /// Shader of each avatar child by child index, saved before the rim shader is swapped in
        /// and put back by UpdateShaderColor.
        /// </summary>
        private Shader[] originalShader;
        private int changeType;
        private double speedBeforeJump = 0d;
        private int frameCount = 0;
        /// <summary>
        /// Avatar visibility as last set by ShowAvatar, used to skip toggles that change nothing.
        /// </summary>
        private bool isShow = true;
        /// <summary>
        /// Frames left on the hurt flash; -1 means idle, and frameScript calls UpdateShaderColor
        /// only while this is 0 or more.
        /// </summary>
        private int time = -1;
        private int[] delay = new int[] { 15, 10 };
        private int[] stay = new int[] { 5, 3 };
        private Color[] hurtColor = new Color[] { new Color(0.6117647f, 0.6117647f, 0.6117647f), new Color(0.67058825f, 0f, 0f, 0f) };

		/// <summary>
		/// The Speed helper is bound to this player at construction, before any data is assigned.
		/// </summary>
		public AnimalPlayer ()
		{
			_speed = new Speed(this);
		}

        /// <summary>
        /// Runs after the avatar exists, so the shadow and selection visuals can attach to it.
        /// </summary>
        public override void initBody()
        {
            base.initBody();
            initShadow();
            selected = _selected;
            // A thing that arrives with hp below 1 shows its death state at once; only users get
            // isDead set here, so a monster just plays the effect.
            if (isDead || anData.hp < 1)
            {
                if (anData.kind == AnKind.USER) isDead = true;

                PlayDeadEffect();
            }
        }

        /// <summary>
        /// Re-applies the current performance priority so a body that finishes loading while its
        /// owner is hidden gets hidden too.
        /// </summary>
        public override void loadBodyComplete(LoadParam param)
        {
            base.loadBodyComplete(param);
            setPerformanceVisible(performancePriority);
        }

        private void showGuideMonster()
        {
            NewBieManager.GetInstance().ShowBoss(data.cid);
        }

        /// <summary>
        /// The shadow node is turned 90° about y even when no pooled shadow is attached; UI things
        /// and collectible cids get no shadow sprite.
        /// </summary>
        protected void initShadow()
        {
            Transform shadowTrans = _avatar.transform.Find("root/shadow");
            if (shadowTrans != null) shadowTrans.localEulerAngles = new Vector3(0, 90, 0);
            if (shadowTrans == null || anData.IsUI || FightControl.canCollect(data.cid)) return;
            shadow = PoolCenter.GetShadow(shadowTrans.gameObject);
            // Honors a setShadowVisible(false) made before the body loaded.
            if (!isShowShadow) shadow.gameObject.SetActive(isShowShadow);
        }

        /// <summary>
        /// The setter copies the components into the existing field rather than replacing the
        /// struct.
        /// </summary>
        public Vector2 targetTilePoint
        {
            get
            {
                return _targetTilePoint;
            }
            set
            {
                _targetTilePoint.x = value.x;
                _targetTilePoint.y = value.y;
            }
        }

        /// <summary>
        /// Rush beats jump, and jump beats walk, so at most one motion mode advances per frame; the
        /// per-frame upkeep that follows runs in every mode.
        /// </summary>
        public override void frameScript()
        {
            if (_isRush)
            {
                animalRush();
            }
            else if (_isJump)
            {
                animalJump();
            }
            else
            {
                animalMove();
            }
            if (time >= 0) UpdateShaderColor();
            bubbleFrame();
            lastOutputFrame();
        }

        #region 跳跃、冲击

        protected float _jumpLastTime = 0; // 跳跃持续时间
        private float _jumpAcc = 0;        // 跳跃加速度
        protected float _jumpStartTime = 0;  // 跳跃开始时间
        private float _jumpV = 0;          // 跳跃初速度
        private float startHeight = 0;     // 跳跃开始高度
        protected float scale = 1;          //playertop缩放比例
        protected float rolescale = 1;
        //角色缩放比例
        private Vector3 jumpEndPoint;
        private Vector2 _jumpStartPos;
        /// <summary>
        /// 跳跃
        /// </summary>
        /// <param name="endX">目标X坐标</param>
        /// <param name="endY">目标y坐标</param>
        /// <param name="jumpSpeed">跳跃初速度</param>
        /// <param name="jumpAcc">跳跃加速度</param>
        /// <param name="jumptype">跳跃方式</param>
        /// <param name="process">自定义过程 0-1</param>
        /// <param name="action">执行动作</param>
        /// <param name="stillJump">是否持续跳动</param>
        public virtual void jumpTo(float endX, float endY, int jumpSpeed = 600, int jumpAcc = 700, jumptype jumptype = jumptype.Upward, float process = 1f, int action = -1, bool stillJump = false, float scale = 0f, float rolescale = 0f, string jumpEffect = "")
        {
            // Dead things ignore jump requests.
            if (isDead)
            { return; }
            // Start time, height and position are captured here, and animalJump works from them
            // every frame; startHeight comes from the current jump height, so a jump can begin in
            // mid-air.
            _jumpStartTime = Time.time;
            startHeight = _jumpPos;
            _jumpStartPos = new Vector2(currentPoint.x, currentPoint.y);
            _jumpAcc = jumpAcc;
            Jumptype = jumptype;
            _process = process;
            switch (jumptype)
            {
                case jumptype.Upward://斜抛
                    // Upward: 2v/a is the time for a throw to come back to its starting height,
                    // scaled by process. With the defaults 600 and 700 this is 1.714 s, or 0.857 s
                    // at process 0.5.
                    _jumpLastTime = (2f * jumpSpeed / jumpAcc) * process;
                     break;
                 case jumptype.down://垂直下落
                    // Fall: duration is sqrt(2v/a) · process; with the defaults sqrt(1.714) ≈
                    // 1.309 s, and at that time a·t²/2 equals jumpSpeed, so the fall ends
                    // jumpSpeed units down.
                    _jumpLastTime = (float)Math.Sqrt((2f * jumpSpeed / jumpAcc)) * process;
                    break;
                case jumptype.translation:
                    // Translation: flat move at jumpSpeed units per second, e.g. 300 units at 600
                    // takes 0.5 s; process is not applied.
                    _jumpLastTime = (float)Vector2.Distance(currentPoint, new Vector2(endX, endY)) / jumpSpeed;
                    break;
            }
            // The same jumpSpeed serves as launch velocity (Upward), fall depth (down) and ground
            // speed (translation).
            _jumpV = jumpSpeed;
            rushTarget = new Vector2(endX, endY);
            this.scale = scale;
            this.rolescale = rolescale;

            // The thing only turns toward the target when it is more than 5 units away, so very
            // short hops keep the current facing.
            if (!rushTarget.Equals(currentPoint) && Vector2.Distance(currentPoint, rushTarget) > 5)
            {
                direction = MapConfig.getDirectionByPoint(new Vector2(currentPoint.x, currentPoint.y), new Vector2(rushTarget.x, rushTarget.y));
            }

            _isJump = true;
            //必须为角色
            if ((data as UsData).changeShape) action = GlobalAnimation.CharacterJump;
            if (action != -1) forceUpdate(action,1);

            // Wings are hidden for the jump and shown again in OnCompleteJumping.
            showHideWing(false);

            PlayJumpEffect();
            if (!string.IsNullOrEmpty(jumpEffect))
            {
                var efff = EffectManager.getInstance().createUserJumpEffect(jumpEffect, new Vector3(currentPoint.x, startHeight, currentPoint.y), "");
                efff.play(this);
            }

            // The name/top bar is hidden for the jump and restored in OnCompleteJumping.
            if (playerTop != null) playerTop.gameObject.SetActive(false);
        }

        private Vector2 rushTarget;
        private jumptype Jumptype;
        private float _process;
        /// <summary>
        /// Plays two copies of the jump effect, a loose one and one bound to a sleeve bone picked
        /// by career. Their lifetime in frames is ceil(duration · fps) + 20, e.g. 1.714 s at 30 fps
        /// gives ceil(51.4) + 20 = 72.
        /// </summary>
        private void PlayJumpEffect()
        {
            string effectUrl = (data as UsData).career == 1 ? "tiaoyuetw" : "tiaoyuetw_nv";
            int time = (int)Math.Ceiling((_jumpLastTime * GlobalVar.fps) + 20);
            string boneName = (data as UsData).career == 1 ?
                                "root/root_zhixing/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 L Clavicle/Bip001 L UpperArm/Bip001 L Forearm/Bip001 L Hand/l_sleeve" :
                                "root/root_zhixing/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/r_sleeve";
            UserJumpEffect effct = EffectManager.getInstance().createUserJumpEffect(effectUrl, Vector3.one, "", time);
            effct.play(this);
            effct = EffectManager.getInstance().createUserJumpEffect(effectUrl, Vector3.one, boneName, time);
            effct.play(this);
        }

        /// <summary>
        /// ct is the time since jumpTo; the jump runs until ct reaches _jumpLastTime.
        /// </summary>
        protected virtual void animalJump()
        {
            float ct = Time.time - _jumpStartTime;
            if (ct < _jumpLastTime)
            {

                float posHeight = 0;
                switch (Jumptype)
                {
                    case jumptype.Upward://斜抛
                        // Projectile height h0 + v·t − a·t²/2; with 600/700 it peaks at t = v/a ≈
                        // 0.857 s, 257 units above the start.
                        posHeight = startHeight + _jumpV * ct - _jumpAcc * ct * ct / 2;
                        break;
                    case jumptype.down://垂直下落
                        // Pure fall from the start height, with no launch velocity.
                        posHeight = startHeight - _jumpAcc * ct * ct / 2;
                        break;
                    case jumptype.translation:
                        posHeight = startHeight;
                        break;
                }

                // Ground position is a straight interpolation by ct / duration, e.g. halfway in
                // time puts the thing halfway along; coordinates are truncated to int.
                Vector2 pos = rushTarget - _jumpStartPos;
                pos *= ct / _jumpLastTime;
                pos += _jumpStartPos;
                setPosPoint((int)pos.x, (int)pos.y);
                setHeightPos(posHeight);

                OnJumping();
            }
            else
            {
                // Once time is up the thing snaps to the exact target, so frame timing cannot
                // leave it short.
                setPosPoint((int)rushTarget.x, (int)rushTarget.y);

                switch (Jumptype)
                {
                    case jumptype.Upward://斜抛
                        // Final height evaluated at the full duration; with process 1 this is
                        // exactly startHeight, because v·(2v/a) − a·(2v/a)²/2 = 0.
                        setHeightPos(startHeight + (_jumpV * _jumpLastTime - _jumpAcc * _jumpLastTime * _jumpLastTime / 2));
                        break;
                    case jumptype.down://垂直下落
                        // Ends exactly jumpSpeed below the start, which matches the curve when
                        // process is 1.
                        setHeightPos(startHeight - _jumpV);
                        break;
                    case jumptype.translation:
                        setHeightPos(startHeight);
                        break;
                }
                OnCompleteJumping();
            }
        }

        public virtual void OnJumping()
        {
        }

		/// <summary>
		/// Picks Run or Stand from _isMove, then snaps to data.px/py, so the landing spot follows
		/// the data position even when it differs from the jump target.
		/// </summary>
		public virtual void OnCompleteJumping()
        {
            if (_isMove) forceUpdate(GlobalAnimation.Run, 1);
            else forceUpdate(GlobalAnimation.Stand, 1);

            showHideWing(true);
            setPosPoint(_data.px, _data.py);
            _isJump = false;
            // Notifies the connection layer that the jump has landed.
            PlayerConnect.sjumpDown();

            if (playerTop != null) playerTop.gameObject.SetActive(true);
        }

        /// <summary>
        /// Empty hook; subclasses that have wings hide and show them here.
        /// </summary>
        public virtual void showHideWing(bool value) { }
        #endregion


        #region 播放击飞效果

        /// <summary>
        /// The target is first moved to its cell's center pixel, so rushes always end on a cell
        /// center.
        /// </summary>
        public virtual void Rush(Vector2 targetPos, int action = -1)
        {
            // 统一调整到无锯齿格子点
            targetPos = MapUtil.getCenterPixelPoint(targetPos);
            PlayRushing(targetPos, action);
        }

        public virtual void PlayRushing(Vector2 pos, int action = -1, RushCompleteDele rushCallBackName = null,float delay = 0.05f)
        {
            // Without a root object the rush is ignored, and neither the data position nor the
            // path changes.
            if (root == null)
                return;

            // The data position is written at once, so anything reading data sees the destination
            // while the body is still moving there.
            data.px = (int)pos.x;
            data.py = (int)pos.y;
            targetTilePoint = pos;

            rushTarget = pos;
            // Any walking path is dropped, since animalRush would leave it stale anyway.
            stopWalking();
            _isRush = true;
            rushComplete = rushCallBackName;
            if (action != -1) forceUpdate(action, 1);
        }

		/// <summary>
		/// Each frame steps 1500 · deltaTime toward the target; with deltaTime 0.02 the step is 30
		/// units, so 100 units away takes four frames (30, 30, 30, then a snap across the last 10).
		/// </summary>
		protected virtual void animalRush()
		{
            float speed = (float)(RUSH_SPEED * Time.deltaTime);
            Vector2 dirTemp = rushTarget - _currentPoint;
            float dis = (float)Math.Sqrt(dirTemp.sqrMagnitude);
            // When the remaining distance is shorter than one step, the branch below snaps to the
            // target instead of overshooting.
            if (dis >= speed)
            {
                dirTemp = dirTemp * speed / dis;
                setPosPoint((int)(_currentPoint.x + dirTemp.x), (int)(_currentPoint.y + dirTemp.y));
            }
            else
            {
                setPosPoint((int)rushTarget.x, (int)rushTarget.y);
                _isRush = false;

                // Exactly one completion runs: the caller's callback if given, otherwise the
                // default death follow-up.
                if (rushComplete != null)
                    rushComplete();
                else
                    OnCompleteRushing();
            }
		}

        /// <summary>
        /// Does nothing for living things. It finishes the death work left over from knock-back
        /// rushes: deadType 4 turns into smoke here, and deadType 1 clears isPlayDead.
        /// </summary>
        public virtual void OnCompleteRushing()
        {
            if (isDead)
            {
                if (anData.deadType == 4 && root != null)
                {
                    PlayDeadSmoke();
                }

                if (anData.deadType == 1)
                {
                    isPlayDead = false;          
                }

                // If the dead thing was the current target, selection is cleared and a new target
                // is picked automatically, with a different picker used in scene 40003.
                if (data.roleId == FightConfig.selectedId)
                {
                    FightConfig.selectedId = 0;
                    AppFacade.getInstance().SendNotification("hideNpcHead");

                    if (PlayerData.getInstance().data.sceneId == 40003)
                    {
                        GlobalVar.gameWorld.autoSelectEnemy();
                    }
                    else
                    {
                        GlobalVar.gameWorld.autoSelectThing();
                    }
                }
            }
        }    
        #endregion

        /// <summary>
        /// hp at or below 0 runs dead(); otherwise only the flag is lowered, with no revive
        /// animation or collider change.
        /// </summary>
        protected void checkDead()
        {
            if (anData.hp <= 0)
            {
                dead();
            }
            else if (isDead)
            {
                isDead = false;
            }
        }

        private void AddBlood()
        {
            int hpPercent = (int)((float)anData.hp / anData.maxHp * 100);
            if (hpPercent <= 10)
            {
                AppFacade.getInstance().SendNotification("rGetPackInfo");
                return;
            }
        }

		/** 死亡*/
		public virtual void dead()
		{
			// Repeated calls do nothing once dead.
			if (isDead)
            {
                return;
			}

			isDead = true;
            // Only monsters play the dead effect from here.
            if (data.kind == AnKind.MONSTER)
                PlayDeadEffect();

			if (attackEffect != null)
			{
				attackEffect.disposeObject();
				attackEffect = null;
			}

			stopWalking();
			
			// Every follower hears about the death, and the list is then emptied, so followers
			// must register again after a revive.
			for (int i = 0; i < _followers.Count; i++)
			{
				IFollower follower = (IFollower) _followers[i];
				follower.onTargetDead(this);
			}
			_followers.Clear();

			// Disabling the collider keeps a dead thing from being hit by raycasts; revive turns
			// it back on.
			if (boxCollider != null)
			{ 
				boxCollider.enabled = false; 
			}
		}

        #region 死亡特效动作
        /// <summary>
        /// Skipped when there is no body or the Dead action is already playing, so repeated calls
        /// (attacked while dead) do not restart it.
        /// </summary>
        protected virtual void PlayDeadEffect() 
        {
            if (self != null && actionState != GlobalAnimation.Dead)
            {
                // Slow motion only runs when both a speed and a duration are configured.
                if (anData.deadslowspeed != 0 && anData.deadslowtime != 0)
                {
                    LastFightUtil.showLastFightSlowly(anData.deadslowspeed, anData.deadslowtime);
                }

                // deadType 1 and 4 knock the body back with a rush (4 turns to smoke when the rush
                // ends), 2 smokes after a 77-frame delay, 5 smokes at once, and 3 or any other
                // value adds no extra effect.
                switch (anData.deadType)
                {
                    case 1:
                        isPlayDead = true;
                        PlayRushing(GetBeatPos(),-1, null, 0.6f);
                        break;
                    case 2:
                        FrameTimerManager.getInstance().add(77, 1, PlayDeadSmoke);
                        break;
                    case 3:
                        break;
                    case 4:
                        PlayRushing(GetBeatPos(), -1);
                        break;
                    case 5:
                        PlayDeadSmoke();
                        break;
                    // Type 99 hides the avatar, plays deadFly and returns, skipping the death
                    // sound and animation; with no avatar it falls through to the normal path.
                    case 99:
                        if (avatar != null)
                        {
                            avatar.SetActive(false);
                            DeadEffect demonDeadEffect = em.createDeadEffect("deadFly");
                            demonDeadEffect.play(this, 1, this);
                            return;
                        }
                        break;
                }

                PlayDeadSound();

                // deadType is passed as the Dead animation's second argument; users also pass
                // false and 8f.
                if (anData.kind == AnKind.USER)
                {
                    forceUpdate(GlobalAnimation.Dead, anData.deadType, false, 8f);
                }
                else
                {
                    forceUpdate(GlobalAnimation.Dead, anData.deadType);
                }
            }
        }

        /// <summary>
        /// deadSoundType 0 is silent; value n plays entry n − 1, e.g. 3 plays dead_monster.
        /// </summary>
        private void PlayDeadSound()
        {
            if (anData.deadSoundType == 0) return;

            string[] _urls = { "dead_male", "dead_female", "dead_monster", "dead_demon" };
            AudioManager.play(_urls[anData.deadSoundType - 1]);
        }

        /// <summary>
        /// Hides the avatar and leaves the death to the smoke effect; nothing happens without an
        /// avatar.
        /// </summary>
        private void PlayDeadSmoke()
        {
            if (avatar != null)
            {
                avatar.SetActive(false);
                DeadEffect deadEffect = EffectManager.getInstance().createDeadEffect("deadSmoke");
                deadEffect.play(this, 1, this);
            }
        }
        #endregion

        #region 出生特效动作
        
        /// <summary>
        /// Skipped while the Skill4 action is playing.
        /// </summary>
        protected void playBornEffect()
        {
            if (actionState == GlobalAnimation.Skill4)
                return;

            string bornEffect;
            DeadEffect deadEffect;
            // bornType 1 only plays the Attacked action; 2 hides the avatar and plays the born
            // effect from the robot config; 3 plays both with the avatar visible. Types 1 and 3
            // pass deadType as the action variant.
            switch (anData.bornType)
            {
                case 1:
                    forceUpdate(GlobalAnimation.Attacked, anData.deadType);                  
                    break;
                case 2:
                    // Without a configured born_effect nothing more happens; the avatar has not
                    // been hidden yet at that point.
                    bornEffect = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), data.cid + ".born_effect");

                     if (string.IsNullOrEmpty(bornEffect))
                        return;

                    // The avatar stays hidden until the effect's onOver calls bornEffectOver.
                    if (avatar != null)
                        avatar.SetActive(false);
                    deadEffect = EffectManager.getInstance().createDeadEffect(bornEffect);
                    deadEffect.onOver = bornEffectOver;
                    deadEffect.play(this, 1, new Vector2(data.px, data.py));
                    break;
                case 3:
                    forceUpdate(GlobalAnimation.Attacked, anData.deadType);
                    bornEffect = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), data.cid + ".born_effect");

                     if (string.IsNullOrEmpty(bornEffect))
                        return;

                    deadEffect = EffectManager.getInstance().createDeadEffect(bornEffect);
                    deadEffect.play(this, 1, new Vector2(data.px, data.py));
                    break;
            }
        }

        /// <summary>
        /// onOver callback of the type-2 born effect; it shows the avatar again if it still exists.
        /// </summary>
        protected void bornEffectOver(GameObject go)
        {
            if (avatar != null)
            {
                avatar.SetActive(true);
            }
        }
        #endregion

        #region 采集动作

        /// <summary>
        /// Plays the Dead action and removes the thing after the die_frame frame count from the
        /// robot config for this cid.
        /// </summary>
        public void playCollectOver()
        {
            forceUpdate(GlobalAnimation.Dead, 1);
            int delay = JsonUtil.getInt(ConfigManager.getInstance().getMiniJson("robot"), data.cid + ".die_frame");
            FrameTimerManager.getInstance().add(delay, 1, removeThing);
        }

        private void removeThing()
        {
            ThingUtil.removeThing(data.roleId);
        }
        #endregion

        #region 获取击飞坐标

        /// <summary>
        /// Knock-back distance defaults to 180. For a base skill, steps 1–2 pick 6–7 cells and step
        /// 3 picks 7–8 cells, while any other step keeps 180; other skills pick 7–8 cells. With a
        /// cell width of 40, steps 1–2 give 240 to 279, since the int Random.Range excludes its
        /// maximum.
        /// </summary>
        protected Vector2 GetBeatPos()
        {
            int dis = 180;
            if (lastAttackedVo != null)
            {
                // Turning toward the attacker first makes GetPosByDis push directly away from it.
                direction = MapConfig.getDirectionByPoint(currentPoint, lastAttackedVo.attackPlayer.currentPoint);

                if (SkillUtil.isBase(lastAttackedVo.skillId))
                {
                    switch (lastAttackedVo.attack_step)
                    {
                        case 1:
                        case 2:
                            dis = UnityEngine.Random.Range(6 * MapConfig.cellWidth, 7 * MapConfig.cellWidth);
                            break;
                        case 3:
                            dis = UnityEngine.Random.Range(7 * MapConfig.cellWidth, 8 * MapConfig.cellWidth);
                            break;
                    }
                }
                else
                    dis = UnityEngine.Random.Range(7 * MapConfig.cellWidth, 8 * MapConfig.cellWidth);
            }

            Vector2 pos = GetPosByDis(dis);
            // If the landing spot is not walkable it is replaced by MapUtil.getNearestPixPoint
            // from the current position.
            if (!MapUtil.mapData.isWalk(pos))
            {
                pos = MapUtil.getNearestPixPoint(currentPoint, pos);
            }
            return pos;
        }

        /// <summary>
        /// Offsets opposite to the facing: x = −cos(dir)·dis and y = −sin(dir)·dis, since cos(90 −
        /// dir) = sin(dir). Direction 0 with dis 200 gives (−200, 0); direction 90 gives about (0,
        /// −200). Results are truncated to int.
        /// </summary>
        protected Vector2 GetPosByDis(float dis)
        {
            int x = (int)(Math.Cos(direction * Math.PI / 180) * dis * -1);
            int y = (int)(Math.Cos((90 - direction) * Math.PI / 180) * dis * -1);
            return new Vector2(_currentPoint.x + x, _currentPoint.y + y);
        }
        #endregion


        /** 下一步坐标*/
        public ArrayList nextPointAry
		{
			get
			{
				return _nextPointAry;
			}
		}
		
		/** 下一步坐标*/
		public Vector2 nextPoint
		{
			get
			{
				return _nextPoint;
			}
		}

		/** 清除前进路径*/
		public void clearWalkSteps()
		{
			// With path left, the thing jumps straight to the last path point; setTilePoint also
			// stops movement.
			if (walkingPath.Count > 0)
			{
				Vector2 targetPoint = (Vector2) walkingPath[walkingPath.Count - 1];
				setTilePoint((int) targetPoint.x, (int) targetPoint.y);
				walkingPath.Clear();
			}
			else
			{
				// With no path left but a segment in progress, it jumps to the segment end held by
				// Speed.
				if (!isArrive())
				{
					setPosition(speed.endPoint.x, speed.endPoint.y);
					speed.update(speed.endPoint.x, speed.endPoint.y);
				}
			}
		}

		/** 执行攻击*/
		public virtual bool attack(AttackVO vo)
		{
			// Records the running attack and consumes the queued one; cancelSkill and onNextAttack
			// rely on anData.attacking being set here.
			anData.attacking = vo;
			nextAttackVO = null;

			// Coordinates are truncated before the equality test, so standing on the target's
			// pixel keeps the current facing.
			Vector2 source = new Vector2((int)currentPoint.x, (int)currentPoint.y);
			if (!source.Equals(vo.targetPoint))
			{
				direction = MapConfig.getDirectionByPoint(currentPoint, vo.targetPoint);
			}

            // chirpState above 0 means a two-phase attack handled by playChirp; otherwise the
            // action plays at once.
            if (vo.chirpState <= 0)
            {
                // Step-based skills pass their combo step as the animation variant; all others use
                // variant 1.
                int attack_step = SkillUtil.isStepBase(vo.skillId) ? vo.attack_step : 1;
                forceUpdate(vo.action, attack_step, false, anData.actionSpeed);

                // Action and extra effects play here only when the local player is the attacker.
                if (vo.action_effect != null && vo.attackId == PlayerData.getInstance().data.roleId) PlayAttackEffect(vo);
                if (vo.ExtraEffect != null && vo.attackId == PlayerData.getInstance().data.roleId) PlayExtraAttackEffect(vo);

                playFightSound(anData);

                // A positive lastOutputFrame shows an alert and is counted down in frameScript
                // until it ends the animation.
                if (vo.lastOutputFrame > 0)
                {
                    ImageAlert.show("bossjineng", vo.lastOutputFrame, 150);
                }
            }
            else
                playChirp(vo);

			return true;
		}

        /// <summary>
        /// The first phase plays the chirpState animation, shows the warning, plays any chirp
        /// effect and the boss sound. The second phase (isSecond) plays the real action and effects
        /// for any attacker and takes the warning down.
        /// </summary>
        protected virtual void playChirp(AttackVO vo)
        {
            if (vo.isSecond)
            {
                forceUpdate(vo.action, 1, false, 1);
                if (vo.action_effect != null) PlayAttackEffect(vo);
                if (vo.ExtraEffect != null) PlayExtraAttackEffect(vo);

                playFightSound(anData);
                FightPlay.getInstance().hideWarning(vo);
                isShowWarning = false;
            }
            else
            {
                forceUpdate(vo.chirpState, 1, false, 1);
                isShowWarning = FightPlay.getInstance().showWarning(vo);

                if (vo.chirp_effect != null)
                {
                    EffectManager.getInstance().playActionEffect(vo.attackPlayer, vo.chirp_effect, 0, 0, vo.targetPoint);
                }
                AudioManager.playBoss();
            }
        }

        /// <summary>
        /// Effects are suppressed when the effect-shield setting covers this attacker id; the
        /// action effect plays at this thing's actionSpeed.
        /// </summary>
        protected virtual void PlayAttackEffect(AttackVO vo)
        {
            if (SettingVO.getShieldEffect(vo.attackId)) { }
            else EffectManager.getInstance().playActionEffect(vo.attackPlayer, vo.action_effect, 0, 0, vo.targetPoint, anData.actionSpeed);
        }
        protected virtual void PlayExtraAttackEffect(AttackVO vo)
        {
            if (SettingVO.getShieldEffect(vo.attackId)) { }
            else EffectManager.getInstance().playActionEffect(vo.attackPlayer, vo.ExtraEffect);
        }

        #region 受击效果
        /// <summary>
        /// Set by doAttacked and read by the timer callbacks only when they fire, so they use
        /// whatever attack was stored last.
        /// </summary>
        AttackVO attVO;
        /// <summary>
        /// Plays the attacked reaction on the first target, except for self-targeted and gain skill
        /// types.
        /// </summary>
        private void onEffectAttacktiming()
        {
            AnimalPlayer target = null;
            target = ThingUtil.getThingById(attVO.targetsOne) as AnimalPlayer;
            if (target != null && target != null)
            {
                if (!SkillUtil.aSelf(attVO.skillType))
                {
                    if (!SkillUtil.aGain(attVO.skillType))
                    {
                        FightPlay.getInstance().playAttacked(attVO, target, attVO.attackPlayer);
                    }
                }
            }
        }
        /// <summary>
        /// At low fps only attacks that involve the player's role show hits. Hidden user players
        /// and dead targets are skipped. param[0], if present, is the hit type (an injury angle),
        /// and it defaults to 0.
        /// </summary>
        private void onInjuryEffect(params object[] param)
        {
            if(GlobalVar.fps < GlobalVar.LESS_FPS && !attVO.isAttackRole()) return;

            AnimalPlayer thing;
            int targetCount = attVO.targets.Count;
            for (int i = 0; i < targetCount; i++)
            {
                thing = ThingUtil.getThingById((long)attVO.targets[i]) as AnimalPlayer;
                if (thing != null)
                {
                    // targetPlayer is assigned before the dead check, so it ends up pointing at
                    // the last live-or-dead target visited.
                    if (thing.performancePriority == SettingControl.ZERO_PRIORITY && thing is UserPlayer)
                    {
                        continue;
                    }
                    attVO.targetPlayer = thing;
                    if (thing.isDead)
                    {
                        continue;
                    }

                    int type = 0;
                    if (param != null)
                    {
                        type = (int)param[0];
                    }
                    em.playHit(attVO, type);
                }
            }
        }

        /// <summary>
        /// Only bosses play a sound, named after the running skill id; this expects
        /// anData.attacking to be set, as attack() does first.
        /// </summary>
        public virtual void playFightSound(AnData anData)
        {
            if (anData.boss == 1)   //需要注意音效的类型
                AudioManager.play(anData.attacking.skillId.ToString());
        }

        /// <summary>
        /// Used for attacks coming from other things. It does nothing when the attacker is a hidden
        /// user, or when fps is low and the local player is not the attacker.
        /// </summary>
        public void doOtherAttack(AttackVO vo)
        {
            if ((vo.attackPlayer.performancePriority == SettingControl.ZERO_PRIORITY && vo.attackPlayer is UserPlayer)
                || (GlobalVar.fps < GlobalVar.LESS_FPS && vo.attackId != PlayerData.getInstance().data.roleId))
            {
                return;
            }

            // Raises the performance priority of everyone the local player hits, or of the
            // attacker when the local player is among the targets, so involved things stay
            // visible.
            if (vo.attackId == PlayerData.getInstance().data.roleId)
            {
                int targetCount = vo.targets.Count;
                for (int i = 0; i < targetCount; i++)
                {
                    ThingPlayer data = ThingUtil.getThingById((long)vo.targets[i]);
                    if (data != null)
                    {
                        data.performancePriority = SettingControl.ATTACK_PRIORITY;
                    }
                }
            }
            else if (vo.targets.IndexOf(PlayerData.getInstance().data.roleId) >= 0)
            {
                vo.attackPlayer.performancePriority = SettingControl.ATTACKED_PRIORITY;
            }

            // otherSkill 1 goes through PlayOtherSkill; everything else plays target and foot
            // effects.
            if (vo.otherSkill != 1) em.playAll(vo, SkillConst.TARGET | SkillConst.TARGET_FOOT);
            else
            {
                em.PlayOtherSkill(vo);
            }
        }
        /// <summary>
        /// Shorthand for the shared EffectManager.
        /// </summary>
        EffectManager em
        {
            get { return EffectManager.getInstance(); }
        }
        #endregion



        /// <summary>
        /// Only monsters with a loaded body react here; the flash uses type 0.
        /// </summary>
        public virtual void attacked(AttackVO vo)
        {
            lastAttackedVo = vo;
            if (data.kind == AnKind.MONSTER && self != null)
            {
                // Dead monsters go to the death effect, which does not replay if already playing.
                changeShaderByType(0);
                if (isDead)
                {
                    PlayDeadEffect();
                }
                else
                {
                    if (actionState == GlobalAnimation.Stand && anData.hurt)
                        forceUpdate(GlobalAnimation.Attacked, 1);

                    // Knock-back range comes from the local player's current skill, not from vo,
                    // and only triggers on combo step 2 for repelled monsters with a positive
                    // maximum range.
                    BaseSkill skill = GlobalVar.player.fight.currSkill;
                    if (anData.repelled && skill.maxBackRange > 0 && vo.attack_step == 2)
                    {
                        direction = MapConfig.getDirectionByPoint(
                              currentPoint,
                            vo.attackPlayer.currentPoint
                            );
                        // Integer Random.Range, so the maximum range is never rolled.
                        int dis = UnityEngine.Random.Range(skill.minBackRange, skill.maxBackRange);

                        Vector2 pos = GetPosByDis(dis);
                        if (!MapUtil.mapData.isWalk(pos))
                        {
                            pos = MapUtil.getNearestPixPoint(currentPoint, pos);
                        }

                        Rush(pos);
                    }
                }
            }
        }

		/** 停止移动*/
		public virtual void stopMove()
		{
            // Clears the path and, unless dead, switches to action 0.
            _isMove = false;
			stopWalking();
            if(!isDead)forceUpdate(0, 1);
		}

        /// <summary>
        /// Same reset as stopWalking, without the virtual hook.
        /// </summary>
        public void changePath()
        {
            _nextPointAry.Clear();
            walkingPath.Clear();
            _nextPoint = new Vector2(-1, -1);
        }

		/** 停止前进*/
		public virtual void stopWalking()
		{
			// The (-1,-1) next point is the no-target marker; isArrive returns true for it.
			walkingPath.Clear();
			_nextPointAry.Clear();
			_nextPoint = new Vector2(-1, -1);
		}

		/// <summary>
		/// Placing on a tile also resets the target tile and stops all movement.
		/// </summary>
		public override void setTilePoint(int px, int py)
		{
			base.setTilePoint(px, py);
			targetTilePoint = new Vector2(px, py);
			stopMove();
		}

        //选中效果
        public override bool selected
        {
            get
            {
                return base.selected;
            }
            // Re-assigning the same value does nothing, so select shadows are not created twice.
            set
            {
                if (_selected == value)
                    return;

                base.selected = value;
                if (_selected)
                {
                    string url = null;
                    // Monsters and attackable users get the monster select shadow; NPCs and
                    // non-attackable users get the NPC one. Monsters that pass isNotPickMonster
                    // also show their info.
                    if (data.kind == AnKind.MONSTER)
                    {
                        url = "monster_select_shadow";
                        if (ThingUtil.isNotPickMonster(anData.roleId))
                        {
                            showInfo(true);
                        }
                    }
                    if (data.kind == AnKind.USER && GlobalVar.fight.canAttack(this))
                    {
                        url = "monster_select_shadow";
                    }
                    else if (data.kind == AnKind.NPC || (data.kind == AnKind.USER && !GlobalVar.fight.canAttack(this)))
                    {
                        url = "npc_select_shadow";
                    }
                    if (_avatar == null)
                    {
                        return;
                    }
                    // npcType 9 and 11 never get a select shadow.
                    if ((data as AnData).npcType == 9 || (data as AnData).npcType == 11)
                    {
                        return;
                    }
                    if (url != null)
                    {
                        Transform trans;
                        // The shadow sits under the avatar's root/shadow node, or under a shadow
                        // node beside root when the avatar has none; depth −100 draws it behind
                        // other sprites.
                        if (_avatar.transform.Find("root/shadow") != null)
                        {
                            trans = _avatar.transform.Find("root/shadow");
                        }
                        else
                        {
                            trans = root.gameObject.transform.parent.Find("shadow");
                        }
                        if (trans != null) {
                            select_shadow = UICreate.createUISprite(trans.gameObject, url);
                            select_shadow.depth = -100;
                        }
                    }
                }
                else
                {
                    // Deselecting destroys the shadow sprite and hides monster info.
                    if (select_shadow != null)
                    {
                        GameObject.Destroy(select_shadow.gameObject);
                        if (data.kind == AnKind.MONSTER)
                        {
                            showInfo(false);
                        }
                    }
                }
                // A monster's nickname is shown only while it is selected.
                if (data.kind == AnKind.MONSTER)
                {
                    if (playerTop != null)
                        playerTop.SetNickNameEnabled(_selected);
                }
            }
        }

        public bool isMove()
        {
            return _isMove;
        }

        public bool isJump()
        {
            return _isJump;
        }

		/// <summary>
		/// Arrival is judged against the truncated distance, e.g. 7.9 counts as 7, which arrives
		/// when speed.speed is 8.
		/// </summary>
		protected bool isArrive()
		{
			if (_nextPoint.x == -1 && _nextPoint.y == -1)
			{ return true; }
			
			int distance = (int) Vector2.Distance(_nextPoint, new Vector2(_currentPoint.x, _currentPoint.y));
			return distance < speed.speed;
		}

		/// <summary>
		/// Duplicates are ignored, so a follower is notified once per event.
		/// </summary>
		public void addFollower(IFollower follower)
		{
			if (!_followers.Contains(follower))
			{
				_followers.Add(follower);
			}
		}
		
		public void removeFollower(IFollower follower)
		{
			int index = _followers.IndexOf(follower);
			if (index == -1)
			{ return; }
			
			_followers.RemoveAt(index);
		}
		
		/// <summary>
		/// Each follower gets onTargetMoved with this player; onMoveCell calls this once per cell
		/// entered.
		/// </summary>
		public void notifyFollowers()
		{
			if (_followers.Count > 0)
			{
				int followerCount = _followers.Count;
				for (int i = 0; i < followerCount; i++)
				{
					IFollower follower = (IFollower) _followers[i];
					follower.onTargetMoved(this);
				}
			}
		}

        /// <summary>
        /// Clears the death flag, re-enables the collider and switches to action 0; hp is not
        /// touched.
        /// </summary>
        public virtual void revive()
        {
            isDead = false;
            if (boxCollider != null)
            {
                boxCollider.enabled = true;
            }
            forceUpdate(0, 1);
        }

        public Speed speed
        {
            get
            {
                return _speed;
            }
        }

        /// <summary>
        /// Dead things just stop. An idle thing copies the path, starts moving and takes its first
        /// point with isStart set. A moving thing only swaps the remaining path, so its current
        /// segment and lookahead point carry on.
        /// </summary>
        public virtual void walking(ArrayList paths)
        {
            if (isDead)
            {
                stopMove();
            }
            else if (!_isMove)
            {
                // The path is cloned because hasNextPoint removes items, which would otherwise
                // empty the caller's list.
                walkingPath = paths.Clone() as ArrayList;
                if (anData.flying != 0)
                {
                    startFly();
                }
                else
                {
                    startMove();
                }
                nextPathPoint(true);
            }
            else
            {
                walkingPath = paths.Clone() as ArrayList;
            }
        }

        /// <summary>
        /// On arrival it either takes the next point or ends the walk; otherwise it steps and
        /// refreshes Speed from the new position.
        /// </summary>
        protected virtual void animalMove()
        {
            if (_isMove)
            {
                if (isArrive())
                {
                    if (walkingPath.Count > 0 || _nextPointAry.Count > 0)
                    {
                        // onMove runs in the same frame as the switch, so there is no still frame
                        // at each path point.
                        nextPathPoint();
                        onMove();
                    }
                    else
                    {
                        walkEnd();
                    }
                }
                else
                {
                    onWalk();
                    onMove();
                    _speed.update(_currentPoint.x, _currentPoint.y);
                }
            }
        }

        /// <summary>
        /// Flags the scene for depth re-sorting after this thing moves.
        /// </summary>
        protected void onWalk()
        {
            ThingUtil.isDepthSort = true;
        }

        /// <summary>
        /// Adds Speed's per-frame x/y step to the position; crossing into a new cell runs
        /// onMoveCell, and leaving SceneRange.map stops movement.
        /// </summary>
        protected virtual void onMove()
        {
            Vector2 lastGridPoint = MapUtil.getCellPoint(_currentPoint.x, _currentPoint.y);

            setPosition(_currentPoint.x+(float)_speed.xSpeed, _currentPoint.y + (float)_speed.ySpeed);

            Vector2 currGridPoint = MapUtil.getCellPoint(_currentPoint.x, _currentPoint.y);
            if (!lastGridPoint.Equals(currGridPoint))
            {
                onMoveCell();
            }

            Vector2 mpos = new Vector2(_currentPoint.x, _currentPoint.y);
            if (!SceneRange.map.Contains(mpos))
            {
                stopMove();
            }
            ThingUtil.isDepthSort = true;
        }

        /// <summary>
        /// Cell values 6 and 3 turn on the alpha effect. Entering water makes a user swim, swapping
        /// the waiting water effect for a moving one and running with variant 3. Leaving water
        /// removes both effects and runs with variant 1; other kinds ignore water.
        /// </summary>
        protected virtual void onMoveCell()
        {
            Vector2 point = MapUtil.getCellPoint(_currentPoint.x, _currentPoint.y);
            int value = MapUtil.getPointValue((int)point.x, (int)point.y);
            setAlpha(value == 6 || value == 3);
            if (value == MapNodeType.SWIMMING)
            {
                if (this is UserPlayer)
                {
                    isSwim = true;
                    if (self.transform.Find("waterFace_wait") != null) UnityEngine.Object.Destroy(self.transform.Find("waterFace_wait").gameObject);
                    if (self.transform.Find("waterFace_move") == null) UICreate.createEffect(self, UrlManager.ModelPath("waterFace_move", "effects"), 0, 100, 0, null, true).name = "waterFace_move";
                    forceUpdate(GlobalAnimation.Run, 3);
                }
            }
            else if (isSwim)
            {
                isSwim = false;
                if (self.transform.Find("waterFace_wait") != null) UnityEngine.Object.Destroy(self.transform.Find("waterFace_wait").gameObject);
                if (self.transform.Find("waterFace_move") != null) UnityEngine.Object.Destroy(self.transform.Find("waterFace_move").gameObject);
                forceUpdate(GlobalAnimation.Run, 1);
            }
            mapValue = value;
            notifyFollowers();
        }

        /// <summary>
        /// Flying things move without switching to the run animation.
        /// </summary>
        protected void startFly()
        {
            _isMove = true;
        }

        protected void startMove()
        {
            _isMove = true;
            moveAction();
        }

        /// <summary>
        /// Switches to Run unless it is already playing or _isXuanZhuan is set.
        /// </summary>
        public virtual void moveAction()
        {
            if (actionState != GlobalAnimation.Run)
            {
                if (_isXuanZhuan)
                {
                    return;
                }
                forceUpdate(GlobalAnimation.Run, 1);
            }
        }

        /// <summary>
        /// The final path point, or the current position when no path is left.
        /// </summary>
        public Vector2 walkEnding
        {
            get
            {
                if (walkingPath.Count == 0)
                {
                    return currentPoint;
                }

                return (Vector2)walkingPath[walkingPath.Count - 1];
            }
        }

        /// <summary>
        /// The previous target becomes this segment's start, and the current position is used when
        /// there was none.
        /// </summary>
        protected virtual void nextPathPoint(bool isStart = false)
        {
            _lastPoint = _nextPoint;
            if (hasNextPoint())
            {
                if (_lastPoint.x == -1 && _lastPoint.y == -1)
                {
                    _lastPoint = new Vector2(_currentPoint.x, _currentPoint.y);
                }

                // Headings are compared to two decimals; a real turn snaps the body to the segment
                // start so rounding drift does not build up. For example 1.5707 and 1.5712 both
                // give 157, so there is no snap.
                if ((int)(MathUtil.getRadiansByPoint(_lastPoint, _nextPoint) * 100)
                        != (int)(_speed.radians * 100))
                {
                    setPosition(_lastPoint.x, _lastPoint.y);
                }

                _speed.setPoint(_lastPoint.x, _lastPoint.y, _nextPoint.x, _nextPoint.y);
                direction = _speed.direction;

                // Only the first segment of a walk calls walkStart; later segments call
                // walkGridStart.
                if (isStart)
                {
                    walkStart(_nextPoint);
                }
                else
                {
                    walkGridStart(_nextPoint);
                }
            }
            else
            {
                walkEnd();
            }
        }

        /// <summary>
        /// Keeps one point of lookahead. With path [A, B, C] and no lookahead, the first call gives
        /// next A with lookahead [B] and path [C], the next gives B with [C] and [], and the third
        /// gives C.
        /// </summary>
        protected bool hasNextPoint()
        {
            if (_nextPointAry.Count > 0)
            {
                _nextPoint = (Vector2)_nextPointAry[0];
                _nextPointAry.RemoveAt(0);
                if (walkingPath.Count > 0)
                {
                    _nextPointAry.Add(walkingPath[0]);
                    walkingPath.RemoveAt(0);
                }
                return true;
            }

            if (walkingPath.Count > 0)
            {
                _nextPoint = (Vector2)walkingPath[0];
                walkingPath.RemoveAt(0);
                if (walkingPath.Count > 0)
                {
                    _nextPointAry.Add(walkingPath[0]);
                    walkingPath.RemoveAt(0);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// True while any point waits in the lookahead or the path.
        /// </summary>
        public bool hasNext()
        {
            if (_nextPointAry.Count > 0 || walkingPath.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Empty hook run when a walk begins.
        /// </summary>
        protected virtual void walkStart(Vector2 nextPoint)
        {

        }

        /// <summary>
        /// Each new segment's endpoint becomes the target tile.
        /// </summary>
        protected virtual void walkGridStart(Vector2 nextPoint)
        {
            targetTilePoint = nextPoint;
        }

        /**步行结束*/
        protected virtual void walkEnd()
        {
            // Snaps onto the last target only when neither coordinate is −1, then clears it and
            // stops.
            if (_nextPoint.x != -1 && _nextPoint.y != -1)
            {
                setPosition(_nextPoint.x, _nextPoint.y);
                _currentPoint.x = _nextPoint.x;
                _currentPoint.y = _nextPoint.y;
                targetTilePoint = _nextPoint;
                _nextPoint.x = -1;
                _nextPoint.y = -1;
            }

            stopMove();
        }

        /** 设置方向*/
        public override int direction
        {
            // Ignored while isJumping; a fixed-direction thing is forced to anData.dir.
            set
            {
                if (isJumping) return;
                if (anData.fixedDir) value = anData.dir;
                // An unchanged direction returns early, so bubble and blood rotation are reset
                // only on a real turn.
                if (_currDir == value) return;

                base.direction = value;
                // The bubble and blood bar are put back to TITLE_RATATION so they stay put when
                // the body turns.
                if (bubble != null) bubble.transform.rotation = Direction2D.TITLE_RATATION;
                if (blood != null) blood.transform.rotation = Direction2D.TITLE_RATATION;
            }

            get
            {
                return base.direction;
            }
        }
        //设置影子的可见性
        public void setShadowVisible(bool show)
        {
            // Remembered so that shadows created later by initShadow follow it.
            isShowShadow = show;
            if (shadow != null)
            {
                shadow.gameObject.SetActive(isShowShadow);
            }
        }

        public bool isDead
        {
            set
            {
                _isDead = value;
            }
            get { return _isDead; }
        }

        /// <summary>
        /// Map x/y map to the root's local x/z with height 0; the stored point updates even without
        /// a root.
        /// </summary>
        public void setPosition(float x, float y)
        {
            if (root != null)
                root.transform.localPosition = new Vector3(x, 0, y);
            _currentPoint.x = x;
            _currentPoint.y = y;
        }

        /// <summary>
        /// Null when data is not an AnData.
        /// </summary>
        public AnData anData
        {
            get
            {
                return data as AnData;
            }
        }

        public override ThingData data
        {
            // Assigning data refreshes the name and speed. A common monster (boss 0) gets zero or
            // last-visible priority from the shield setting, and monsters passing isNotPickMonster
            // start with their info hidden.
            set
            {
                base.data = value;
                updateDisplayName(createDisplayName());
                updateSpeed(anData.moveSpeed);
                if (anData.kind == AnKind.MONSTER)
                {
                    if (anData.boss == 0)
                    {
                        performancePriority = SettingVO.isShiledCommonMonster ? SettingControl.ZERO_PRIORITY : SettingControl.LAST_VISIBEL_PRIORITY;
                    }
                    if (ThingUtil.isNotPickMonster(anData.roleId))
                    {
                        showInfo(false);
                    }
                }
            }

            get
            {
                return base.data;
            }
        }

        public override void updateDisplayName(String value)
        {
            base.updateDisplayName(value);
        }

        /** 更新速度*/
        public virtual void updateSpeed(double value)
        {
            // Speed changes are ignored while isJumping.
            if (isJumping) return;
            _speed.timeSpeed = value;
        }

        protected string createDisplayName()
        {
            // Monsters passing isNotPickMonster get a localized template filled with name and
            // level; all others show the plain name.
            return data.kind == AnKind.MONSTER && ThingUtil.isNotPickMonster(anData.roleId) ? string.Format(LanUtil.getValue(114022), playerName(), anData.level) : playerName();
        }

        protected virtual string playerName()
        {
            return anData.nickname;
        }

        /// <summary>
        /// Null info does nothing. A hit by the player's pet plays the pet's skill sound. Damage
        /// text shows only when the local player is the source or the target and text is not
        /// shielded.
        /// </summary>
        public virtual void fightUpdate(FightInfoVO info)
        {
            if (info == null)
            {
                return;
            }
            int value = info.value;
            Int64 deadlyid = info.sourObjId;
            int skillId = info.skillId;
            if (deadlyid != 0 && deadlyid == PlayerData.getInstance().data.petId)
            {
                AudioUtil.playPetSkill(skillId.ToString());
            }
            if ((deadlyid == PlayerData.getInstance().data.roleId || info.objId == PlayerData.getInstance().data.roleId))
            {
                if(!SettingVO.isShieldFightText)addFightTextMult(info);
            }
            // hpType 2 returns after the text, so hp, blood bar and flash stay unchanged.
            if (info.hpType == 2)
            {
                return;
            }

            // hp takes the value from info.curHp; the blood bar follows, and any thing whose id
            // matches FightConfig.selectedId notifies its head display.
            anData.hp = info.curHp;
            updateBlood(anData.hp, anData.maxHp);
            if (!SkillConfig.IsFaQi(info.skillId)) changeShaderByType(info.hpType);
            if (FightConfig.selectedId == data.roleId)
            {
                AppFacade.getInstance().SendNotification("updateNpcHp", anData);
            }
        }

        //上下宝宝
        private PetData lastPetData;
        private MountsData mountsData;

        private void showPetAndRide()
        {
            FrameTimerManager.getInstance().remove(showPetAndRide);
            UserPlayer user = this as UserPlayer;
            if (user != null && lastPetData != null)
            {
                MountAndPetDataCenter.currentSelectPet = lastPetData.roleId;
                AppFacade.getInstance().SendNotification("sFightOrSitePet");
            }

            if (user != null && mountsData != null)
            {
                AppFacade.getInstance().SendNotification("sSitonMount");
                mountsData = null;
            }
        }

        /// <summary>
        /// _isXuanZhuan is always cleared, and flag 1 also disposes the attack effect. A dead thing
        /// goes to Dead, and a queued attack starts next.
        /// </summary>
        public void cancelSkill(int skillId, int flag)
        {
            _isXuanZhuan = false;
            if (flag == 1 && attackEffect != null)
            {
                attackEffect.disposeObject();
            }
            if (isDead)
                actionState = GlobalAnimation.Dead;
            else if (nextAttackVO != null)
            {
                attack(nextAttackVO);
            }
            else
            {
                // A cancel for a different skill than the one running is ignored, so the current
                // attack continues.
                if (anData.attacking != null && anData.attacking.skillId != skillId)    //skillId见到吼时，不退出打击
                {
                    return;
                }
                anData.attacking = null;
                // Otherwise the attack ends and the action falls back to Run if points remain,
                // else Stand.
                if (_nextPointAry.Count > 0 || walkingPath.Count > 0)
                {
                    actionState = GlobalAnimation.Run;
                }
                else
                {
                    actionState = GlobalAnimation.Stand;
                }
            }
        }

        /// <summary>
        /// Plays slow motion (0.15 speed, 30) only when the defender is found.
        /// </summary>
        public void lastFight(Int64 defender_id)
        {
            AnimalPlayer defenderThing = ThingUtil.getThingById(defender_id) as AnimalPlayer;
            if (defenderThing != null)
            {
                LastFightUtil.showLastFightSlowly(0.15f, 30);
            }
        }
        /// <summary>
        /// Stores the priority and, at zero priority, hides the body.
        /// </summary>
        public override void setPerformanceVisible(int visible)
        {
            base.setPerformanceVisible(visible);
            performancePriority = visible;
            // The first zero-priority call scans the avatar's children; later ones reuse
            // hiddenBodies.
            if (visible == SettingControl.ZERO_PRIORITY)
            {
                if (body_image != null)
                {
                    SetBodiesActive(false);
                }
                else
                {
                    if (_avatar == null)
                    {
                        return;
                    }
                    if (avatarTrans==null)
                    {
                        avatarTrans = _avatar.transform;
                    }
                    // The root, the mounted mount's node (its srcCid name built with _mount) and
                    // any chiBang05 node stay visible; every other child is hidden and recorded.
                    bool hasMount = (data.kind == AnKind.USER && (data as UsData).mountsData != null);
                    string srcCid = "";
                    if (hasMount)
                    {
                        srcCid = ((data as UsData).mountsData.srcCid).ToString();
                    }
                    int chlidNum = avatarTrans.childCount;
                    Transform trans;
                    for (int i = 0; i < chlidNum; ++i)
                    {
                        trans = avatarTrans.GetChild(i);
                        if (trans.name != rootStr && !(hasMount && trans.name == LanUtil.StringProfile(srcCid, mountStr)) && trans.name.IndexOf("chiBang05")<0)
                        {
                            body_image = trans.gameObject;
                            body_image.SetActive(false);
                            hiddenBodies.Add(body_image);
                        }
                    }
                }
            }
            else
            {
                // Any other priority shows the recorded children again.
                if (body_image != null)
                {
                    SetBodiesActive(true);
                }
            }
        }
        /// <summary>
        /// Children destroyed since being recorded compare equal to null under Unity's rules and
        /// are skipped.
        /// </summary>
        private void SetBodiesActive(bool active)
        {
            foreach (GameObject go in hiddenBodies)
            {
                if (go != null) go.SetActive(active);
            }
        }
        private string rootStr = "root";
        private string mountStr = "_mount";
        /// <summary>
        /// Recursively sets renderer children active, or particle children through the legacy
        /// active flag, and descends into every child whatever its state.
        /// </summary>
        protected void SetRender(Transform t,bool isRender)
        {
            if (t == null) return;
            int chlidNum = t.childCount;
            Transform trans;
            for (int i = 0; i < chlidNum; ++i)
            {
                trans = t.GetChild(i);
                if (trans.renderer != null)
                    trans.gameObject.SetActive(isRender);
                else if (trans.particleSystem != null)
                {
                    trans.active = isRender;
                }
                if (trans.childCount > 0)
                {
                    SetRender(trans, isRender);
                }
            }
        }
        /// <summary>
        /// Returns pooled and created UI pieces. For monsters and users it also shows hidden
        /// bodies, restores shaders, turns off alpha and destroys the bubble and select shadow
        /// before the base cleanup.
        /// </summary>
        protected override void clearRes()
        {
            if (blood != null)
            {
                UICreate.destroyByType<ThingBlood>(blood, true);
                blood = null;
            }
            if (shadow != null)
            {
                PoolCenter.ReturnShadow(shadow);
                shadow = null;
            }
            if (data.kind == AnKind.MONSTER || data.kind == AnKind.USER)
            {
                if (body_image)
                {
                    SetBodiesActive(true);
                    hiddenBodies.Clear();
                    body_image = null;
                }
                // Restores the original shaders at once and leaves time at −1, which stops the
                // flash ticking.
                renewShaderColor();
                setAlpha(false);
                if (bubble != null)
                {
                    GameObject.Destroy(bubble.gameObject);
                    bubble = null;
                }
                if (select_shadow != null)
                {
                    GameObject.Destroy(select_shadow.gameObject);
                    select_shadow = null;
                }
            }

            base.clearRes();
        }

        /// <summary>
        /// Resets motion, death, shadow, flash and warning state.
        /// </summary>
        public override void dispose()
        {
            // The warning flag is read before the reset so the warning can still be taken down
            // after base.dispose.
            bool wasShowingWarning = isShowWarning;
            _isMove = false;
            _isJump = false;
            _isRush = false;
            rushComplete = null;
            _isDead = false;
            isShowShadow = true;
            priority = -1;
            isShowWarning = false;
            _isXuanZhuan = false;
            isJumping = false;
            isSwim = false;
            base.dispose();
            // Buff and dead-buff cleanup keys on roleId, so it runs only when data is still
            // present.
            if (data != null)
            {
                EffectManager.getInstance().hideDeadBuff(data.roleId);
                BuffManager.getInstance().reomveThingBuffs(data.roleId);

                if (wasShowingWarning && anData.attacking != null)
                {
                    FightPlay.getInstance().hideWarning(anData.attacking);
                    isShowWarning = false;
                }
            }
            originalShader = null;
        }

        /// <summary>
        /// Plays this thing's attack on its targets; it reads anData.attacking, so attack() must
        /// have run first.
        /// </summary>
        public void doAttacked(AttackVO vo)
        {
            if (vo.attackPlayer.performancePriority == SettingControl.ZERO_PRIORITY && vo.attackPlayer is UserPlayer)
            {
                return;
            }

            // isHide hides the avatar until OnSpecialEventCall or OnExitAnimation shows it again.
            if (anData.attacking.isHide)
            {
                ShowAvatar(false);
            }

            // Same priority raising as doOtherAttack.
            if (vo.attackId == PlayerData.getInstance().data.roleId)
            {
                int targetCount = vo.targets.Count;
                for (int i = 0; i < targetCount; i++)
                {
                    ThingPlayer data = ThingUtil.getThingById((long)vo.targets[i]);
                    if (data != null)
                    {
                        data.performancePriority = SettingControl.ATTACK_PRIORITY;
                    }
                }
            }
            else if (vo.targets.IndexOf(PlayerData.getInstance().data.roleId) >= 0)
            {
                vo.attackPlayer.performancePriority = SettingControl.ATTACKED_PRIORITY;
            }
            // Projectile attacks play only the arrow effect, and no injury timers are scheduled.
            if (anData.attacking.isFire)
            {
                em.playAll(vo, SkillConst.ARROW);
            }
            else
            {
                em.playAll(vo, SkillConst.TARGET | SkillConst.TARGET_FOOT);
                // Stored for the timer callbacks scheduled below.
                attVO = vo;
                bool effect = SkillUtil.isTongYongInjury(vo.injury_effect);
                object[] tParams = null;
                // Each entry of effect_attacks is a frame delay. Each delay schedules the attacked
                // reaction and, for generic injuries, a hit that uses the matching injuryAngle.
                if (vo.effect_attacks != null && vo.effect_attacks.Length > 0)
                {
                    for (int i = 0; i < vo.effect_attacks.Length; i++)
                    {
                        FrameTimerManager.getEventer("default").add(vo.effect_attacks[i], 1, onEffectAttacktiming);
                        if (effect)
                        {
                            tParams = null;
                            if (vo.injuryAngle != null)
                            {
                                tParams = new object[] { vo.injuryAngle[i] };
                            }
                            FrameTimerManager.getEventer("default").add(
                                vo.effect_attacks[i], 1, onInjuryEffect, tParams);
                        }
                    }
                }
                else
                {
                    // Without a frame list, the hit plays at once. The basic skill picks its angle
                    // by combo step, e.g. step 3 uses index 2 and step 0 is clamped to 0; other
                    // skills use the first angle.
                    if (vo.injuryAngle != null && vo.injuryAngle.Length > 0)
                    {
                        if (vo.skillId == SkillConst.BASIC_SKILL[1])
                        {
                            int index = vo.attack_step - 1;
                            if (index < 0) index = 0;
                            tParams = new object[] { vo.injuryAngle[index] };
                        }
                        else
                        {
                            tParams = new object[] { vo.injuryAngle[0] };
                        }
                    }
                    onInjuryEffect(tParams);
                    onEffectAttacktiming();
                }
            }
        }
        /// <summary>
        /// Reuses an existing listener component on the avatar and adds one only if missing, then
        /// binds it to this player.
        /// </summary>
        protected override void AddAnimationListener()
        {

            if (_avatar == null)
            {
                return;
            }
            animationListener = _avatar.GetComponent<AnimationListener>();
            if (animationListener == null)
            {
                animationListener = _avatar.AddComponent<AnimationListener>();
            }
            animationListener.player = this;
        }

        /// <summary>
        /// Attacking is blocked only while _isXuanZhuan is set.
        /// </summary>
        protected bool CanAttack()
        {
            return !_isXuanZhuan;
        }

        /// <summary>
        /// Bosses are skipped when auto-avoid is on in a normal scene; otherwise the thing must be
        /// alive, selectable and not protected.
        /// </summary>
        public virtual bool CanBeAttacked()
        {
            if (anData.boss == 1 && HookUtil.autoAvoidBoss && FuBenUtil.isNormalScene())
                return false;
            return !isDead && data.canSelect && !anData.isInProtect;
        }

        /// <summary>
        /// Counts the Attack action or any animation state above 10000.
        /// </summary>
        public bool IsAttacking()
        {
            return animationControl != null && (actionState == GlobalAnimation.Attack || animationControl.CurActionState>10000);
        }
        /// <summary>
        /// Animation event at the hit moment: optional screen shake, then the hit effects; nothing
        /// happens without a running attack.
        /// </summary>
        public virtual void OnAttack()
        {
            if (anData.attacking == null)
                return;

            if (anData.attacking.force_shake && anData.attacking.shake_time != null)
            {
                ShakeUtil.beginShakeObj(anData.attacking.shake_time,anData.attacking.shake_gapPos,anData.actionSpeed,0);
            }
            doAttacked(anData.attacking);
        }

        public virtual void OnIntoAnimation()
        {
        }

        /// <summary>
        /// The stored callBack runs once and is cleared before the death checks.
        /// </summary>
        public virtual void OnExitAnimation()
        {
            if (callBack != null)
            {
                callBack();
                callBack = null;
            }

            // A dead thing with deadType 2, or a monster already in Dead, is left alone; any other
            // dead thing is forced into Dead.
            if (isDead)
            {
                if (anData.deadType == 2)
                    return;
                else if (actionState == GlobalAnimation.Dead && data.kind==AnKind.MONSTER)
                {
                }
                else
                    animationControl.SetAction(GlobalAnimation.Dead, 1);
            }
            else
            {
                // A living thing shows a hidden avatar, then moves on to the next attack or Stand.
                if (!isShow)
                {
                    ShowAvatar(true);
                }
                onNextAttack();
            }
        }

        /// <summary>
        /// Starts the queued attack, or goes back to Stand and ends the current attack.
        /// </summary>
        protected virtual void onNextAttack()
        {
            if (nextAttackVO != null)
                attack(nextAttackVO);
            else
            {
                animationControl.SetAction(GlobalAnimation.Stand, 1);
                anData.attacking = null;
            }
        }

        /// <summary>
        /// Animation event that brings back an avatar hidden by an isHide attack and clears that
        /// flag.
        /// </summary>
        public virtual void OnSpecialEventCall()
        {
            if (!isShow || (anData.attacking != null&& anData.attacking.isHide))
            {
                ShowAvatar(true);
                if (anData.attacking != null)
                    anData.attacking.isHide = false;
            }
        }

        /// <summary>
        /// Toggles every direct child of the avatar; it expects _avatar to exist.
        /// </summary>
        private void ShowAvatar(bool isShow)
        {
            if (isShow == this.isShow)
                return;
            this.isShow = isShow;

            Transform t = _avatar.transform;
            for (int i = 0; i < t.childCount; ++i)
            {
                t.GetChild(i).gameObject.SetActive(isShow);
            }
        }
        /// <summary>
        /// Setting time to 0 before the update makes it restore the shaders now and end at −1.
        /// </summary>
        protected void renewShaderColor()
        {
            time = 0;
            UpdateShaderColor();
        }

        /// <summary>
        /// Counts the flash down one frame and restores the saved shader of each child once time
        /// reaches 0 or less. From 7, the restore happens on the seventh call and once more on the
        /// eighth, after which time is −1 and frameScript stops calling.
        /// </summary>
        protected void UpdateShaderColor()
        {
            time--;
            if (_avatar != null && originalShader != null)
            {
                Transform trans;
                Transform t = _avatar.transform;
                for (int i = 0; i < t.childCount; ++i)
                {
                    trans = t.GetChild(i);
                    if (trans.renderer != null && trans.renderer.material != null)
                    {
                        Material mail = trans.renderer.material;
                        if (time <= 0 && originalShader.Length > i)
                        {
                            mail.shader = originalShader[i];
                        }
                    }
                }
            }
            else time = 0;

            // The flash priority is freed when the count runs out, so lower-priority flashes are
            // accepted again.
            if (time <= 0)
            {
                priority = -1;
            }
        }

        /// <summary>
        /// Starts a 7-frame rim-light flash for the accepted hp types, subject to the time throttle
        /// and to the priority of any flash still showing.
        /// </summary>
        private void changeShaderByType(int type)
        {
            if (type != 0 && type != 2 && type != 4 && type != 5 && type != 6 && type != 10)
                return;
            // A repeat within 0.3 s is dropped unless its priority beats the last one; e.g. two
            // same-priority hits 0.1 s apart flash once.
            bool intervalTimeOut = Time.time - lastTime >= intervalTime;
            bool less = TextTweenDefine.prioritys[type] <= lastPriority;
            if (!intervalTimeOut && less) return;
            // A flash still running blocks any new one with lower priority.
            less = TextTweenDefine.prioritys[type] < priority;
            if (less) return;
            if (_avatar == null) return;

            if (hurtShader == null)
            {
                hurtShader = Shader.Find("Custom/RimLight");
            }

            Transform trans;
            Transform t = _avatar.transform;
            // Sized to the avatar's child count at the first flash; later children beyond that
            // size are not saved.
            if (originalShader == null) originalShader = new Shader[t.childCount];
            for (int i = 0; i < t.childCount; ++i)
            {
                trans = t.GetChild(i);
                if (trans.renderer != null && trans.renderer.material != null)
                {
                    Material mail = trans.renderer.material;

                    // Each child's shader is saved only once, and the error shader is saved as the
                    // normal shader so it does not come back.
                    if (mail.shader != null && originalShader.Length > i && originalShader[i] == null)
                    {
                        originalShader[i] = (mail.shader == GlobalVar.errorshader) ? GlobalVar.norshader : mail.shader;
                    }

                    // The main texture is reapplied after the shader swap so the body keeps its
                    // look.
                    if (mail.shader != hurtShader)
                    {
                        Texture texture = mail.mainTexture; //把贴图
                        mail.shader = hurtShader;    //更改shader
                        mail.mainTexture = texture; //重新赋予材质贴图
                    }
                    mail.SetColor("_RimColor", TextTweenDefine.hurtColors[type]);
                    mail.SetFloat("_RimWidth", 0.8f);
                }
            }
            lastPriority = TextTweenDefine.prioritys[type];
            priority = TextTweenDefine.prioritys[type];
            lastTime = Time.time;
            // Lasts 7 frames of UpdateShaderColor.
            time = 7;
        }

		/// <summary>
		/// Changes the top bar only when its state actually differs.
		/// </summary>
		public override void shieldMonsterName (bool isVisible)
		{
			if (playerTop != null && playerTop.gameObject.activeSelf != isVisible)
			{
				playerTop.gameObject.SetActive(isVisible);
			}
		}

        

		/// <summary>
		/// The born effect plays once, on the first entry into view, because bornType is then
		/// zeroed.
		/// </summary>
		override protected void  onEnterView ()
		{
			base.onEnterView();
            if (anData.bornType > 0)
            {
                playBornEffect();
                anData.bornType = 0;
            }
		}

        /// <summary>
        /// The parent node is chosen by kind: npcType 10 and most kinds use root/name, while
        /// players, users and GirlGodId use root/root_zhixing/name.
        /// </summary>
        protected void initBubble()
        {
            if (_avatar == null) return;

            if ((data as AnData).npcType == 10)
            {
                bubble = NGUITools.AddChild<ThingBubble>(_avatar.transform.Find("root/name").gameObject);
            }
            else if (data.kind == AnKind.PLAYER || data.kind == AnKind.USER)
            {
                bubble = NGUITools.AddChild<ThingBubble>(_avatar.transform.Find("root/root_zhixing/name").gameObject);
            }
            else if (data.kind == AnKind.GirlGodId)
            {
                bubble = NGUITools.AddChild<ThingBubble>(_avatar.transform.Find("root/root_zhixing/name").gameObject);
            }
            else
            {
                bubble = NGUITools.AddChild<ThingBubble>(_avatar.transform.Find("root/name").gameObject);
            }
            bubble.transform.rotation = Direction2D.TITLE_RATATION;
        }

        /// <summary>
        /// The bubble is created lazily and shown for time frames (300 by default).
        /// </summary>
        public void setBubble(string bubbleText, int time = 300)
        {
            if (_avatar == null) return;

            if (bubble == null)
            {
                initBubble();
            }

            bubble.gameObject.SetActive(true);
            bubble.setText(bubbleText);
            bubbleLeftTime = time;
        }

        /// <summary>
        /// With time 300 the bubble hides on the 301st frame; the counter then stops because the
        /// bubble is inactive.
        /// </summary>
        private void bubbleFrame()
        {
            if (bubble == null)
                return;
            if (!bubble.gameObject.activeSelf)
                return;
            if (bubbleLeftTime <= 0)
            {
                bubble.gameObject.SetActive(false);
            }
            bubbleLeftTime--;
        }

        /// <summary>
        /// When a skill's output countdown reaches exactly 0, the animation-exit handling runs.
        /// </summary>
        private void lastOutputFrame()
        {
            if(anData.attacking == null) return ;
            if(anData.attacking.lastOutputFrame <= 0) return;
            anData.attacking.lastOutputFrame--;
            if(anData.attacking.lastOutputFrame == 0)
            {
                OnExitAnimation();
            }
        }

        /** 掉血的效果
         * @param type 掉血类型，定义在Config.EffectDefine中的常量 FightTextDefine.physic(物理)  MAGICHURT（魔法）
         * @param hurtValue 掉血数值
         * @param skillId用于判定轨道
         * */
        public void addFightText(int type, int hurtValue, int skillId = 0)
        {
            // Needs an avatar, the text container and the text effect; otherwise no text appears.
            if (_avatar == null || _avatar.transform == null || DataUtils.getTextEffectGo == null)
            {
                return;
            }

            Transform textTrans = DataUtils.getTextEffectGo.transform;
            if (textTrans == null || textEffect==null)
            {
                return; 
            }
            // Type 2 shows even a zero value; other types show only non-zero values.
            if (type == 2 || hurtValue != 0)
            {
                textEffect.beginTween(_avatar, textTrans, data.roleId, _currentPoint, type, hurtValue, skillId);
            }
        }

        /// <summary>
        /// Splits a damage number over timed segments configured under skillId.hurt_word.section.
        /// </summary>
        public void addFightTextMult(FightInfoVO info)
        {
            Dictionary<string,object> dic =SkillConfig.getPlayerConfig();
            int skillId = info.skillId;
            int section = info.section;
            int hpType = info.hpType; 
            Int64 deadlyid = info.sourObjId;
            Int64 targetid = info.objId;
            int value = info.value;
            string key = skillId + ".hurt_word." + section;
            int segmentCount = JsonUtil.getInt(dic, key + ".count");
            // With no segment count configured, a single text shows at once.
            if (segmentCount == 0)
            {
                addFightText(hpType, value, skillId);
                return;
            }
            for (int i = 0; i < segmentCount; i++)
            {
                // Frame delays are divided by actionSpeed and shares truncated. For example value
                // 1000 with percents 0.3 and 0.7 gives 300 and 700, and frame 12 at speed 1.5
                // becomes 8.
                int delayFrame = (int)(JsonUtil.getFloat(dic, key + ".frame." + i) / anData.actionSpeed);
                float percent = JsonUtil.getFloat(dic, key + ".percent." + i);
                int segmentValue = (int)(value * percent);
                object[] param = new object[] { hpType, segmentValue, skillId };
                FrameTimerManager.getEventer("default").add(delayFrame, 1, addFightText, param);
            }
        }
        
        /// <summary>
        /// Timer adapter that unpacks type, value and skill id from the boxed parameters.
        /// </summary>
        private void addFightText(params object[] param)
        {
            int hpType = (int)param[0];
            int value = (int)param[1];
            int skillId = (int)param[2];
            addFightText(hpType, value, skillId);
        }
        /** 血条的显示与否。血条是描述怪物和人物底下的那东西。*/
        public void showInfo(Boolean isShow)
        {
            // Shows or hides the top bar; showing also refreshes the blood bar, while hiding only
            // deactivates it.
            shieldMonsterName(isShow);
            if (isShow)
            {
                updateBlood(anData.hp, anData.maxHp);
            }
            else
            {
                if (blood != null)
                {
                    blood.gameObject.SetActive(false);
                }
            }
        }

        /** 更新血条。*/
        public virtual void updateBlood(double value, double maxValue)
        {
            // Bosses never get this blood bar, and nothing happens without an avatar.
            if (anData.boss>0) return;
            if (_avatar == null) return;

            // The bar is built lazily on the first update.
            if (blood == null)
            {
                initBlood();
            }
            blood.setValue(value, maxValue);
            // An update also shows the top bar.
            shieldMonsterName(true);
        }

        protected virtual void initBlood()
        {
            GameObject father;
            // Players and users attach the bar under root/root_zhixing/name, and all other kinds
            // under root/name.
            if (data.kind == AnKind.PLAYER || data.kind == AnKind.USER)
            {
                father = _avatar.transform.Find("root/root_zhixing/name").gameObject;
            }
            else
            {
                father = _avatar.transform.Find("root/name").gameObject;
            }
            blood = UICreate.createThingBlood(father);
            // Sits 20 units toward the camera on z, at unit scale, with the title rotation.
            blood.transform.localPosition = new Vector3(0, 0, -20);
            blood.transform.localScale = Vector3.one;
            blood.transform.rotation = Direction2D.TITLE_RATATION;
            blood.isMonster = data.kind == AnKind.MONSTER;
            blood.setBloodSpName("Guaiwu_blood");
        }
	}

    /// <summary>
    /// Selects the duration formula in jumpTo and the height curve in animalJump.
    /// </summary>
    public enum jumptype { Upward, down, translation }
}
