/*
 * Represents one scene entity, such as an NPC, monster, pet or player, as a positioned root
 * GameObject with an asynchronously loaded model attached beneath it. Assigning data places and
 * rotates the root. updateInView then shows or hides the entity, and onEnterView starts loadBody
 * when no model exists. loadBodyComplete builds the model, collider, animation controller, head
 * title and buffs. The isLoading flag is shared by these methods and causes late or stale load
 * results to be dropped. The constructor registers a per-frame callback, and dispose unregisters
 * it and releases or pools the resources.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace AssemblyCSharp
{
	public class ThingPlayer
	{
		// 同 MonoBehaviour 的 (子类的模型、坐骑)
		protected static UnityEngine.Object Instantiate(UnityEngine.Object original)
		{
			return UnityEngine.Object.Instantiate(original);
		}
		protected static void Destroy(UnityEngine.Object obj)
		{
			UnityEngine.Object.Destroy(obj);
		}
		/// <summary>
		/// The names are crossed: avatar returns the positioned container root, while self returns
		/// the loaded model that sits under it.
		/// </summary>
		public GameObject avatar
		{
			get
			{
				return root;
			}
		}
		// 实体
		public GameObject self
		{
			get
			{
				return _avatar;
			}
		}
		/// <summary>
		/// root carries the map position and facing. _avatar is its model child, kept at local zero
		/// so that jump offsets and scale affect only the model.
		/// </summary>
		protected GameObject root = null;
		protected GameObject _avatar = null;
		// real role body
		protected AnimatorControl _animationControl;		// 动画控制器
		public bool isInitComplete = false;
		public bool isToMemory = false;                     // 缓存
		public Vector2 _currentPoint = new Vector2();		// 中心点
		protected float _jumpPos = 0;                       // 跳跃产生的位移
		protected int upSide = 2;                       	// 跳跃轴向
		/// <summary>
		/// -999 marks that no facing has been applied yet; dispose puts it back to this value.
		/// </summary>
		protected int _currDir = -999;						// 方向
		/// <summary>
		/// Set by loadBody and cleared by loadBodyComplete. A completion that arrives while it is
		/// false is ignored, and onEnterView will not start a second load while it is true.
		/// </summary>
		protected bool isLoading = false;
		private bool _isInteractive = true;
		/// <summary>
		/// Static, so it is shared by every instance; the selected setter uses it to deselect
		/// whichever entity was chosen before.
		/// </summary>
		public static ThingPlayer lastSelected = null;
		public VoidCallback callBack;
		public List<PlayerBuffData> buffDataList = new List<PlayerBuffData>();
		public TextTweenEffect textEffect;
		public BaseEffect attackEffect;
		public PlayerBuff playerBuff;
		/* 渲染优先级，优先级越高，越优先渲染，最终根据优先级排序 low */
		public int performancePriority = 1;
		public bool inView = false;
		protected int hideEffectType = 1;
		protected bool destroyBody = false;
		/**
		 *  data
		 */
		protected ThingData _data;
		protected bool _isAlpha = false;
		protected bool _selected = false;
		protected AnimationListener animationListener;
		protected BoxCollider boxCollider;
		protected Vector3 playerTopPos;
		public PlayerTop playerTop;
		protected LoadParam loadParam;
		protected U3dLoadParam bodyEffectcLP;
		protected GameObject bodyEffectGO;
		protected Dictionary<int, Shader> shaderDic = new Dictionary<int, Shader>();
		protected List<BaseEffect> effectList = new List<BaseEffect>();
		protected string model_src;
		/* 倒计时 */
		private UILabel leftTimeLabel;
		private int leftTime = 0;

		/// <summary>
		/// Each instance starts ticking frameScript as soon as it is constructed, and keeps ticking
		/// until stop() runs, which dispose calls.
		/// </summary>
		public ThingPlayer()
		{
			play();
		}

		/// <summary>
		/// Clearing defaultCid makes the primary model be tried first. clearRes returns any
		/// previous monster model before the reload starts. Success goes to loadBodyComplete and
		/// failure goes to loadError.
		/// </summary>
		public virtual void loadBody()
		{
			isLoading = true;
			data.defaultCid = null;

			clearRes();

			if (null == root) {
				// The root is created only once and reused afterwards. Only AnimalPlayer instances
				// get an AnimationListener attached to it.
				root = UICreate.createGameObject(DataUtils.getThingGo, 0, 0, 0);
				if (this is AnimalPlayer)
					root.AddComponent<AnimationListener>().player = this as AnimalPlayer;

				// Map px and py become X and Z on the ground plane, with Y at zero.
				root.transform.localPosition = new Vector3(data.px, 0, data.py);

			} else {
				//数据都已经初始化过 
				root.SetActive(true);
			}
			root.name = data.roleId.ToString();

			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(data.srcCid, data.category), loadBodyComplete, null, loadError);
		}

		/// <summary>
		/// NPCs and monsters fall back to a shared per-kind model, and its id is stored in
		/// defaultCid so that initModelSrc selects it and setAlpha skips it. Other kinds only log
		/// the failed URL.
		/// </summary>
		public virtual void loadError (LoadRequest request)
		{
			if (data.kind == AnKind.NPC) {
				data.defaultCid = "npc_shaderdow";
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("npc_shaderdow", "npc"), loadBodyComplete);
			} else if (data.kind == AnKind.MONSTER) {
				data.defaultCid = "moster_sharedow";
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("moster_sharedow", "monster"), loadBodyComplete);
			} else {
				Debug.Log("load_error_url=>" + request.requestURl);
			}
		}

		public virtual void loadBodyComplete(LoadParam param)
		{
			if (data.kind == AnKind.MONSTER) {
				// A monster whose scene is no longer current has its loaded resource removed, and
				// nothing is built.
				if (MapUtil.mapData != null && data.sceneId != MapConfig.currSceneId) {
					LoadManager.getInstance().RemoveResource(UrlManager.ModelPath(data.srcCid, data.category), false);
					return;
				}

				if (GlobalVar.gameWorld != null) {
					GlobalVar.gameWorld.enterMonsterModelPath (UrlManager.ModelPath (data.srcCid, data.category));
				}
			}

			if (data.kind == AnKind.MONSTER || data.kind == AnKind.PET || data.kind == AnKind.USER) {
				// The space ids are compared only when both are non-negative. For example, local 5
				// and entity 7 stops the build here, while an entity value of -1 lets it continue.
				if (PlayerData.getInstance().data.space_id >= 0 && data.space_id >= 0 && PlayerData.getInstance().data.space_id != data.space_id) {
					// 副本---非异界分身
					return;
				}
			}

			// This catches a completion that arrives after dispose has reset isLoading, or after
			// an earlier completion has already run.
			if (!isLoading) return;
			isLoading = false;

			loadParam = param;
			// check data
			initModelSrc();

			// Monsters, players and users get an instance through getGameObject, which clearRes
			// hands back to the pool for monsters. Other kinds instantiate a fresh copy from the
			// bundle.
			if (data.kind == AnKind.MONSTER) {
				_avatar = (param as U3dLoadParam).getGameObject(model_src, -1);
				if (null == _avatar) return ;

			}  else if (data.kind == AnKind.PLAYER || data.kind == AnKind.USER) {
				_avatar = (param as U3dLoadParam).getGameObject(model_src, -1);
				if (null == _avatar) return ;
				_avatar.name = data.roleId.ToString();
			}
			else {
				GameObject avatarGO = (param.assetbundle.Load(model_src, typeof(GameObject))) as GameObject;
				if (null == avatarGO) {
					DebugManager.LogWarning(param.url + " doesn't exsit " + model_src + " GameObject!!!");
					return ;
				}
				_avatar = UnityEngine.Object.Instantiate(avatarGO);
				_avatar.name = data.roleId.ToString();
			}

			// The model's local transform is reset so that position and facing come only from
			// root. The scale comes from data.
			_avatar.transform.parent = root.transform;
			_avatar.transform.localScale = data.scale;
			_avatar.transform.localPosition = Vector3.zero;
			_avatar.transform.localEulerAngles = Vector3.zero;

			if (!string.IsNullOrEmpty(data.material)) {
				// The texture override is applied to the first child's renderer only.
				_avatar.transform.GetChild(0).renderer.material.mainTexture = param.assetbundle.Load(data.material, typeof(Texture)) as Texture;
			}

			isInitComplete = true;
			EffectUtil.resetShader(_avatar.transform, false, true);

			if (FuBenUtil.isFengYing() && _selected)
				AppFacade.getInstance().SendNotification("showNpcHead", _data);

			AddAnimationListener();

			if (!string.IsNullOrEmpty(data.effect)) {
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(data.effect, "effects/modelEffect"), LoadEffectComplete);
			}

			textEffect = new TextTweenEffect();
			initBoxCollider();

			if (_animationControl == null)
				_animationControl = new AnimatorControl(_avatar);
			else
				_animationControl.SetPlayer(_avatar);

			if (!NewBieUtil.isIngoreName)
				initTitle();

			// Reassigning data runs initData again. setTilePoint now reaches setAlpha because
			// _avatar exists, and the facing is reapplied to the new model.
			data = _data;
			initBody();

			if (PlayerData.getInstance().data.sceneId == 30001 && data.kind == AnKind.MONSTER) {
				// 执法堂
				showLeftTime ();
			} else if (PlayerData.getInstance().data.sceneId == 50001) {
				// 夺宝
				direction = -175;
			}

			initTitle();
			initBuff();
		}

		/// <summary>
		/// If the model is gone by the time the effect arrives, the load result is still kept in
		/// bodyEffectcLP but nothing is attached. Otherwise the effect is parented to the child
		/// named by effectHook when that child is found, and to the model otherwise.
		/// </summary>
		protected void LoadEffectComplete(LoadParam param)
		{
			bodyEffectcLP = param as U3dLoadParam;
			if (GlobalVar.gameWorld != null) {
				GlobalVar.gameWorld.enterMonsterEffect (UrlManager.ModelPath (data.effect, "effects/modelEffect"));
			}

			if (null == _avatar) return ;
			bodyEffectGO = bodyEffectcLP.getGameObject(data.effect, -1);
			if (string.IsNullOrEmpty(data.effectHook)) {
				bodyEffectGO.transform.parent = _avatar.transform;
				bodyEffectGO.transform.localScale = Vector3.one;
			} else {
				Transform hookTF = _avatar.transform.FindChild(data.effectHook);
				GameObject hookGO = hookTF != null ? hookTF.gameObject : null;
				if (hookGO != null) {
					bodyEffectGO.transform.parent = hookGO.transform;
				} else {
					bodyEffectGO.transform.parent = _avatar.transform;
				}
				bodyEffectGO.transform.localScale = Vector3.one;
			}
			bodyEffectGO.transform.localEulerAngles = Vector3.zero;
			bodyEffectGO.transform.localPosition = Vector3.zero;
			EffectUtil.resetShader(bodyEffectGO.transform, false, true);
		}

		protected void initBuff()
		{
			// Replays every stored buff through EffectManager on the freshly built model.
			for (int i = 0; i < buffDataList.Count; i++)
			{
				EffectManager.getInstance().playPlayerBuff(this, buffDataList[i]);
			}
		}

		/// <summary>
		/// The label is created once under the model's "root/name" child. Each call registers
		/// onLeftTimeFrame with TimeManager, and clearLefetimeLabel removes it again.
		/// </summary>
		void showLeftTime()
		{
			if (null == leftTimeLabel) {
				leftTimeLabel = NGUITools.AddWidget<UILabel>(_avatar);
				leftTimeLabel.font = MyUISettings.font;
				leftTimeLabel.transform.parent = _avatar.transform.Find("root/name");
				leftTimeLabel.transform.localScale = new Vector3(0.015f, 0.015f, 1);
				leftTimeLabel.transform.localPosition = new Vector3(0, 0, -0.4f);
				leftTimeLabel.transform.rotation = Direction2D.BACK;
			}
			
			FactionUtil.addGuardMonster (this);
			refreshTime ();
			TimeManager.add(onLeftTimeFrame);
		}

		public void refreshTime()
		{
			// The remaining time is deadTime minus the current tick, truncated to int. For
			// example, deadTime 1000 and cur_tick 940 give 60.
			leftTime = (int)((data as AnData).deadTime - GlobalVar.cur_tick);
		}

		void onLeftTimeFrame()
		{
			// The value drops by one per callback. Once it reaches zero, the label is destroyed
			// and the callback unregistered.
			leftTime --;
			if (leftTime <= 0 && leftTimeLabel != null) {
				clearLefetimeLabel();
			} else
				leftTimeLabel.text = TimeTransform.getInstance().transSeconds5(leftTime);
		}

		void clearLefetimeLabel()
		{
			if (leftTimeLabel != null) {
				TimeManager.remove(onLeftTimeFrame);
				leftTimeLabel.gameObject.SetActive(false);
                GameObject.Destroy(leftTimeLabel.gameObject);
				leftTimeLabel = null;
			}
		}

		/********       init          ***********/

		protected virtual void initModelSrc() {
			// The model name is chosen in this order: the fallback id, then modelSrc, then srcCid.
			// For example, an empty modelSrc and srcCid "m1" give "m1".
			if (data.defaultCid != null)
				model_src = data.defaultCid;
			else
				model_src = string.IsNullOrEmpty(data.modelSrc) ? data.srcCid : data.modelSrc;
		}

		protected virtual void initBoxCollider()
		{
			// The collider is added once and re-enabled on reloads. Its size always comes from
			// srcCid, even when the fallback model is shown.
			if (boxCollider == null)
				boxCollider = root.AddComponent<BoxCollider>();
			else
				boxCollider.enabled = true;

			boxCollider.center = ThingUtil.getBodilyCenter(data.srcCid);
			boxCollider.size = ThingUtil.getBodilySize(data.srcCid);
		}

		public virtual void initBody()
		{
			isFindInjured = false;
		}

		public virtual void initTitle()
		{
			// An existing title is only repositioned. Otherwise one is taken from the pool and
			// re-parented, or created at playerTopPos when the pool is empty, and then bound to
			// roleId.
			if (null != playerTop) {
				ResetPlayerTopPos ();
			} else {
				ResetPlayerTopPos ();
				playerTop = PoolManager.getFromPool<PlayerTop> ();

				if (null == playerTop) {
					playerTop = UICreate.create<PlayerTop> (root, playerTopPos.x, playerTopPos.y, playerTopPos.z);
				} else {
					PoolManager.removeOne<PlayerTop> (playerTop);
					playerTop.transform.parent = root.transform;
					playerTop.transform.localPosition = playerTopPos;
					playerTop.transform.localScale = Vector3.one;
					playerTop.transform.rotation = Direction2D.TITLE_RATATION;
					playerTop.gameObject.SetActive(true);
				}
				playerTop.roleId = data.roleId;
				playerTop.UpdateData ();
			}
		}

		public virtual void UpdatePlayerTop()
		{
			if (null == playerTop)
				return ;

			playerTop.UpdateData ();
		}

		public Vector3 GetPlayerTopPos()
		{
			// The method tries two anchor paths in order and converts the anchor found into
			// root-local space. It falls back to (0, 200, 0) when there is no model or no anchor.
			Transform pointTF = null;
			if (null != _avatar) {
				pointTF = _avatar.transform.Find("root/root_zhixing/name");
			}
			Vector3 playerTopPos = new Vector3 (0, 200, 0);
			if (null == pointTF && null != _avatar) {
				pointTF = _avatar.transform.Find("root/name");
			}
			if (null != pointTF) {
				playerTopPos = root.transform.InverseTransformPoint(pointTF.transform.position);
			}
			return playerTopPos;
		}

		protected virtual void ResetPlayerTopPos()
		{
			playerTopPos = GetPlayerTopPos ();
			if (null != playerTop)
				playerTop.transform.localPosition = playerTopPos;
		}

		public virtual void setTilePoint(int px, int py) {
			setPosPoint(px, py);
		}

		/// <summary>
		/// Keeps _currentPoint, data and the root position in step. It then reads the map cell
		/// value and makes the model semi-transparent when that value is 6 or 3.
		/// </summary>
		protected void setPosPoint(int px, int py)
		{
			_currentPoint.x = px;
			_currentPoint.y = py;

			data.px = px;
			data.py = py;

			if (root != null)
				root.transform.localPosition = new Vector3(px, 0f, py);

			Vector2 cellP = MapUtil.getCellPoint(px, py);
			int pointV = MapUtil.getPointValue((int)cellP.x, (int)cellP.y);
			if (null != _avatar) {
				setAlpha(pointV == 6 || pointV == 3);
			}
		}

		/*** 加载start ***/
		public void updateInView()
		{
			// Monsters from a scene other than the current one are forced out of view, whatever
			// the range check said.
			bool isInView = SceneRange.isInView(_currentPoint.x, _currentPoint.y);
			if (data.kind == AnKind.MONSTER && MapUtil.mapData != null && data.sceneId != MapConfig.currSceneId) {
				isInView = false;
			}
			// A boss monster whose boss value is not 0 or 4, and which is registered with
			// ObtainTreasureManager, becomes the tracked boss when it is within 150 units of the
			// local role and is not already tracked. A notification is sent with 3.
			if (isInView && data.kind == AnKind.MONSTER && (this as AnimalPlayer).anData.boss != 0 && (this as AnimalPlayer).anData.boss != 4 && ObtainTreasureManager.getinstance().getBossByID(int.Parse((this as AnimalPlayer).anData.cid)) != null && Vector2.Distance(RolePlayer.getInstance().currentPoint, (this as AnimalPlayer).currentPoint) <= 150 && ObtainTreasureManager.getinstance().curMainHurtBossID != int.Parse((this as AnimalPlayer).anData.cid)) {
				ObtainTreasureManager.getinstance().curMainHurtBossID = int.Parse((this as AnimalPlayer).anData.cid);
				AppFacade.getInstance().SendNotification("sChangeTaskView", 3);
			}

			// Only changes in visibility do anything. A repeated state returns here, after the
			// boss check above.
			if (isInView == inView)
				return;

			inView = isInView;
			if (inView) {
				isToMemory = false;
				onEnterView();

			} else {
				// An entity leaving view while in action 2 is switched to action 0.
				if (actionState == 2) {
					forceUpdate(0, 1, false, 1);
				}
				if (FuBenUtil.canRemoveThing(this)) {
					removeFromStage();
				}
			}
		}

		/// <summary>
		/// Only hides the root, so the entity can reappear. Auto-removable scene effects and
		/// anything in the "effects" category are disposed instead.
		/// </summary>
		public void removeFromStage()
		{
			if (null != root) root.SetActive(false); 

			if ((this is SceneEffect && (this as SceneEffect).isCanRemoveAuto()) || data.category == "effects") {
				dispose();
			}
		}

		/// <summary>
		/// The model is loaded when it has never been built and no load is in progress. Otherwise a
		/// hidden root is shown again, and a dead entity (hp 0 with a non-zero maxHp) that is not a
		/// scene effect has action 4 forced again.
		/// </summary>
		protected virtual void onEnterView()
		{
			if (null == _avatar && !isLoading) {
				loadBody();
			} else if (null != root && !root.activeSelf) {
				root.SetActive(true);
				if (data.category != "sceneEffect" && (data as AnData).hp == 0 && (data as AnData).maxHp != 0)
					forceUpdate(4, 1, true);
			}
		}

		private bool isFindInjured = false;
		private Transform _injuredTf;
		public Transform injuredTf
		{
			get
			{
				// The result is found lazily and cached, including a null result. initBody resets
				// the flag so that a newly built model is searched again.
				if (_avatar != null && !isFindInjured) {
					float time = Time.realtimeSinceStartup;
					_injuredTf = GoUtil.findTransform (_avatar.transform, "injured_point");
					isFindInjured = true;
				}
				return _injuredTf;
			}
		}
		/*** 加载end ***/

		public void forceUpdate(int action, int step = 1, bool isForce = false, float speed = 1)
		{		
			// Ignored until the model is built. For a boss value of 2 with action 1: in combat
			// with a current action other than 2 it plays step 1, out of combat it plays step 2,
			// and in combat with action 2 already playing it does nothing.
			if (isInitComplete && _animationControl != null) {
				if ((data as AnData).boss == 2 && action == 1) {
					if ((data as AnData).fight_state != 0 && _animationControl.CurAction != 2)
						_animationControl.SetAction (1, 1);
					else if ((data as AnData).fight_state == 0)
						_animationControl.SetAction (1, 2);
				} else
					_animationControl.SetAction (action, step, isForce, speed);
			}
		}

		// title
		protected void setTitleStyle() {}

		/** getter setter **/
		//ThingDataset getter setter
		public virtual ThingData data
		{
			set
			{
				initData(value);
			}
			get
			{
				return _data;
			}
		}

		/// <summary>
		/// _data must be assigned before setTilePoint, because setPosPoint writes px and py back
		/// into it.
		/// </summary>
		private void initData(ThingData thing_data)
		{
			if (isToMemory) {
				isToMemory = false;
			}

			_data = thing_data;
			direction = thing_data.dir;
			setTilePoint(thing_data.px, thing_data.py);
			setTitleStyle();
		}

		public void initThingData(ThingData thing_data)
		{
			initData (thing_data);
		}

		//当前坐标
		public Vector2 currentPoint
		{
			get { return _currentPoint; }
		}

		//同类中的unique id
		public String id
		{
			get{
				// Combines the type derived from the kind with roleId, so that the same roleId can
				// exist in different kinds.
				int type = AnKind.getType(_data.kind);
				return AnUtil.getThingId(type, _data.roleId);
			}
		}

		//当前朝向
		public virtual int direction
		{
			get
			{
				return _currDir;
			}

			set
			{
				// Nothing happens, not even the update of _currDir, until root exists. The root
				// turns by -value around Y relative to Direction2D.RIGHT. The title, timer label
				// and floating numbers for this roleId are then given their fixed rotations again
				// so that they do not turn with the root.
				if (root)
				{
					Quaternion quatern2 = Quaternion.Euler(new Vector3(0, -value, 0)) * Direction2D.RIGHT;
					root.transform.rotation = Direction2D.ZERO;
					root.transform.rotation = quatern2;
					_currDir = value;
					if (playerTop != null) {
						playerTop.transform.rotation = Direction2D.TITLE_RATATION;
					}
					if(leftTimeLabel != null) {
						leftTimeLabel.transform.rotation = Direction2D.BACK;
					}
					if (textEffect != null) {
						List<HeadTextStruct> proList = textEffect.proList;
						FightNumberEffect number;
						int index = proList.Count;
						HeadTextStruct textData;
						double beginId = data.roleId;
						while (index > 0) {
							textData = proList[index - 1];
							number = textData.numberEff;
							if (textData.isInit && textData.id == beginId && number != null && number.gameObject != null) {
								number.gameObject.transform.rotation = Direction2D.TITLE_RATATION;
							}
							index--;
						}
					}
				}
			}
		}

		public AnimatorControl animationControl { get { return _animationControl; } }

		//开启递归
		public void play()
		{
			FrameTimerManager.getInstance().add(1, 0, frameScript, null, -1); 
		}

		//关闭递归
		public void stop()
		{
			// Removes the same frameScript delegate that play registered.
			FrameTimerManager.getInstance().remove(frameScript);
		}

		//玩家递归
		public virtual void frameScript()
		{
			subFrameScript();
		}

		protected virtual void subFrameScript()
		{

		}

		/// <summary>
		/// Only monsters release their model here. The body effect goes back to the "Effect" pool,
		/// and the model goes back to the "Thing" pool unless destroyBody is set. Other kinds keep
		/// _avatar.
		/// </summary>
		protected virtual void clearRes()
		{
			animationListener = null;

			if (data.kind == AnKind.MONSTER) {
				if (null != _avatar) {
					if (bodyEffectcLP != null && bodyEffectGO != null) {
						bodyEffectcLP.returnTo("Effect", bodyEffectGO.name, bodyEffectGO);
						bodyEffectcLP = null;
						bodyEffectGO = null;
					}
					if (!destroyBody) {
						(loadParam as U3dLoadParam).returnTo("Thing",_avatar.name, _avatar);
					} else {
						UnityEngine.Object.Destroy(_avatar);
					}
					_avatar = null;
				}
			}
		}

		/// <summary>
		/// Clears the tracked boss if it was this monster, then tears down the title, resources,
		/// timer label, ticking, text effect and animation. Monsters keep an inactive root for
		/// reuse; other kinds destroy it. The flags are reset so that a later loadBody starts
		/// fresh.
		/// </summary>
		public virtual void dispose()
		{
			if (data.kind == AnKind.MONSTER) {
				if (ObtainTreasureManager.getinstance().curMainHurtBossID == int.Parse((this as AnimalPlayer).anData.cid)) {
					ObtainTreasureManager.getinstance().curMainHurtBossID = 0;
					AppFacade.getInstance().SendNotification("sChangeTaskView", 0);
				}
			}
			if (null != playerTop) {
				UICreate.destroyByType<PlayerTop>(playerTop, true);
				playerTop = null;
			}
			clearRes();
			clearLefetimeLabel ();
			stop();
			if (textEffect != null) {
				textEffect.destroy();
			}
			if (_animationControl != null) {
				_animationControl.Clear ();
			}
			_currDir = -999;
			isLoading = false;

			if (data.kind == AnKind.MONSTER && root != null) {
				root.SetActive(false);
			} else {
				GameObject.Destroy(root);
				root = null;
			}
			_avatar = null;
			shaderDic.Clear();
			isInitComplete = false;
			isToMemory = false;
			inView = false;
			performancePriority = 1;
			destroyBody = false;
		}

		//alpha
		public virtual void setAlpha(bool isAlpha) {
			// Skipped when the state is unchanged, when there is no model, or when the fallback
			// model is shown. In those cases _isAlpha stays as it was, so a later call tries
			// again. Each direct child's material alpha is set to 0.3 or 1.
			if (_isAlpha == isAlpha)
				return;

			if (_avatar == null || _avatar.transform == null || model_src == data.defaultCid) {
				return;
			}

			_isAlpha = isAlpha;
			float alpha = isAlpha ? 0.3f : 1f;
			Transform tf;
			Transform body = _avatar.transform;
			for (int i = 0; i < body.childCount; i++) {
				tf = body.GetChild(i);
				if (tf != null && tf.renderer != null && tf.renderer.material != null) {
					int num = tf.renderer.materials.Length;
					if (num <= 1) {
						tf.renderer.material.color = new Color(tf.renderer.material.color.r, tf.renderer.material.color.g, tf.renderer.material.color.b, alpha);
					} else {
						for (int j = 0; j < num; j++) {
							tf.renderer.material.color = new Color(tf.renderer.material.color.r, tf.renderer.material.color.g, tf.renderer.material.color.b, alpha);
						}
					}
				}
			}
		}

		//能否选中
		public bool isInteractive
		{
			get { return _isInteractive; }
			set { _isInteractive = value; }
		}

		//选中设置
		public virtual bool selected
		{
			get { return _selected; }
			set
			{
				// Selecting deselects the previous ThingUtil.selectEntity and lastSelected through
				// this same setter. Deselecting clears FightConfig.selectedId only when it still
				// holds this roleId.
				if (_selected == value)
					return;

				_selected = value;
				if (_selected) {
					if (ThingUtil.selectEntity != null) {
						ThingUtil.selectEntity.selected = false;
					}
					ThingUtil.selectEntity = this;
					if (data != null) {
						FightConfig.selectedId = data.roleId;
					}
					if (lastSelected != null && lastSelected != this)
						lastSelected.selected = false;
					lastSelected = this;
				}
				else {
					if (FightConfig.selectedId == data.roleId)
						FightConfig.selectedId = 0;
					ThingUtil.selectEntity = null;
				}
			}
		}

		public int actionState
		{
			// Reads 0 when there is no controller. Writing routes through forceUpdate with default
			// step, no force and normal speed.
			get { return animationControl == null ? 0 : animationControl.CurAction; }

			set { forceUpdate(value); }
		}

		public virtual void updateDisplayName(String value) 
		{
			if (null != value && null != playerTop) {
				playerTop.SetNickName(value);
			}
		}

		public virtual void setPerformanceVisible(int visible)
		{}

		/*
		 * 玩家翅膀显示与否
		 **/ 
		public virtual void shieldWing(bool isVisible)
		{
			
		}

		/**
		 *屏蔽玩家称号 
		 * 
		 **/
		public virtual void shieldRoleTitle(bool isVisible)
		{
			
		}

		/*
		 *怪物的名称
		 **/ 
		public virtual void shieldMonsterName(bool isVisible)
		{
			
		}
		
		public virtual void shieldTalisman (bool isVisible)
		{
			
		}

		public virtual void SetWatchingStatue()
		{
			// Hides the root while the watch flag is set, then forces the current action to play
			// again.
			root.SetActive(!ThingUtil.isWatchStatue);
			forceUpdate(actionState, 1, true);
		}

		protected virtual void AddAnimationListener()
		{
			// The base implementation only logs an error.
			Debug.LogError("ThingPlayer.AddAnimationListener");
		}

		public virtual void setHeightPos(float f)
		{
			// upSide picks the axis: 1 gives +X, -1 gives -X, 2 gives +Y, and anything else gives
			// Z. For example, upSide 2 with f 1.5 puts the model at (0, 1.5, 0). This overwrites
			// the model's whole local position.
			_jumpPos = f;
			if (null != _avatar) {
				if (upSide == 1) {
					_avatar.transform.localPosition = new Vector3(_jumpPos, 0, 0);
				}
				else if (upSide == -1) {
					_avatar.transform.localPosition = new Vector3(-_jumpPos, 0, 0);
				}
				else if (upSide == 2) {
					_avatar.transform.localPosition = new Vector3(0, _jumpPos, 0);
				}
				else {
					_avatar.transform.localPosition = new Vector3(0, 0, _jumpPos);
				}
				updateNamePos ();
			}
		}

		protected virtual void updateNamePos()
		{}

		public virtual void setScale(Vector3 s)
		{
			if (null != _avatar) {
				_avatar.transform.localScale = s;
			}
		}

		/// <summary>
		/// 获取当前模型的动作状态和Bip骨骼位置数据
		/// </summary>
		/// <returns>The residue data.</returns>
		public AnimationResidueData getResidueData()
		{
			// Returns null unless the model, the controller and root all exist. The local named
			// data shadows the data property within this method.
			if (_avatar == null || _animationControl == null || root == null)
				return null;
			AnimatorStateInfo animState = _animationControl.getPlayerAnimState();
			AnimationResidueData data = new AnimationResidueData();
			data.time = Time.realtimeSinceStartup;
			data.hashName = animState.nameHash;
			data.normalizedTime = animState.normalizedTime;
			data.srcCid = _data.srcCid;
			data.modelSrc = model_src;
			data.category = _data.category;
			data.copyFrom(_avatar.transform);
			return data;
		}

		public void addEffect(BaseEffect effect)
		{
			// Duplicates are ignored, so each effect is disposed only once by clearEffect.
			if (effectList.IndexOf(effect) == -1) {
				effectList.Add(effect);
			}
		}

		public void clearEffect()
		{
			// Disposes each effect from the front until the list is empty.
			while (effectList.Count > 0) {
				effectList[0].disposeObject();
				effectList.RemoveAt(0);
			}
		}
	}
}
