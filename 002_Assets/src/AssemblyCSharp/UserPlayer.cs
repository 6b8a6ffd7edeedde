/*
 * Builds and keeps up to date the Unity model of a player character. It picks a body prefab from
 * shape-change, fashion or equipment data, then loads and attaches weapons, wing, ornament, foot,
 * talisman, head-top effect and mount to named bones, each without waiting. Each piece follows one
 * pattern: an init method clears the old object and asks LoadManager for a bundle with a
 * completion callback, and the callback instantiates the asset under a transform found by path,
 * resets its shaders, releases the bundle and hides the object at ZERO_PRIORITY. usData is shared
 * state that every step reads, and loadParam keeps the body bundle so updateBody and changeBody
 * can rebuild without reloading, going through loadSource, onComplete and waitExe when the bundle
 * does not match. Mounting reparents the avatar under the mount and jumpDownMounts reverses it;
 * the rest handles followers, stone and alpha tinting, visibility, attacks and death.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace AssemblyCSharp
{
	using UnityEngine;

    public class UserPlayer : AnimalPlayer
    {
        /// <summary>
        /// Signature of loadCallback, which takes no arguments and is fired once the body and its
        /// attachments have been placed.
        /// </summary>
        public delegate void LoadCallback();

        /// <summary>
        /// Box collider added to the current mount instance by initMountsCollider;
        /// setPerformanceVisible and initMountsCollider turn it off at ZERO_PRIORITY and back on
        /// otherwise.
        /// </summary>
        protected BoxCollider mountsCollider = null;

        /// <summary>
        /// Called at the end of loadBodyComplete and updateBody after the avatar has been
        /// positioned; null means nobody is notified.
        /// </summary>
        public LoadCallback loadCallback = null;
        public GameObject weapon = null;       //武器（右手）
        public GameObject weapon2 = null;      //结印（左手）
        public GameObject weapon2_2 = null;    //魔法盾（左手）
        public GameObject wingObj = null;      //翅膀（背后）
        public GameObject GangGasObj = null;      //头顶
        private GameObject ornaObj;        //装饰（下肢）
        private GameObject footObj;        //鞋子

        /// <summary>
        /// Resolved again from _weapon_hand_path[career - 1] each time initWeapon or jumpDownMounts
        /// runs; if the bone is missing, initWeapon logs an error and attaches no weapon.
        /// </summary>
        public Transform _weapon_hand_p = null;       //武器挂点
        /// <summary>
        /// Set by LoadWingComplete from wing_paths[career - 1], so it follows the career index
        /// rather than _wing_path.
        /// </summary>
        public Transform _wing_parent = null;      //翅膀挂点
        //龙鹰
        protected GameObject mount = null;
        private Transform _mounts_p = null;
        /// <summary>
        /// Backing field of isMount; rideOnMounts sets it true before the mount bundle arrives, and
        /// loadMountsComplete aborts if it has become false in the meantime.
        /// </summary>
        protected bool _isMount = false;
        //翅膀
        public string _wing_path = "root/root_zhixing/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1";
        //装饰
        private string ornaPath = "root/root_zhixing/Bip001/Bip001 Pelvis/GD_Bone";

        /// <summary>
        /// Set false while initMounts starts a ride, then set true by initMounts and again by
        /// loadMountsComplete.
        /// </summary>
        public bool isPlayerInitComplete = false;
        /// <summary>
        /// RoleId of the pet last passed to CallOutPet, 0 at start; a repeat call with the same id
        /// only reassigns the owner and returns.
        /// </summary>
        public long callOut_pet_id = 0;

        /// <summary>
        /// Filled in loadBodyComplete with the "root/root_zhixing/name" node of the avatar when
        /// that node exists; otherwise it keeps its previous value.
        /// </summary>
        private Transform myTr;
        private UISprite headIcon;
        /// <summary>
        /// Name of the rebuild to run when the body bundle arrives: onComplete compares it with
        /// "updateBody" and "changeBody", and the empty string runs neither.
        /// </summary>
        private string waitExe = "";

        //武器
        public string[] _weapon_hand_path = new string[] {
				"root/root_zhixing/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Bonewuqi",
				"root/root_zhixing/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Bone_gong",
				"root/root_zhixing/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Bone026",
				"root/root_zhixing/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Bone_gong_1"
			};

        //翅膀
        public string[] wing_paths = new string[] {
		        "root/root_zhixing/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1",
				"root/root_zhixing/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/ChiBang",
				"root/root_zhixing/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Bone026",
				"root/root_zhixing/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Bone_gong_1"
			};

        //上马后武器挂点
        public string[] _weapon_hand_path_when_rideon = new string[] {
				"root/root_zhixing/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bone_beiwuqi",
				"root/root_zhixing/Bip001/Bip001 Pelvis/Bip001 Spine/Bone029",
				"root/root_zhixing/Bip001/Bip001 Pelvis/Bip001 Spine/Bone029",
				"root/root_zhixing/Bip001/Bip001 Pelvis/Bip001 Spine/Bone029"
			};
        /// <summary>
        /// Chooses model_src in strict priority order after the base has set its own value: shape
        /// change, then shown fashion cloth, then equipped cloth, then the default body. For
        /// example, career 2 with no cloth in either list gets "body_20010_a".
        /// </summary>
        protected override void initModelSrc()
        {
            base.initModelSrc();
            // A shape change wins over any cloth. Career 3 gives "change_30001".
            if (usData.changeShape)
            {
                model_src = "change_" + usData.career + "0001";
            }
            else if (usData.isShowFahion && usData.fashionList.ContainsKey(ToolUtil.PART_CLOTH) && usData.fashionList[ToolUtil.PART_CLOTH] != null)
            {
                model_src = usData.fashionList[ToolUtil.PART_CLOTH].m_scrCid;
            }
            else if (usData.equipList.ContainsKey(ToolUtil.PART_CLOTH))
            {
                model_src = usData.equipList[ToolUtil.PART_CLOTH].srcCid;
            }
            else
            {
                // Fallback body built from the career number with the fixed "0010_a" tail.
                model_src = "body_" + usData.career + "0010_a";
            }
        }

        /// <summary>
        /// The bundle to load and the prefab inside it can differ: data.srcCid names the bundle,
        /// while model_src names the asset that loadBodyComplete expects the bundle to contain.
        /// </summary>
        public override void loadBody()
        {
            initModelSrc();
            // For a shape change the prefab id is the bundle itself. Otherwise the bundle is the
            // career's user id plus the letter suffix of model_src, so "body_20010_a" adds "_a" to
            // AnUtil.getUserCId(2, 1).
            data.srcCid = usData.changeShape ? model_src : AnUtil.getUserCId(usData.career, 1) + SuffixOfRes(model_src);
            base.loadBody();
        }

        /// <summary>
        /// Returns the trailing underscore and single lowercase letter of a prefab name, or the
        /// empty string when there is none, because an unsuccessful Match converts to "".
        /// "body_20010_a" gives "_a" and "103021004" gives "". The regex is rebuilt on every call.
        /// </summary>
        protected string SuffixOfRes(string prefabName){
            System.Text.RegularExpressions.Regex rex = 
                new System.Text.RegularExpressions.Regex(@"_[a-z]$");
            string res = rex.Match(prefabName).ToString();
            return res;
        }

        //加载完成
        public override void loadBodyComplete(LoadParam param)
        {
            // Set before any early return so that LoadManager keeps the body bundle alive even
            // when this result is discarded.
            param.noDestroy = true;

            // loadSource clears isLoading when it cancels a pending body load, so a late callback
            // is ignored here.
            if (!isLoading) return;

            base.loadBodyComplete(param);

            // If model_src changed while the bundle was loading, this bundle's URL no longer
            // contains it, and attachments are skipped for this stale result.
            if (!param.assetbundle.Contains(model_src)) return;

            // A changed shape gets no body effect, weapon, wing or mount; the talisman, foot and
            // head-top effect below are still set up for every shape.
            if (!usData.changeShape)
            {
                initBodyEffect();
                initWeapon(param);      //武器加载
                InitWing(param);        //翅膀加载
                initMounts();
            }

            InitTalisman();
            initFoot();
            initGangGas();

            // Places the root on its tile only after the attachments have been requested, using
            // the pixel position stored in data.
            setTilePoint(data.px, data.py);

            if (loadCallback != null) loadCallback();

            if (!usData.changeShape)
            {
                // The name node is looked up twice: once as a presence test and once to read it.
                if (_avatar.transform.Find("root/root_zhixing/name") != null)
                    myTr = _avatar.transform.Find("root/root_zhixing/name").gameObject.transform;
                // Raises the head-top label when riding, now that the body exists.
                SetLabelPosIsMouter();
            }
        }

        /// <summary>
        /// Enters the sitting pose only when the server state says sitting (sitState 1) and the
        /// local pose is not SIT already, so repeated calls do nothing.
        /// </summary>
        public void checkSit()
        {
            if (usData.sitState == 1 && actionState != ActionState.SIT)
            {
                // Gives the subclass a chance to dismount before the SIT pose is forced.
                attackJumpDownMounts();                        //如果正在骑龙

                forceUpdate(ActionState.SIT, 1, false);
            }
        }

        /// <summary>
        /// Body effect instances created by initBodyEffect(LoadParam); addEffectBo keeps each one
        /// at most once, and clearEffectBo destroys them all.
        /// </summary>
        protected List<GameObject> effectBoList = new List<GameObject>();
        /// <summary>
        /// Rebuilds effects attached to the body from the cloth fashion's efffects table. Each
        /// value becomes a "GUI_"-prefixed asset name, and its bundle URL is queued in
        /// weaponEffectUnloadList so clearWeaponEffect can release it later.
        /// </summary>
        private void initBodyEffect()
        {
            clearEffectBo();

            // The cloth fashion is read whether or not fashions are shown, unlike initModelSrc.
            FashionVO FVO = null;
            if (usData.fashionList.ContainsKey(ToolUtil.PART_CLOTH))
                FVO = usData.fashionList[ToolUtil.PART_CLOTH];

            // No cloth fashion, or one without effects, leaves the body with no effects, since the
            // old ones were already cleared above.
            if (FVO == null || FVO.efffects == null) return;

            foreach (string STR in FVO.efffects.Keys)
            {
                Hashtable uiData = new Hashtable();
                // The Hashtable carries the asset name to the callback; a value "x" is loaded as
                // the asset "GUI_x" from WEAPON_EFFECT.
                uiData["name"] = "GUI_" + FVO.efffects[STR];
                string bodyPath = UrlManager.ModelPath(uiData["name"].ToString(), EnumModlePath.WEAPON_EFFECT);
                weaponEffectUnloadList.Add(bodyPath);
                LoadManager.getInstance().LoadSceneUnity3d(bodyPath, new LoadRequest.DownCompleteDelegate(initBodyEffect), uiData, null, null);
            }
        }

        /// <summary>
        /// Completion callback for one body effect. It instantiates the named asset at the avatar
        /// origin with unit scale and registers it in effectBoList.
        /// </summary>
        private void initBodyEffect(LoadParam param)
        {
            Hashtable Params = param.customParam as Hashtable;
            string name = Params["name"].ToString();

            // The avatar may have been cleared while the bundle was loading; in that case nothing
            // is created.
            if (_avatar == null) return;
            GameObject avatarEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load(name, typeof(GameObject))) as GameObject;
            avatarEffect.name = name;
            avatarEffect.transform.parent = _avatar.transform;
            avatarEffect.transform.localScale = Vector3.one;
            avatarEffect.transform.localPosition = Vector3.zero;
            avatarEffect.transform.localRotation = new Quaternion(0, 0, 0, 0);
            EffectUtil.resetShader(avatarEffect.transform);
            // The bundle is released as soon as the instance exists; the instantiated object stays
            // in the scene.
            LoadManager.getInstance().RemoveResource(param.url, false);
            addEffectBo(avatarEffect);

        }
        /// <summary>
        /// Destroys from the front until the list is empty, so the list is empty after the call
        /// even if some entries were already destroyed.
        /// </summary>
        protected void clearEffectBo()
        {
            while (effectBoList.Count > 0)
            {
                UnityEngine.Object.Destroy(effectBoList[0]);
                effectBoList.RemoveAt(0);
            }
        }

        /// <summary>
        /// IndexOf guards against registering the same object twice, which would otherwise make
        /// clearEffectBo call Destroy twice on it.
        /// </summary>
        protected void addEffectBo(GameObject effect)
        {
            if (effectBoList.IndexOf(effect) == -1)
            {
                effectBoList.Add(effect);
            }
        }


        /// <summary>
        /// Loads the ornament for the PART_WEAPON_2 slot. A shown fashion is preferred; if fashions
        /// are shown and the slot key exists but holds null, equipment is not consulted.
        /// </summary>
        protected void initOrna()
        {
            clearOrna();

            String srcCid = null;
            if (usData.isShowFahion && usData.fashionList.ContainsKey(ToolUtil.PART_WEAPON_2))
            {
                FashionVO zhuangshi = usData.fashionList[ToolUtil.PART_WEAPON_2];
                if (zhuangshi != null) srcCid = zhuangshi.m_scrCid;
            }
            else if (usData.equipList.ContainsKey(ToolUtil.PART_WEAPON_2))
            {
                EquipVO equip = usData.equipList[ToolUtil.PART_WEAPON_2];
                if (equip != null) srcCid = equip.srcCid;
            }
            // A null or empty resource id means no ornament, and the old one has already been
            // cleared.
            if (srcCid == null || srcCid == "") return;

            // The ornament bundle comes from the same model category as the body.
            string url = UrlManager.ModelPath(srcCid, data.category);
            LoadManager.getInstance().LoadSceneUnity3d(url, new LoadRequest.DownCompleteDelegate(loadOrnaComplete), srcCid, null, null);
        }

        /// <summary>
        /// Attaches the ornament under ornaPath on the avatar; the asset name travels in
        /// customParam as the srcCid string.
        /// </summary>
        private void loadOrnaComplete(LoadParam param)
        {
            if (_avatar == null || _avatar.transform == null) return;
            Transform _parent = _avatar.transform.Find(ornaPath);
            ornaObj = UnityEngine.Object.Instantiate(param.assetbundle.Load(param.customParam.ToString(), typeof(GameObject))) as GameObject;
            ornaObj.name = param.customParam.ToString();
            ornaObj.transform.parent = _parent;
            ornaObj.transform.localScale = Vector3.one;
            ornaObj.transform.localPosition = Vector3.zero;
            ornaObj.transform.localRotation = new Quaternion(0, 0, 0, 0);
            LoadManager.getInstance().RemoveResource(param.url, false);
            // changeOrnaEffect returns early unless ornaObj exists, so it must run after the
            // instantiation above.
            changeOrnaEffect();
            // At ZERO_PRIORITY the ornament is created but left inactive, so setPerformanceVisible
            // can show it later without reloading.
            if (performancePriority == SettingControl.ZERO_PRIORITY && ornaObj != null)
            {
                ornaObj.SetActive(false);
            }
        }

        /// <summary>
        /// Loads the wing model whose name the Lua wing manager returns for wingId and career; a
        /// wingId of 0 means no wing, after the old one has been removed.
        /// </summary>
        protected void InitWing(LoadParam param)
        {
            clearWing();

            if (usData.wingId == 0) return;

            object[] objs = LuaManager.instance.playLua("Lua_WingManager", 
                "Lua_WingManager.getModelById", usData.wingId, usData.career);

            // The first Lua return value is the model name, used both as bundle name and as asset
            // name.
            string name = objs[0].ToString();
            string url = UrlManager.ModelPath(name, EnumModlePath.ROLE);

            LoadManager.getInstance().LoadSceneUnity3d(url, new LoadRequest.DownCompleteDelegate(LoadWingComplete), name, null, null);
        }

        /// <summary>
        /// Attaches the loaded wing to the career's wing bone. The method does nothing when the
        /// avatar is gone or a child with the same name already sits on that bone, which stops a
        /// duplicate callback from adding a second wing.
        /// </summary>
        private void LoadWingComplete(LoadParam param)
        {
            if (_avatar == null || _avatar.transform == null || _avatar.transform.Find(wing_paths[usData.career - 1] + "/" + param.customParam) != null) return;
            _wing_parent = _avatar.transform.Find(wing_paths[usData.career - 1]);
            if (_wing_parent == null)
            {
                Debug.Log("模型找不到翅膀挂点:" + _wing_path);
            }
            else
            {
                // The instance is named after the asset so that updateWingEffect can match it
                // against the "id" entries in the wing configuration.
                wingObj = UnityEngine.Object.Instantiate(param.assetbundle.Load(param.customParam.ToString(), typeof(GameObject))) as GameObject;
                wingObj.name = param.customParam.ToString();
                wingObj.transform.parent = _wing_parent;
                wingObj.transform.localScale = new Vector3(1, 1, 1);
                wingObj.transform.localPosition = Vector3.zero;

                // The wing is shifted by (-20, -14, -2.6) in local space when the shown cloth
                // fashion is one of the three ids in animalFashionCloths.
                if (usData.fashionList.ContainsKey(ToolUtil.PART_CLOTH) && usData.fashionList[ToolUtil.PART_CLOTH] != null && animalFashionCloths.Contains(usData.fashionList[ToolUtil.PART_CLOTH].m_scrCid))
                {
                    wingObj.transform.localPosition += new Vector3(-20, -14, -2.6f);
                }

                // The rotation is reset first and then Rotate is applied, so the final local
                // rotation is the (-90, 91.5, 0) degree turn on its own.
                wingObj.transform.localRotation = new Quaternion(0, 0, 0, 0);

                wingObj.transform.Rotate(-90, 91.5f, 0);

                // Registers the wing with the animation controller so that ControlAnimator can
                // freeze and unfreeze its Animator together with the body.
                animationControl.SetWing(wingObj);

                // Runs after the name is set, because the effect lookup compares the wing name.
                updateWingEffect();
                EffectUtil.resetShader(wingObj.transform);
                // The wing is hidden at ZERO_PRIORITY, or when this is another player's model and
                // the shield-wing setting is on.
                if (wingObj != null && (performancePriority == SettingControl.ZERO_PRIORITY ||
                    (usData.roleId != PlayerData.getInstance().data.roleId && SettingVO.isShieldWing)))
                    shieldWing(false);

                if (performancePriority == SettingControl.ZERO_PRIORITY)
                {
                    if (wingObj != null)
                        wingObj.SetActive(false);
                }

                LoadManager.getInstance().RemoveResource(param.url, false);
            }
        }

        /// <summary>
        /// Loads the extra effects defined for the current wing. It finds the entry in the wing
        /// config's "effect" list whose "id" equals the wing name. For each wing_effect_point it
        /// picks eff[0] for scene models or eff[1] for UI models, records the optional "src" hook
        /// name, and queues the bundle URL for later release.
        /// </summary>
        private void updateWingEffect()
        {
            List<object> lis = JsonUtil.getMiniObject(WingConfig.getConfig(), "effect") as List<object>;
            if (lis == null) return;

            Dictionary<string, object> dict = null;
            for (int i = 0; i < lis.Count; i++)
            {
                Dictionary<string, object> sd = lis[i] as Dictionary<string, object>;
                if (sd["id"].ToString() == wingObj.name)
                {
                    dict = sd;
                    break;
                }
            }
            // With no matching entry, nothing is loaded and wingEffectList keeps its previous
            // contents.
            if (dict == null) return;

            // Only drops the references; the old effect objects were children of the previous wing
            // and go away with it.
            wingEffectList.Clear();

            List<object> OtherList = dict["wing_effect_point"] as List<object>;

            if (OtherList != null)
            {

                for (int i = 0; i < OtherList.Count; i++)
                {

                    Dictionary<string, object> dict2 = OtherList[i] as Dictionary<string, object>;

                    List<object> eff = dict2["eff"] as List<object>;
                    string effectName = eff[0].ToString();
                    if (usData.IsUI) effectName = eff[1].ToString();

                    // An empty name in the chosen eff slot means that point has no effect for this
                    // display mode.
                    if (effectName != "")
                    {
                        Dictionary<string, string> loadParam = new Dictionary<string, string>();
                        loadParam["effectName"] = effectName;

                        if (!dict2.ContainsKey("src"))
                        {
                            // A missing "src" is stored as null, which makes loadWingEffect attach
                            // the effect to the avatar root instead of to the wing.
                            loadParam["effectPoint"] = null;
                        }
                        else
                        {
                            loadParam["effectPoint"] = dict2["src"].ToString();
                        }

                        // UI models take their effects from the MAIN path, scene models from
                        // WING_EFFECT.
                        string url = UrlManager.ModelPath(effectName, 
                            usData.IsUI ? EnumModlePath.MAIN
                            : EnumModlePath.WING_EFFECT);

                        weaponEffectUnloadList.Add(url);

                        LoadManager.getInstance().LoadSceneUnity3d(url, new LoadRequest.DownCompleteDelegate(loadWingEffect), loadParam, null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Attaches one wing effect. The parent is chosen in order: names containing
        /// "chiBang05_wingEf" always go on the avatar; with a wing present, a null point means the
        /// avatar, "root" means the wing itself, and any other value is a child path of the wing.
        /// </summary>
        private void loadWingEffect(LoadParam param)
        {
            //判断lua文件是否为名称给出特效的挂载点
            Dictionary<string, string> loadParam = param.customParam as Dictionary<string, string>;

            // Null when the config entry had no "src" key.
            string pointName = loadParam["effectPoint"]; //特效挂载点的名字
            string eeffectName = loadParam["effectName"];

            Transform trans = null;
            if (eeffectName.IndexOf("chiBang05_wingEf") > -1)
            {
                trans = _avatar.transform;
            }
            else if (wingObj != null)
            {
                if (pointName == null)
                {
                    trans = _avatar.transform;
                }
                else
                {
                    if (pointName == "root")
                    {
                        trans = wingObj.transform;
                    }
                    else
                    {
                        trans = wingObj.transform.Find(pointName);
                    }
                }
            }
            else Debug.Log("wingObj is null");
            // An unresolved hook path, or no wing for a hook that needs one, drops the effect.
            if (trans == null) return;

            // If an object with that name already exists under the parent, it is reactivated
            // rather than duplicated.
            Transform trans2 = trans.Find(eeffectName);
            if (trans2 != null)
            {
                trans2.gameObject.SetActive(true);
                return;
            }

            GameObject go = UnityEngine.Object.Instantiate(param.assetbundle.Load(eeffectName, typeof(GameObject))) as GameObject;
            go.name = eeffectName;
            go.transform.parent = trans;
            go.gameObject.SetActive(true);
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = new Quaternion(0, 0, 0, 0);
            // Registered so that the next updateWingEffect forgets it.
            wingEffectList.Add(go);
            EffectUtil.resetShader(go.transform);
            LoadManager.getInstance().RemoveResource(param.url, false);
            // Expanding the negations gives three cases that hide the wing: ZERO_PRIORITY; another
            // player's model with isShieldWing on; or the local player's own model with
            // isShieldSelfEffect on.
            if (wingObj != null && (performancePriority == SettingControl.ZERO_PRIORITY ||
                (!(usData.roleId == PlayerData.getInstance().data.roleId || !SettingVO.isShieldWing) ||
                !(usData.roleId != PlayerData.getInstance().data.roleId || !SettingVO.isShieldSelfEffect))))
                //是否开启屏蔽特效设置
                shieldWing(false);
        }

        /// <summary>
        /// Cloth fashion ids that move the wing to the offset position in LoadWingComplete.
        /// </summary>
        private List<string> animalFashionCloths = new List<string>() { "103021004",
			"103022004", "103023004"};
        /// <summary>
        /// Wing effect instances created by loadWingEffect.
        /// </summary>
        private List<GameObject> wingEffectList = new List<GameObject>();

        /// <summary>
        /// Mount effect instances created by loadMountEffect; loadMountsEffect destroys them before
        /// loading new ones.
        /// </summary>
        private List<GameObject> effect = new List<GameObject>();

        /// <summary>
        /// Bundle URLs of weapon, ornament, body and wing effects that clearWeaponEffect releases;
        /// dispose sets it to null once it has been released.
        /// </summary>
        private List<string> weaponEffectUnloadList = new List<string>();
        /// <summary>
        /// Bundle URLs of mount effects, released by clearMountEffect and set to null by dispose.
        /// </summary>
        private List<string> mountUnloadList = new List<string>();

        /// <summary>
        /// Serves as both entry point and its own load callback. When param holds a bundle whose
        /// file name, without extension, differs from the weapon's srcCid, it requests that weapon
        /// bundle with itself as callback and returns; the second call finds the names equal and
        /// instantiates. For example, a srcCid of "weapon_x" against a body bundle URL first
        /// triggers a load, and the callback with the URL ending in "weapon_x" then attaches it.
        /// </summary>
        protected void initWeapon(LoadParam param)
        {
            if (_avatar == null) return;
            // The career selects the hand bone; only careers 1 to 4 index the four-entry path
            // array.
            _weapon_hand_p = _avatar.transform.Find(_weapon_hand_path[usData.career - 1]);
            String srcCid = null;
            String color = null;
            // A shown fashion takes priority over equipment, in the same way as initOrna.
            if (usData.isShowFahion && usData.fashionList.ContainsKey(ToolUtil.PART_WEAPON_1))
            {
                FashionVO quanxian = usData.fashionList[ToolUtil.PART_WEAPON_1];
                if (quanxian != null)
                    srcCid = quanxian.m_scrCid;
            }
            else if (usData.equipList.ContainsKey(ToolUtil.PART_WEAPON_1))
            {
                EquipVO equip = usData.equipList[ToolUtil.PART_WEAPON_1];
                if (equip != null)
                    srcCid = equip.srcCid;
            }

            // With no weapon id the reference is cleared and nothing is loaded.
            if (srcCid == null)
            {
                weapon = null;
            }
            else if (System.IO.Path.GetFileNameWithoutExtension(param.url) != srcCid)
            {
                LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(srcCid, data.category), new LoadRequest.DownCompleteDelegate(initWeapon), null, null, null);
                return;
            }
            else
            {
                // A missing hand bone stops the weapon from being created, with an error logged.
                if (_weapon_hand_p != null)
                {
                    // nothing todo
                } else {
                    DebugManager.LogError("_weapon_hand_p is null");
                    return;
                }

                weapon = UnityEngine.Object.Instantiate(param.assetbundle.Load(srcCid, typeof(GameObject))) as GameObject;
                if (color != null) weapon.renderer.material.mainTexture = param.assetbundle.Load(color, typeof(Texture)) as Texture;

                weapon.name = srcCid;
                // The weapon is parented to the hand bone and starts at its origin with unit
                // scale; the branches below set a rotation for specific ids.
                weapon.transform.parent = _weapon_hand_p;
                weapon.transform.localScale = Vector3.one;
                weapon.transform.localPosition = Vector3.zero;
                EffectUtil.resetShader(weapon.transform);
                // Each listed srcCid gets a fixed pose; any other weapon keeps zero rotation.
                if (srcCid == "weapon_20007_a")
                {
                    weapon.transform.localEulerAngles = new Vector3(90, 0, 0);
                }
                else if (srcCid == "weapon_103112003")
                {
                    // For this weapon the pose depends on the cloth fashion: with cloth
                    // "103022004" it stays at the origin with the first angles, otherwise it uses
                    // the (-13, 4, 4) offset and the second angles.
                    if (usData.fashionList.ContainsKey(ToolUtil.PART_CLOTH) && usData.fashionList[ToolUtil.PART_CLOTH] != null &&
                        usData.fashionList[ToolUtil.PART_CLOTH].m_scrCid == "103022004")
                    {
                        weapon.transform.localPosition = Vector3.zero;
                        weapon.transform.localEulerAngles = new Vector3(-16, 170, -10);
                    }
                    else
                    {
                        weapon.transform.localPosition = new Vector3(-13, 4, 4);
                        weapon.transform.localEulerAngles = new Vector3(51, -59, -34);
                    }
                }
                else if (srcCid == "weapon_103112006_b")
                {
                    // This weapon starts hidden; setWeaponVisible switches it against weapon2 and
                    // weapon2_2.
                    weapon.transform.localEulerAngles = Vector3.zero;
                    weapon.gameObject.SetActive(false);
                }
                else
                {
                    weapon.transform.localEulerAngles = Vector3.zero;
                }


                // Weapon effects need the weapon to exist, so they are requested only after it is
                // placed.
                changeWeaponEffect();


                // At ZERO_PRIORITY both hand objects are created but left inactive for
                // setPerformanceVisible to show later.
                if (performancePriority == SettingControl.ZERO_PRIORITY)
                {
                    if (weapon != null) weapon.SetActive(false);
                    if (weapon2 != null) weapon2.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Releases every queued effect bundle and empties the queue; the null check covers calls
        /// made after dispose has set the list to null.
        /// </summary>
        private void clearWeaponEffect()
        {
            if (weaponEffectUnloadList == null) return;
            var lg = weaponEffectUnloadList.Count;
            for (var i = 0; i < lg; i++)
            {
                LoadManager.getInstance().RemoveResource(weaponEffectUnloadList[i], false);
            }
            weaponEffectUnloadList.Clear();
        }

        /// <summary>
        /// Loads weapon effects keyed by threshold level. Every key whose integer value is at most
        /// intensifyLevel applies, so an equipped weapon at level 7 with keys "0", "5" and "10"
        /// loads the effects under "0" and "5". A fashion weapon keeps intensifyLevel at 0, so only
        /// keys of 0 or less apply. Each entry is [name, optional point]; UI models prefix the name
        /// with "GUI_".
        /// </summary>
        public void changeWeaponEffect()
        {
            EquipVO equip = null;
            FashionVO FVO = null;
            Dictionary<string, object> effectList = null;
            int intensifyLevel = 0;
            if (usData.isShowFahion && usData.fashionList.ContainsKey(ToolUtil.PART_WEAPON_1))
            {
                FVO = usData.fashionList[ToolUtil.PART_WEAPON_1];
                if (FVO != null) effectList = FVO.efffects;
            }
            else if (usData.equipList.ContainsKey(ToolUtil.PART_WEAPON_1))
            {
                equip = usData.equipList[ToolUtil.PART_WEAPON_1];
                if (equip != null)
                {
                    effectList = equip.efffects;
                    intensifyLevel = equip.intensifyLevel;
                }
            }

            // Nothing is loaded until the weapon object exists, so calling this before initWeapon
            // has finished has no effect.
            if (effectList == null || weapon == null) return;

            foreach (string K in effectList.Keys)
            {
                // int.Parse throws on a key that is not an integer.
                if (intensifyLevel >= int.Parse(K))
                {
                    List<object> efList = JsonUtil.getMiniObject(effectList, K) as List<object>;
                    // A key whose value is not a list ends the whole method, so later keys are not
                    // visited.
                    if (efList == null) return;
                    for (int i = 0; i < efList.Count; i++)
                    {
                        List<object> objs = JsonUtil.getMiniObject(efList, i.ToString()) as List<object>;
                        Hashtable ht = new Hashtable();
                        string name = JsonUtil.getString(objs, "0");
                        if (usData.IsUI) name = "GUI_" + JsonUtil.getString(objs, "0");

                        ht.Add("name", name);
                        // A second element names the child transform to hang the effect on;
                        // without it, point is "" and the callbacks use the weapon root.
                        if (objs.Count > 1)
                        {
                            ht["point"] = JsonUtil.getString(objs, "1");
                        }
                        else
                            ht["point"] = "";

                        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(name, EnumModlePath.WEAPON_EFFECT), new LoadRequest.DownCompleteDelegate(initWeaponEffect), ht, null, null);

                        // The URL is queued once per request, so an effect loaded for both hands
                        // appears twice in the release list.
                        weaponEffectUnloadList.Add(UrlManager.ModelPath(name, EnumModlePath.WEAPON_EFFECT));

                        // When a second hand object exists, the same effect is also requested for
                        // it through initWeaponEffect2.
                        if (weapon2 != null)
                        {
                            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(name, EnumModlePath.WEAPON_EFFECT), new LoadRequest.DownCompleteDelegate(initWeaponEffect2), ht, null, null);
                            weaponEffectUnloadList.Add(UrlManager.ModelPath(name, EnumModlePath.WEAPON_EFFECT));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attaches a fashion effect to the weapon, at the point child or at the weapon root,
        /// skipping it if the parent is missing or already has it. When weapon2_2 exists, it also
        /// adds the "CK_SZWP_FG_BODY" effect to both hand objects, with a "GUI_" prefix when the
        /// effect name contains "GUI". Otherwise it mirrors the effect onto weapon2 and releases
        /// the bundle.
        /// </summary>
        private void initFashionEffect(LoadParam param)
        {
            if (weapon == null) return;
            Hashtable Params = param.customParam as Hashtable;
            string name = Params["name"].ToString();
            string point = Params["point"].ToString();

            Transform point2;
            if (point != "")
                point2 = weapon.transform.Find(point);
            else
                point2 = weapon.transform;

            if (point2 == null || point2.Find(name) != null) return;
            GameObject go = UnityEngine.Object.Instantiate(param.assetbundle.Load(name, typeof(GameObject))) as GameObject;

            go.name = name;
            go.transform.parent = point2;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = new Quaternion(0, 0, 0, 0);
            EffectUtil.resetShader(go.transform);

            if (weapon2_2 != null)
            {
                // Chooses the UI or scene variant of the extra effect from the loaded name: a name
                // containing "GUI" selects the "GUI_" asset.
                string temp = (name.IndexOf("GUI") >= 0 ? "GUI_" : "");

                UIEffect effect = UICreate.createEffect(weapon, UrlManager.ModelPath(temp + "CK_SZWP_FG_BODY", EnumModlePath.WEAPON_EFFECT));
                effect.transform.localRotation = new Quaternion(0, 0, 0, 0);
                EffectUtil.resetShader(effect.transform);

                effect = UICreate.createEffect(weapon2, UrlManager.ModelPath(temp + "CK_SZWP_FG_BODY", EnumModlePath.WEAPON_EFFECT));
                effect.transform.localRotation = new Quaternion(0, 0, 0, 0);
                EffectUtil.resetShader(effect.transform);
            }
            else
            {
                // Mirrors onto weapon2 only if it exists and has no direct child with this name.
                if (weapon2 != null && weapon2.transform.Find(name) == null)
                {
                    if (point != "")
                        point2 = weapon2.transform.Find(point);
                    else
                        point2 = weapon2.transform;

                    if (point2 == null || point2.Find(name) != null) return;
                    go = UnityEngine.Object.Instantiate(param.assetbundle.Load(name, typeof(GameObject))) as GameObject;

                    go.name = name;
                    go.transform.parent = point2;
                    go.transform.localScale = Vector3.one;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localRotation = new Quaternion(0, 0, 0, 0);
                    EffectUtil.resetShader(go.transform);
                }

                LoadManager.getInstance().RemoveResource(param.url, false);
            }
        }

        /// <summary>
        /// Completion callback for one right-hand weapon effect. An empty point means the weapon
        /// root, and an effect already present under the parent is not added again, which guards
        /// against the same bundle arriving twice.
        /// </summary>
        private void initWeaponEffect(LoadParam param)
        {
            if (weapon == null) return;

            Hashtable Params = param.customParam as Hashtable;
            string name = Params["name"].ToString();
            string point = Params["point"].ToString();

            Transform point2;
            if (string.IsNullOrEmpty(point))
                point2 = weapon.transform;
            else
                point2 = weapon.transform.FindChild(point);

            if (point2 == null || point2.FindChild(name) != null) return;
            GameObject go = UnityEngine.Object.Instantiate(param.assetbundle.Load(name, typeof(GameObject))) as GameObject;

            go.name = name;
            go.transform.parent = point2;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = new Quaternion(0, 0, 0, 0);
            EffectUtil.resetShader(go.transform);

            LoadManager.getInstance().RemoveResource(param.url, false);
        }

        /// <summary>
        /// Same as initWeaponEffect, but for weapon2. It is requested by changeWeaponEffect only
        /// when weapon2 existed at request time, and it rechecks weapon2 here.
        /// </summary>
        private void initWeaponEffect2(LoadParam param)
        {
            if (weapon2 == null) return;
            Hashtable Params = param.customParam as Hashtable;
            string name = Params["name"].ToString();
            string point = Params["point"].ToString();

            Transform point2;
            if (string.IsNullOrEmpty(point))
                point2 = weapon2.transform;
            else
                point2 = weapon2.transform.FindChild(point);

            if (point2 == null || point2.FindChild(name) != null) return;
            GameObject go = UnityEngine.Object.Instantiate(param.assetbundle.Load(name, typeof(GameObject))) as GameObject;

            go.name = name;
            go.transform.parent = point2;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = new Quaternion(0, 0, 0, 0);
            EffectUtil.resetShader(go.transform);

            LoadManager.getInstance().RemoveResource(param.url, false);
        }

        /// <summary>
        /// Mirrors changeWeaponEffect for the PART_WEAPON_2 slot and ornaObj. The same threshold
        /// rule applies: with intensifyLevel 3 and keys "0" and "5", only "0" applies. There is no
        /// second-object branch.
        /// </summary>
        public void changeOrnaEffect()
        {
            EquipVO equip = null;
            FashionVO FVO = null;
            Dictionary<string, object> effectList = null;
            int intensifyLevel = 0;
            if (usData.isShowFahion && usData.fashionList.ContainsKey(ToolUtil.PART_WEAPON_2))
            {
                FVO = usData.fashionList[ToolUtil.PART_WEAPON_2];
                if (FVO != null) effectList = FVO.efffects;
            }
            else if (usData.equipList.ContainsKey(ToolUtil.PART_WEAPON_2))
            {
                equip = usData.equipList[ToolUtil.PART_WEAPON_2];
                if (equip != null)
                {
                    effectList = equip.efffects;
                    intensifyLevel = equip.intensifyLevel;
                }
            }

            // Effects need the ornament object, which exists only after loadOrnaComplete, the one
            // caller of this method.
            if (effectList == null || ornaObj == null) return;

            foreach (string K in effectList.Keys)
            {
                if (intensifyLevel >= int.Parse(K))
                {
                    List<object> efList = JsonUtil.getMiniObject(effectList, K) as List<object>;
                    if (efList == null) return;
                    for (int i = 0; i < efList.Count; i++)
                    {
                        List<object> objs = JsonUtil.getMiniObject(efList, i.ToString()) as List<object>;
                        Hashtable ht = new Hashtable();
                        string name = JsonUtil.getString(objs, "0");
                        if (usData.IsUI) name = "GUI_" + JsonUtil.getString(objs, "0");

                        ht.Add("name", name);
                        if (objs.Count > 1)
                        {
                            ht["point"] = JsonUtil.getString(objs, "1");
                        }
                        else
                            ht["point"] = "";

                        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(name, EnumModlePath.WEAPON_EFFECT), new LoadRequest.DownCompleteDelegate(initOrnaEffect), ht, null, null);

                        weaponEffectUnloadList.Add(UrlManager.ModelPath(name, EnumModlePath.WEAPON_EFFECT));
                    }
                }
            }
        }

        /// <summary>
        /// Completion callback for an ornament effect; it uses the same point and duplicate rules
        /// as initWeaponEffect, applied to ornaObj.
        /// </summary>
        private void initOrnaEffect(LoadParam param)
        {
            if (ornaObj == null) return;
            Hashtable Params = param.customParam as Hashtable;
            string name = Params["name"].ToString();
            string point = Params["point"].ToString();

            Transform point2;
            if (string.IsNullOrEmpty(point))
                point2 = ornaObj.transform;
            else
                point2 = ornaObj.transform.FindChild(point);

            if (point2 == null || point2.FindChild(name) != null) return;
            GameObject go = UnityEngine.Object.Instantiate(param.assetbundle.Load(name, typeof(GameObject))) as GameObject;

            go.name = name;
            go.transform.parent = point2;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = new Quaternion(0, 0, 0, 0);
            EffectUtil.resetShader(go.transform);

            LoadManager.getInstance().RemoveResource(param.url, false);
        }
        /// <summary>
        /// Shared between GetWeapon and its callback, so the callback instantiates the name from
        /// the most recent GetWeapon call.
        /// </summary>
        private string loadWeaponName;
        /// <summary>
        /// Returns an empty holder at once, scaled by 100 under the given parent. The named asset
        /// is looked up later in the bundle of data.srcCid and instantiated under the holder when
        /// that bundle arrives.
        /// </summary>
        public GameObject GetWeapon(string weaName, GameObject parent)
        {
            loadWeaponName = weaName;
            GameObject go = UICreate.createGameObject(parent);
            go.transform.localScale = Vector3.one * 100;
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(data.srcCid, data.category), new LoadRequest.DownCompleteDelegate(loadWeaponComplete), go, null, null);
            return go;
        }

        private void loadWeaponComplete(LoadParam param)
        {
            // Skips instantiation if the holder was destroyed before the bundle arrived.
            if ((param.customParam as GameObject) == null || (param.customParam as GameObject).transform == null) return;

            GameObject go = UnityEngine.Object.Instantiate(param.assetbundle.Load(loadWeaponName, typeof(GameObject))) as GameObject;
            go.name = loadWeaponName;
            go.transform.parent = (param.customParam as GameObject).transform;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = new Quaternion(0, 0, 0, 0);
            EffectUtil.resetShader(go.transform);
        }

        #region 替身法宝
        /// <summary>
        /// Loads the talisman model whose id the config gives at
        /// "&lt;talismanId&gt;.srcId.&lt;talismanGrade&gt;". For example, id 5 at grade 2 reads
        /// "5.srcId.2". A talismanId of 0 means none, after the old one has been removed.
        /// </summary>
        private void InitTalisman()
        {
            clearTalisman();

            if (usData.talismanId == 0) return;

            string srcCid = JsonUtil.getString(TalismanData.getConfig(), usData.talismanId + ".srcId." + usData.talismanGrade);
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(srcCid, "roles"), new LoadRequest.DownCompleteDelegate(LoadTalismanComplete), srcCid, null, null);
        }

        GameObject talismanObj;
        //加载完成
        private void LoadTalismanComplete(LoadParam param)
        {
            // The talisman always hangs under the avatar's "root" child with the fixed name
            // "talismanObj", so an existing one blocks a second instantiation.
            if (_avatar == null) return;
            if (_avatar.transform.FindChild("root/talismanObj") != null)
                return;

            talismanObj = UnityEngine.Object.Instantiate(param.assetbundle.Load(param.customParam.ToString(), typeof(GameObject))) as GameObject;
            talismanObj.transform.parent = _avatar.transform.FindChild("root");
            talismanObj.name = "talismanObj";

            // "sceneLocation" holds [x, y, z, zRotation] as integers for the given grade; indexes
            // 0 to 2 place the object and index 3 turns it around Z.
            int x = JsonUtil.getInt(TalismanData.getConfig(), usData.talismanId + ".sceneLocation." + usData.talismanGrade + ".0");
            int y = JsonUtil.getInt(TalismanData.getConfig(), usData.talismanId + ".sceneLocation." + usData.talismanGrade + ".1");
            int z = JsonUtil.getInt(TalismanData.getConfig(), usData.talismanId + ".sceneLocation." + usData.talismanGrade + ".2");
            int rotation = JsonUtil.getInt(TalismanData.getConfig(), usData.talismanId + ".sceneLocation." + usData.talismanGrade + ".3");
            talismanObj.transform.localScale = Vector3.one;
            talismanObj.transform.localPosition = new Vector3(x, y, z);
            talismanObj.transform.localEulerAngles = new Vector3(0, 0, rotation);
            EffectUtil.resetShader(talismanObj.transform);

            // "effect.<grade>" holds [hookPath, effectName]. UI models wrap the name as
            // "GUI_<name>_S", which becomes the asset and customParam of the effect load.
            string effect = JsonUtil.getString(TalismanData.getConfig(), usData.talismanId + ".effect." + usData.talismanGrade + ".1");
            if (usData.IsUI) effect = "GUI_" + effect + "_S";
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(effect, EnumModlePath.TALISMAN_EFFECT), new LoadRequest.DownCompleteDelegate(InitTalismanEffectComplete), effect, null, null);

            LoadManager.getInstance().RemoveResource(param.url, false);
            // Uses the same three-way rule as the wing, with isShieldTalisman: hidden at
            // ZERO_PRIORITY, for other players when isShieldTalisman is on, and for the local
            // player when isShieldSelfEffect is on.
            if (talismanObj != null && (performancePriority == SettingControl.ZERO_PRIORITY || (!(usData.roleId == PlayerData.getInstance().data.roleId || !SettingVO.isShieldTalisman) || !(usData.roleId != PlayerData.getInstance().data.roleId || !SettingVO.isShieldSelfEffect)))) //是否开启屏蔽特效设置
                shieldTalisman(false);
        }

        GameObject talismanEffect = null;
        /// <summary>
        /// Attaches the talisman effect under the hook path read from index 0 of the effect config
        /// entry; it does nothing if the talisman is gone or the effect is already there.
        /// </summary>
        private void InitTalismanEffectComplete(LoadParam param)
        {
            if (talismanObj == null)
                return;
            string path = JsonUtil.getString(TalismanData.getConfig(), usData.talismanId + ".effect." + usData.talismanGrade + ".0");
            if (talismanObj.transform.FindChild(path + "/" + param.customParam.ToString()) != null)
                return;

            talismanEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load(param.customParam.ToString(), typeof(GameObject))) as GameObject;
            talismanEffect.transform.parent = talismanObj.transform.FindChild(path);
            talismanEffect.name = param.customParam.ToString();
            talismanEffect.transform.localScale = Vector3.one;
            talismanEffect.transform.localEulerAngles = Vector3.zero;
            talismanEffect.transform.localPosition = Vector3.zero;
            EffectUtil.resetShader(talismanEffect.transform);

            LoadManager.getInstance().RemoveResource(param.url, false);

            // Reapplies the shield rule because the effect may arrive after the talisman was
            // hidden, and it needs hiding too.
            if (talismanObj != null && (performancePriority == SettingControl.ZERO_PRIORITY ||
                (!(usData.roleId == PlayerData.getInstance().data.roleId || !SettingVO.isShieldTalisman) ||
                !(usData.roleId != PlayerData.getInstance().data.roleId || !SettingVO.isShieldSelfEffect)))) //是否开启屏蔽特效设置
                shieldTalisman(false);

        }
        #endregion

        /// <summary>
        /// Applies 0.3 or full opacity to the body through the base class and to the attachments.
        /// Only models with enable_Alpha respond.
        /// </summary>
        public override void setAlpha(bool isAlpha)
        {
            if (!usData.enable_Alpha) return;

            base.setAlpha(isAlpha);
            // Multiplying white by 0.3 scales all four channels, so the weapon, wing children and
            // ornament become (0.3, 0.3, 0.3, 0.3) and are darkened as well as faded.
            Color color = Color.white * (isAlpha ? 0.3f : 1f);
            if (weapon != null && weapon.renderer != null && weapon.renderer.material != null) weapon.renderer.material.color = color;

            // Mount children keep their own RGB, and only their alpha moves between 0.3 and 1.
            if (mount != null)
            {
                for (int i = 0; i < mount.transform.childCount; i++)
                {
                    Transform temp = mount.transform.GetChild(i);
                    if (temp != null && temp.renderer != null && temp.renderer.material != null)
                    {
                        Color old = temp.renderer.material.color;
                        temp.renderer.material.color = new Color(old.r, old.g, old.b, isAlpha ? 0.3f : 1f);
                    }
                }
            }
            // Only direct children of the wing are tinted, not deeper descendants.
            if (wingObj != null)
            {
                for (int i = 0; i < wingObj.transform.childCount; i++)
                {
                    Transform temp = wingObj.transform.GetChild(i);
                    if (temp != null && temp.renderer != null && temp.renderer.material != null)
                    {
                        temp.renderer.material.color = color;
                    }
                }
            }
            if (ornaObj != null && ornaObj.renderer != null && ornaObj.renderer.material != null)
            {
                ornaObj.renderer.material.color = color;
            }
        }

        #region 石化等
        /// <summary>
        /// 设置角色灰白
        /// </summary>
        public void SetStone(bool _isStone)
        {
            // Turning to stone forces the idle pose first, then waits each frame until the
            // animation controller reports action 0 before freezing the animators and swapping
            // shaders.
            isStone = _isStone;
            forceUpdate(ActionState.IDEL, 1, true);


            // DelayModel stays registered on the default frame timer until it sees the idle action
            // and removes itself.
            FrameTimerManager.getTimer(TimerKey.DEFAULT).add(1, 0, DelayModel);
        }
        public bool isStone = false;
        public bool initAttackState = false;

        /// <summary>
        /// Polled until the current action is 0. Only then are the animators switched (off for
        /// stone, on otherwise) and the shaders changed, so freezing never catches a non-idle
        /// frame.
        /// </summary>
        private void DelayModel()
        {
            AnimatorStateInfo currentState = animationControl.GetPlayerAnimator().GetCurrentAnimatorStateInfo(0);

            if (animationControl.CurAction == 0)
            {

                FrameTimerManager.getTimer(TimerKey.DEFAULT).remove(DelayModel);
                ControlAnimator(!isStone, this);
                SetColor();

            }
        }

        /// <summary>
        /// Original shaders of the avatar's direct children that have a renderer and material,
        /// saved in child order while turned to stone.
        /// </summary>
        List<Shader> shaderListAvatar;
        private void SetColor()
        {
            if (_avatar != null)
            {
                // Only direct children that have a renderer are swapped. With children A
                // (renderer), B (none) and C (renderer), the list becomes [A's shader, C's
                // shader].
                if (isStone)
                {
                    Shader trans = Shader.Find("ty/Transparent Gray");

                    shaderListAvatar = new List<Shader>();
                    for (int i = 0; i < _avatar.transform.childCount; i++)
                    {
                        Transform temp = _avatar.transform.GetChild(i);
                        if (temp != null && temp.renderer != null && temp.renderer.material != null)
                        {
                            shaderListAvatar.Add(temp.renderer.material.shader);
                            temp.renderer.material.shader = trans;
                        }
                    }
                }
                else
                {
                    // Restoring walks the children in the same order and advances k only on
                    // children with renderers, so each shader returns to its own child as long as
                    // the set of children has not changed.
                    int k = 0;
                    for (int i = 0; i < _avatar.transform.childCount; i++)
                    {
                        Transform temp = _avatar.transform.GetChild(i);
                        if (temp != null && temp.renderer != null && temp.renderer.material != null)
                        {
                            temp.renderer.material.shader = shaderListAvatar[k++];
                        }
                    }
                    shaderListAvatar = null;
                }
            }
        }

        /// <summary>
        /// Switches the player, mount and wing Animators together; the mount and wing are touched
        /// only when present.
        /// </summary>
        private void ControlAnimator(bool isEnable, ThingPlayer thingPlayer)
        {
            if (animationControl == null) return;
            animationControl.GetPlayerAnimator().enabled = isEnable;
            if (animationControl.GetMountAnimator() != null) animationControl.GetMountAnimator().enabled = isEnable;
            if (animationControl.GetWingAnimator() != null) animationControl.GetWingAnimator().enabled = isEnable;
        }

        #endregion

        //改名
        public void rename(string name)
        {
            // Stores the new name in data first, so a head-top created later also shows it.
            data.nickname = name;
            if (playerTop != null) playerTop.SetNickName(name);
        }

        //换称号颜色
        public void changeTitleColor()
        {
            // The colour is applied before the text is reset with the display name.
            if (playerTop == null) return;
            playerTop.SetNickNameColor(data, usData.colorId);
            playerTop.SetNickName(createDisplayName());
        }

        /// <summary>
        /// Moves the head-top label up 50 units while mounted and back to playerTopPos otherwise,
        /// and shifts the head-top effect by the same amount. Nothing changes without a label, or
        /// while FuBenUtil.isCouplesCopy(-1) is true.
        /// </summary>
        private void SetLabelPosIsMouter()
        {
            if (playerTop == null || FuBenUtil.isCouplesCopy(-1)) return;
            if (isMount)
            {
                playerTop.transform.localPosition = playerTopPos + new Vector3(0, 50, 0);
            }
            else
            {
                playerTop.transform.localPosition = playerTopPos;
            }
            if (GangGasObj != null)
            {
                GangGasObj.transform.localPosition = new Vector3(0, isMount ? 50 : 0, 0);
            }
        }

        private void ChangeLabelParent()
        {
        }

        /**
		 * 更新和戳称号
		 */
        public void UpdateDesignation()
        {
            // Pushes the current designation to the head-top; without one there is nothing to
            // update.
            if (playerTop == null) return;
            playerTop.SetDesignation(usData.designation);
        }

        /**
         * 设置是否显示队长标识
         */
        public void setHeadIcon(int headIconId)
        {
            // The id is stored before the playerTop check, so it is kept even when no head-top
            // exists yet.
            usData.headIcon = headIconId;
            if (playerTop == null) return;
            playerTop.setHeadIcon(headIconId);
        }

        /// <summary>
        /// Typed view of data; it is null when data is not a UsData.
        /// </summary>
        public UsData usData
        {
            get { return data as UsData; }
        }

        /// <summary>
        /// The setter recomputes death and display priority from each new data object.
        /// </summary>
        public override ThingData data
        {
            get
            {
                return base.data;
            }
            set
            {
                // The base is assigned first so that anData reads the new values.
                base.data = value;
                // An hp of 0 or less marks the player dead and plays the death effect. A living
                // USER-kind model gets ZERO_PRIORITY when all players are shielded and
                // LAST_VISIBEL_PRIORITY otherwise.
                isDead = anData.hp <= 0;
                if (anData.hp <= 0)
                {
                    PlayDeadEffect();
                }
                else if (anData.kind == AnKind.USER)
                {
                    performancePriority = SettingVO.isShieldAllPlayer ? SettingControl.ZERO_PRIORITY : SettingControl.LAST_VISIBEL_PRIORITY;
                }
            }
        }

        public virtual void updateDisplayMarryName(string value)
        {
            if (playerTop == null) return;
            playerTop.SetMarryName(value);
        }

        protected string createDisplayMarryName()
        {
            return usData.companionName;
        }

        /// <summary>
        /// Writes the backing field directly, skipping the data setter, so neither death state nor
        /// performancePriority is recalculated.
        /// </summary>
        public void SetDataByModelPlayer(ThingData thingData)
        {
            _data = thingData;
        }

        #region 宠物
        private Pet _pet;
        public Pet pet
        {
            get { return _pet; }
            // A plain assignment: unlike CallOutPet, it does not set the owner or update the
            // follower list.
            set
            {
                _pet = value;
            }
        }
        private ShouHuModle shouHu;
        private GirlGodPlayer GirlGod;


        /// <summary>
        /// 召唤宠物
        /// </summary>
        public virtual void CallOutPet(Pet newPet)
        {
            // A repeat call for the pet already called out only reassigns the owner.
            if (callOut_pet_id == newPet.data.roleId)
            {
                newPet.owner = this;
                return;
            }
            else
            {
                callOut_pet_id = newPet.data.roleId;
            }

            // If the held pet has the same roleId (possible when callOut_pet_id has changed
            // since), its data is refreshed in place. Otherwise the old pet stops following and is
            // removed from the scene before the new one is adopted.
            if (_pet != null)
            {
                if (_pet.anData.roleId == newPet.anData.roleId)
                {
                    _pet.data = newPet.data;
                    usData.petId = newPet.anData.roleId;
                    _pet.standBy();
                    // The pet's stored speed and its movement speed are both matched to the owner.
                    _pet.anData.moveSpeed = anData.moveSpeed;
                    _pet.updateSpeed(anData.moveSpeed);
                    return;
                }
                removeFollower(_pet);
                ThingUtil.removeThing(_pet.data.roleId);
            }
            usData.petId = newPet.anData.roleId;
            // int.Parse throws if the pet's cid is not numeric.
            usData.petCid = int.Parse(newPet.anData.cid);
            _pet = newPet;
            _pet.owner = this;
            _pet.standBy();
            _pet.anData.moveSpeed = anData.moveSpeed;
            _pet.updateSpeed(anData.moveSpeed);
            // Registered as a follower so speed changes and death reach the pet.
            addFollower(_pet);
        }
        /// <summary>
        /// 宠物收回
        /// </summary>
        public void callBackPet()
        {
            // Detaches the pet from its owner's followers, clears usData.petId and removes the
            // pet's thing; it does nothing when no pet is held.
            if (_pet != null)
            {
                if (_pet.owner != null)
                {
                    _pet.owner.removeFollower(_pet);
                }
                _pet.owner = null;
                usData.petId = 0;
                ThingUtil.removeThing(_pet.data.roleId); //移除模型
                _pet = null;
            }
        }

        #endregion

        #region 手持水晶复制效果

        /// <summary>
        /// A null equipment removes the follower. A different srcCid replaces it, and the same
        /// srcCid keeps the existing one unchanged.
        /// </summary>
        public void updateShouHu(EquipVO vo)
        {
            if (vo == null)
            {
                clearShouHu();
            }
            else
            {
                if (shouHu != null && shouHu.data.srcCid != vo.srcCid)
                {
                    clearShouHu();
                }
                if (shouHu == null)
                {
                    // New follower data takes its roleId from ThingIdBuild.petId, copies the
                    // equipment's effects and title settings, and matches the owner's speed.
                    ShouHuData data = new ShouHuData();
                    data.roleId = ThingIdBuild.petId;
                    data.srcCid = vo.srcCid;
                    data.setEffect(vo.efffects);
                    data.effTitleType = vo.effTitleType;
                    data.effTitleVal = vo.effTitleVal;
                    data.moveSpeed = usData.moveSpeed;
                    data.ownerId = this.data.roleId;
                    // Marked as self when the owner is the local player.
                    if (data.ownerId == PlayerData.getInstance().data.roleId)
                    {
                        data.self = true;
                    }
                    shouHu = ThingUtil.addShouHu(data);
                    shouHu.owner = this;
                    shouHu.standBy();
                    // Added as a follower so updateSpeed and death notifications reach it.
                    addFollower(shouHu);
                }
            }
        }

        /// <summary>
        /// Undoes updateShouHu: it removes the follower link, clears the owner and deletes the
        /// thing; it does nothing when none exists.
        /// </summary>
        protected void clearShouHu()
        {
            if (shouHu == null)
                return;
            if (shouHu.owner != null)
            {
                shouHu.owner.removeFollower(shouHu);
            }
            shouHu.owner = null;
            ThingUtil.removeThing(shouHu.data.roleId);
            shouHu = null;
        }
        #endregion
        #region 牛郎大招
        /// <summary>
        /// Syncs the companion model with girlGodId: 0 removes it. Otherwise the Lua manager
        /// supplies the srcCid, and a different srcCid rebuilds the companion.
        /// </summary>
        public void updateGirlGod()
        {
            if (usData.girlGodId == 0)
            {
                clearGirlGod();
            }
            else
            {
                object[] objs = LuaManager.instance.playLua("Lua_girlGodManager", "Lua_girlGodManager.getModelById", usData.girlGodId);

                // An empty Lua result leaves any current companion as it is.
                if (objs.Length < 1)
                    return;
                string srcCid = objs[0].ToString();
                if (GirlGod != null && GirlGod.data.srcCid != srcCid)
                {
                    clearGirlGod();
                }
                if (GirlGod == null)
                {
                    GirlGodData data = new GirlGodData();
                    data.roleId = ThingIdBuild.petId;
                    data.srcCid = srcCid;
                    data.moveSpeed = usData.moveSpeed;
                    data.ownerId = this.data.roleId;
                    if (data.ownerId == PlayerData.getInstance().data.roleId)
                    {
                        data.self = true;
                    }
                    // The companion is created with its ride id, which GirlGodToRide later uses to
                    // mount it.
                    data.Mountsid = usData.girlGodRide;

                    GirlGod = ThingUtil.addGirlGod(data);
                    GirlGod.owner = this;
                    GirlGod.standBy();
                    addFollower(GirlGod);
                }
            }
        }

        /// <summary>
        /// 牛郎上马
        /// </summary>
        public void GirlGodToRide()
        {
            // Does nothing when no companion exists.
            if (GirlGod == null) return;
            GirlGod.rideJumpMounts(usData.girlGodRide);
        }
        /// <summary>
        /// Detaches, unowns and deletes the companion, then clears the reference so updateGirlGod
        /// can build a new one.
        /// </summary>
        public void clearGirlGod()
        {
            if (GirlGod == null)
                return;
            if (GirlGod.owner != null)
            {
                GirlGod.owner.removeFollower(GirlGod);
            }
            GirlGod.owner = null;
            ThingUtil.removeThing(GirlGod.data.roleId);
            GirlGod = null;
        }

        #endregion
        #region 座驾
        /// <summary>
        /// Starts riding only for a USER-kind player who has mount data, has finished initialising,
        /// is not already mounted and is alive.
        /// </summary>
        protected virtual void initMounts()
        {
            if (usData != null && usData.mountsData != null && usData.kind == AnKind.USER && isInitComplete && !isMount && !isDead)
            {
                isPlayerInitComplete = false;
                rideOnMounts(usData.mountsData);
            }
            isPlayerInitComplete = true;
        }

        public void rideOnMounts(MountsData mountsData)
        {
            // Any previous mount object is destroyed before the new one is requested.
            clearMount();

            if (animationControl == null) return;

            // Set before the load so that loadMountsComplete can tell whether the player
            // dismounted while the bundle was loading.
            isMount = true;
            clearMountEffect();

            // The walk action while riding comes from RideManager for this mount id.
            animationControl.mountWalkAction = RideManager.GetInstance().GetOwnerWalk(mountsData.srcCid); //兼顾移动速度

            Hashtable ht = new Hashtable();
            // The mount id travels to loadMountsComplete in a Hashtable under "src".
            ht.Add("src", mountsData.srcCid);
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(mountsData.srcCid, EnumModlePath.MOUNTS), new LoadRequest.DownCompleteDelegate(loadMountsComplete), ht, null, null);
        }

        /// <summary>
        /// Releases every mount effect bundle and empties the queue; the null check covers calls
        /// after dispose.
        /// </summary>
        private void clearMountEffect()
        {
            if (mountUnloadList == null) return;
            var lg = mountUnloadList.Count;
            for (var i = 0; i < lg; i++)
            {
                LoadManager.getInstance().RemoveResource(mountUnloadList[i], false);
            }
            mountUnloadList.Clear();
        }

        /// <summary>
        /// Reloads the current mount's effects. Old instances are destroyed and their bundles
        /// released. Each effect point is an entry whose index 1 is the effect source, and "" or
        /// "null" skips it. The mount id and the point index go to loadMountEffect, which uses them
        /// to look up the hook and rotation.
        /// </summary>
        public void loadMountsEffect()
        {
            // Needs both mount data and a mount instance.
            if (usData.mountsData == null || mount == null) return;

            if (effect.Count != 0)
                for (int i = 0; i < effect.Count; i++) UnityEngine.Object.Destroy(effect[i]);

            clearMountEffect();
            List<object> points = RideManager.GetInstance().GetEffectPoint(usData.mountsData.srcCid);

            if (points != null)
            {
                int k = points.Count, i;
                for (i = 0; i < k; i++)
                {
                    List<object> ef = points[i] as List<object>;
                    string effectSrc = ef[1].ToString();
                    if (effectSrc != "" && effectSrc != "null")
                    {
                        Dictionary<string, string> loadParam = new Dictionary<string, string>();
                        loadParam["resName"] = usData.mountsData.srcCid;
                        loadParam["index"] = i.ToString();

                        // Mount effects are loaded from the FIGHT path, and each URL is queued for
                        // release.
                        string temp = UrlManager.ModelPath(effectSrc, EnumModlePath.FIGHT);
                        mountUnloadList.Add(temp);

                        LoadManager.getInstance().LoadSceneUnity3d(temp, new LoadRequest.DownCompleteDelegate(loadMountEffect), loadParam, null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the "&lt;srcCid&gt;.point" list of [pos, name] pairs from the mount evolution
        /// config and sets each named mount node active when is_hide is true and inactive when it
        /// is false.
        /// </summary>
        private void HideMountPoint(bool is_hide)
        {
            if (JsonUtil.getMiniObject(MountEvolutionConfig.getConfig(), usData.mountsData.srcCid + ".point") != null)
            {
                List<object> objs = JsonUtil.getMiniObject(MountEvolutionConfig.getConfig(), usData.mountsData.srcCid + ".point") as List<object>;
                for (int i = 0; i < objs.Count; i++)
                {
                    List<object> p = objs[i] as List<object>;
                    HidePoint((string)p[0], (string)p[1], is_hide);
                }
            }
        }
        /// <summary>
        /// Looks up the named node under the current mount; a missing node is ignored. It needs
        /// mount to be set.
        /// </summary>
        private void HidePoint(string pos, string name, bool is_hide)
        {
            Transform t;
            if (pos == "")
            {
                t = mount.transform.FindChild(name);
            }
            else
            {
                t = mount.transform.FindChild(name);
            }
            if (t != null)
                t.gameObject.SetActive(is_hide);
        }

        /// <summary>
        /// Reads "&lt;srcCid&gt;.animator" pairs from the mount evolution config and enables or
        /// disables the Animator on each named mount node.
        /// </summary>
        private void HideAnimator(bool is_hide)
        {
            if (JsonUtil.getMiniObject(MountEvolutionConfig.getConfig(), usData.mountsData.srcCid + ".animator") != null)
            {
                List<object> objs = JsonUtil.getMiniObject(MountEvolutionConfig.getConfig(), usData.mountsData.srcCid + ".animator") as List<object>;
                for (int i = 0; i < objs.Count; i++)
                {
                    List<object> p = objs[i] as List<object>;
                    HideAnima((string)p[0], (string)p[1], is_hide);
                }
            }
        }
        /// <summary>
        /// Enables or disables the Animator of the named mount node when that node exists.
        /// </summary>
        private void HideAnima(string point, string name, bool is_hide)
        {
            Transform t;
            if (point == "")
            {
                t = mount.transform.FindChild(name);
            }
            else
            {
                t = mount.transform.FindChild(name);
            }
            if (t != null)
                t.gameObject.GetComponent<Animator>().enabled = is_hide;
        }

        /// <summary>
        /// Completion callback for the mount bundle. It destroys any previous mount, instantiates
        /// the new one under root, moves the avatar onto its seat, then loads effects, drives the
        /// mount's animation, recalculates speed, adds a collider and refreshes alpha and the
        /// label.
        /// </summary>
        public virtual void loadMountsComplete(LoadParam param)
        {
            // The previous mount is destroyed even when the checks below abort the ride.
            if (mount != null) UnityEngine.Object.Destroy(mount);
            //龙鹰加载完后，又开启自动模式，取消骑龙
            if (!isMount || usData.mountsData == null || root == null) return;
            Hashtable Params = (Hashtable)param.customParam;
            string resName = (string)Params["src"];

            mount = UnityEngine.Object.Instantiate(param.assetbundle.Load(resName, typeof(GameObject))) as GameObject;
            mount.transform.parent = root.transform;
            mount.transform.localPosition = Vector3.zero;
            mount.transform.localEulerAngles = Vector3.zero;
            EffectUtil.resetShader(mount.transform);

            // This one mount id has its seat under an extra Dummy001 node; all others use
            // "root_renwu/mount_point001".
            if (resName == "602000115")
            {
                _avatar.transform.parent = mount.transform.FindChild("root_renwu/Dummy001/mount_point001");
            }
            else
            {
                _avatar.transform.parent = mount.transform.FindChild("root_renwu/mount_point001");
            }
            // The avatar sits at the seat origin, turned 90 degrees around Z.
            _avatar.transform.localEulerAngles = new Vector3(0, 0, 90);
            _avatar.transform.localPosition = Vector3.zero;

            //阴影
            Transform shadow = _avatar.transform.Find("root/shadow");
            // Setting Transform.parent keeps the world position. Moving the shadow under the
            // mount, zeroing it there and moving it back therefore leaves it, in world space, at
            // the mount's origin under its original parent.
            Transform SP = shadow.parent;
            shadow.parent = mount.transform;
            shadow.transform.localPosition = Vector3.zero;
            shadow.parent = SP;

            isPlayerInitComplete = true;

            loadMountsEffect();

            animationControl.SetMount(mount);
            // Mode 2 is the mounted variant of forceUpdate, and the mount Animator receives the
            // same action number.
            forceUpdate(actionState, 2, true);
            animationControl.GetMountAnimator().SetInteger("action", actionState);
            _speed.updateSpeed();
            initMountsCollider();

            // The map value of the current cell picks translucency: cells with value 6 or 3 call
            // setAlpha(true).
            Vector2 vec = MapUtil.getCellPoint(currentPoint.x, currentPoint.y);
            int touming = MapUtil.getPointValue((int)vec.x, (int)vec.y);
            if (_avatar != null)
            {
                setAlpha(touming == 6 || touming == 3);
            }

            SetLabelPosIsMouter();
        }

        /// <summary>
        /// Only for the weapon named "weapon_103112003" while mounted: sets action 2000 on the
        /// Animators of both hand objects.
        /// </summary>
        public void SetWeaponIfOnMount()
        {
            if (isMount && usData.mountsData != null && weapon != null)
            {
                if (weapon.name == "weapon_103112003")
                {
                    Animator animator1 = weapon.GetComponent<Animator>();
                    if (animator1 != null) animator1.SetInteger("action", 2000);

                    Animator animator2 = weapon2.GetComponent<Animator>();
                    if (animator2 != null) animator2.SetInteger("action", 2000);
                }
            }
        }
        /// <summary>
        /// Attaches one mount effect. The RideEffectPointVO found by mount id and index gives the
        /// asset name, hook and rotation. A hook of "" or "root" means the mount itself; any other
        /// value is a child path, and an unresolved one is logged and dropped.
        /// </summary>
        public void loadMountEffect(LoadParam param)
        {
            if (mount == null) return;
            Dictionary<string, string> loadParam = param.customParam as Dictionary<string, string>;
            string resName = loadParam["resName"];
            int index = int.Parse(loadParam["index"]);
            RideEffectPointVO vo = RideManager.GetInstance().GetEffectPointVO(resName, index);
            if (vo == null) return;

            Transform trans;

            if (vo.hook == "" || vo.hook == "root")
            {
                trans = mount.transform;
            }
            else
            {
                trans = mount.transform.Find(vo.hook);
            }
            if (trans == null)
            {
                Debug.Log("找到不坐骑特效挂点：" + vo.hook);
                return;
            }

            // The effect is instantiated only while the avatar still exists.
            if (_avatar != null)
            {
                GameObject go = UnityEngine.Object.Instantiate(param.assetbundle.Load(vo.name, typeof(GameObject))) as GameObject;
                go.name = vo.name;
                go.transform.parent = trans;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;
                go.transform.localEulerAngles = vo.rote;

                effect.Add(go);
                EffectUtil.resetShader(go.transform);
            }

            // At ZERO_PRIORITY the mount's renderers are switched off again, since the new effect
            // would otherwise show.
            if (performancePriority == SettingControl.ZERO_PRIORITY)
            {
                SetRender(mount.transform, false);
            }
        }

        /// <summary>
        /// A new BoxCollider is added for each mount instance, with its centre and size taken from
        /// ThingUtil for the mount id; at ZERO_PRIORITY it is added disabled and the mount is
        /// hidden.
        /// </summary>
        protected virtual void initMountsCollider()
        {
            if (mount == null) return;
            mountsCollider = mount.AddComponent<BoxCollider>();
            mountsCollider.center = ThingUtil.getBodilyCenter(usData.mountsData.srcCid);
            mountsCollider.size = ThingUtil.getBodilySize(usData.mountsData.srcCid);

            if (performancePriority == SettingControl.ZERO_PRIORITY)
            {
                SetRender(mount.transform, false);
                if (mountsCollider != null) mountsCollider.enabled = false;
            }
        }

        /// <summary>
        /// 若果正在骑龙，则先下龙
        /// </summary>
        protected virtual void attackJumpDownMounts()
        {

        }

        /// <summary>
        /// Leaves the mount: it clears mountsData and isMount even when no mount object exists yet,
        /// which makes a pending loadMountsComplete abort. When a mount exists it moves the avatar
        /// back to root, releases and destroys the mount and its effects, resets animation and
        /// speed, and returns the weapons to the hand bones.
        /// </summary>
        public void jumpDownMounts()
        {
            ChangeLabelParent();
            // The shadow is zeroed relative to its parent before the avatar leaves the mount,
            // undoing the offset set in loadMountsComplete.
            if (usData != null && usData.mountsData != null && mount != null)//骑龙状态获取阴影物体
            {
                Transform shadow = _avatar.transform.Find("root/shadow");
                shadow.transform.localPosition = Vector3.zero;
            }

            if (usData != null && usData.mountsData != null)
            {
                usData.mountsData = null;
            }

            isMount = false;

            if (mount == null) return;

            _avatar.transform.parent = root.transform;
            _avatar.transform.localEulerAngles = Vector3.zero;
            _avatar.transform.localPosition = Vector3.zero;
            clearMountEffect();
            UnityEngine.Object.Destroy(mount);
            mount = null;
            animationControl.SetMount(null);
            animationControl.mountWalkAction = 0;
            // The current action is replayed without the mount, and the speed is recalculated now
            // that the mount walk action is 0.
            animationControl.SetAction(actionState);
            _speed.updateSpeed();


            if (weapon != null)
            {
                // The weapon goes back to the career's hand bone with zero position and rotation,
                // which replaces any special pose set in initWeapon.
                _weapon_hand_p = _avatar.transform.Find(_weapon_hand_path[usData.career - 1]);
                weapon.transform.parent = _weapon_hand_p;
                weapon.transform.localScale = Vector3.one;
                weapon.transform.localPosition = Vector3.zero;
                weapon.transform.localEulerAngles = Vector3.zero;

                //法师双手都是武器
                if (usData.career == 3 && weapon2 != null)
                {
                    // Career 3 carries a second weapon, put on path index 3 of _weapon_hand_path.
                    _weapon_hand_p = _avatar.transform.Find(_weapon_hand_path[3]);
                    weapon2.transform.parent = _weapon_hand_p;
                    weapon2.transform.localScale = Vector3.one;
                    weapon2.transform.localPosition = Vector3.zero;
                    weapon2.transform.localEulerAngles = Vector3.zero;

                    // For the "weapon_103112003" pair, the main weapon gets its offset pose back
                    // and both Animators return to action 0, undoing SetWeaponIfOnMount.
                    if (weapon2.name == "weapon_103112003")
                    {
                        weapon.transform.localPosition = new Vector3(-13, 4, 4);
                        weapon.transform.localEulerAngles = new Vector3(51, -59, -34);

                        Animator animator1 = weapon.GetComponent<Animator>();
                        if (animator1 != null) animator1.SetInteger("action", 0);

                        Animator animator2 = weapon2.GetComponent<Animator>();
                        if (animator2 != null) animator2.SetInteger("action", 0);
                    }
                }
            }
            SetLabelPosIsMouter();
        }

        /// <summary>
        /// Plain wrapper over _isMount with no side effects.
        /// </summary>
        public bool isMount { get { return _isMount; } set { _isMount = value; } }

        #endregion

        #region	刷新模型
        /// <summary>
        /// 更新人物模型
        /// </summary>
        public void updateBody()
        {
            // Rebuilding needs the body bundle in loadParam. If it is missing, loadSource fetches
            // it and onComplete calls this method again through waitExe.
            if (loadParam == null || loadParam.assetbundle == null)
            {
                waitExe = "updateBody";
                loadSource();
                return;
            }

            // All attachments and the old avatar are removed before the new model is chosen.
            clearRes();

            initModelSrc();

            // If model_src now needs another suffix, the held bundle is the wrong one and is
            // reloaded. For example, "_a" becoming "_b" changes the file name that is compared.
            string temp = AnUtil.getUserCId(usData.career, 1) + SuffixOfRes(model_src);
            if (System.IO.Path.GetFileNameWithoutExtension(loadParam.url) != temp)
            {
                waitExe = "updateBody";
                loadSource(temp);
                return;
            }

            _avatar = Object.Instantiate(loadParam.assetbundle.Load(model_src, typeof(GameObject))) as GameObject;
            // When the cloth fashion names a material, that texture is loaded from the same bundle
            // onto the first child's renderer.
            if ((data as UsData).fashionList.ContainsKey(ToolUtil.PART_CLOTH) && (data as UsData).fashionList[ToolUtil.PART_CLOTH] != null && (data as UsData).fashionList[ToolUtil.PART_CLOTH].material != null)
                _avatar.transform.GetChild(0).renderer.material.mainTexture = loadParam.assetbundle.Load((data as UsData).fashionList[ToolUtil.PART_CLOTH].material, typeof(Texture)) as Texture;
            animationControl.SetPlayer(_avatar);
            _avatar.transform.parent = root.transform;
            _avatar.name = "avatar";
            _avatar.transform.localScale = data.scale;
            _avatar.transform.localPosition = Vector3.zero;
            _avatar.transform.localEulerAngles = Vector3.zero;

            //初始化称号
            initTitle();
            //职业头顶光效
            initGangGas();

            //武器挂点
            initWeapon(loadParam);
            InitWing(loadParam);

            InitTalisman();

            initBodyEffect();
            // A mounted player rides again, which also sets the pose; otherwise the current action
            // is replayed in mode 1.
            if (isMount && usData.mountsData != null)
            {
                rideOnMounts(usData.mountsData);
            }
            else forceUpdate(actionState, 1, true);

            initShadow();

            // The same cell rule as loadMountsComplete: map values 6 and 3 make the model
            // translucent.
            Vector2 vec = MapUtil.getCellPoint(_currentPoint.x, _currentPoint.y);
            int touming = MapUtil.getPointValue((int)vec.x, (int)vec.y);
            if (_avatar != null)
            {
                setAlpha(touming == 6 || touming == 3);
            }
            if (loadCallback != null) loadCallback();
        }

        /// <summary>
        /// Requests the body bundle and sends it to onComplete. A pending loadBodyComplete request
        /// is cancelled and isLoading cleared so that loadBodyComplete ignores it. When a different
        /// srcCid is given, the old onComplete request is removed before data.srcCid is switched.
        /// </summary>
        public void loadSource(string srcCid = null)
        {
            if (isLoading)
            {
                LoadManager.Instance.RemoveResource(UrlManager.ModelPath(data.srcCid, data.category), new LoadRequest.DownCompleteDelegate(loadBodyComplete), true);
                isLoading = false;
            }

            if (srcCid != null && srcCid != data.srcCid)
            {
                LoadManager.Instance.RemoveResource(UrlManager.ModelPath(data.srcCid, data.category), new LoadRequest.DownCompleteDelegate(onComplete), true);
                data.srcCid = srcCid;
            }

            // Always requests the bundle for the current data.srcCid, whether or not it changed.
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(data.srcCid, data.category), new LoadRequest.DownCompleteDelegate(onComplete), null, null, null);
        }

        public void onComplete(LoadParam param)
        {
            // Keeps the bundle alive because later rebuilds instantiate from loadParam.
            param.noDestroy = true;
            loadParam = param;
            // Runs whichever rebuild was waiting; waitExe is not reset here.
            if (waitExe == "updateBody") updateBody();
            if (waitExe == "changeBody") changeBody();
        }
        #endregion
        /**
         * 更新头顶信息,只有显示模型时才执行更新
         */
        public void UpdateHeadTop()
        {
            // UI models never show the head-top, so it is hidden instead of updated.
            if (usData.IsUI)
            {
                if (playerTop != null) playerTop.gameObject.SetActive(false);
            }
            else
            {
                if (playerTop == null) return;
                playerTop.UpdateData();
            }
        }
        /**
		 * 更新帮派名称
		 */
        public void UpdateFactionName()
        {
            // An empty string is sent when the player has no faction, clearing the label.
            if (playerTop == null) return;
            Boolean haveFaction = usData.factionVo.hasFaction;
            if (haveFaction)
            {
                playerTop.SetFactionName(usData.factionVo.ToString());
            }
            else
            {
                playerTop.SetFactionName("");
            }
        }

        /// <summary>
        /// 改变角色样子
        /// </summary>
        public virtual void changeBody()
        {
            // A missing root is created under DataUtils.getThingGo, named by roleId and placed at
            // (px, 0, py), so this method can build a player from scratch.
            if (this.root == null)
            {
                this.root = UICreate.createGameObject(DataUtils.getThingGo, 0f, 0f, 0f);
                this.root.name = data.roleId.ToString();
                this.root.transform.localPosition = new Vector3(data.px, 0f, data.py);
            }

            // Same waiting rule as updateBody: without a loaded body bundle the rebuild is
            // deferred to onComplete.
            if (loadParam == null || loadParam.assetbundle == null)
            {
                waitExe = "changeBody";
                loadSource();
                return;
            }
            // Effect bundles are released before clearRes destroys the objects that used them.
            clearWeaponEffect();
            clearRes();
            initModelSrc();

            // Unlike updateBody, the bundle name here follows the shape-change rule from loadBody,
            // so a changed shape uses model_src directly.
            string temp = usData.changeShape ? model_src : AnUtil.getUserCId(usData.career, 1) + SuffixOfRes(model_src);
            if (System.IO.Path.GetFileNameWithoutExtension(loadParam.url) != temp)
            {
                waitExe = "changeBody";
                loadSource(temp);
                return;
            }

            _avatar = Object.Instantiate(loadParam.assetbundle.Load(model_src, typeof(GameObject))) as GameObject;
            _avatar.transform.parent = root.transform;
            _avatar.name = data.roleId.ToString();

            _avatar.transform.localScale = data.scale;
            _avatar.transform.localPosition = Vector3.zero;
            _avatar.transform.localEulerAngles = Vector3.zero;

            EffectUtil.resetShader(_avatar.transform);
            // The model counts as initialised from here, which initMounts requires before it will
            // ride.
            isInitComplete = true;
            // The animation controller is reused when present, with only its player object
            // swapped, and the listeners are attached again.
            if (_animationControl == null) _animationControl = new AnimatorControl(_avatar);
            else _animationControl.SetPlayer(_avatar);

            AddAnimationListener();

            if (textEffect == null) textEffect = new TextTweenEffect();

            bubble = null;

            updateSpeed(anData.moveSpeed);
            //初始化武器
            if (!usData.changeShape)
            {
                initWeapon(loadParam);
                initBodyEffect();
                InitWing(loadParam);
            }

            initGangGas();
            initBoxCollider();
            initShadow();
            initTitle();
            InitTalisman();
            initFoot();


            // At ZERO_PRIORITY a USER-kind model keeps its objects but hides the wing, weapon, the
            // avatar's first child, the shadow and the ornament.
            if (performancePriority == SettingControl.ZERO_PRIORITY && data.kind == AnKind.USER)
            {

                if (wingObj != null) wingObj.SetActive(false);
                if (weapon != null) weapon.SetActive(false);
                if (_avatar.transform.GetChild(0) != null) _avatar.transform.GetChild(0).gameObject.SetActive(false);
                if (shadow != null) shadow.gameObject.SetActive(false);
                if (ornaObj != null) ornaObj.SetActive(false);
            }

            Vector2 vec = MapUtil.getCellPoint(_currentPoint.x, _currentPoint.y);
            int touming = MapUtil.getPointValue((int)vec.x, (int)vec.y);
            if (_avatar != null)
            {
                setAlpha(touming == 6 || touming == 3);
            }
            // Riding is restored only for a normal shape. Otherwise the pose is replayed, and a
            // pending initAttackState with an attack in progress resumes ATTACK1 instead.
            if (!usData.changeShape && isMount && usData.mountsData != null)
            {
                rideOnMounts(usData.mountsData);
            }
            else
            {
                if (initAttackState && IsAttacking()) forceUpdate(ActionState.ATTACK1, 1, true);
                else forceUpdate(actionState, 1, true);
                // initAttackState is used once per rebuild.
                initAttackState = false;
            }
        }

        public void UpdateServerName()
        {
            if (playerTop == null) return;
            playerTop.SetServerName(usData.serverVO.ToString());
        }

        /**
		 * 更新竞技名次
		 */
        public void updatePKRank()
        {
            if (playerTop == null) return;
            playerTop.SetRank(usData.pkArenaRank);
        }

        public void updateDisplayName()
        {
            if (playerTop != null) playerTop.SetNickName(createDisplayName());
        }

        public void updateDisplayMarryName()
        {
            if (playerTop == null) return;
            playerTop.SetMarryName(createDisplayMarryName());
        }

        /// <summary>
        /// Switches to walking only when not walking already, and never while _isXuanZhuan is set
        /// by PlayAttackEffect.
        /// </summary>
        public override void moveAction()
        {
            if (actionState != ActionState.WALK)
            {
                if (_isXuanZhuan)
                {
                    return;
                }
                forceUpdate(ActionState.WALK);
            }
        }


        public override int direction
        {
            get
            {
                return base.direction;
            }
            set
            {
                base.direction = value;
            }
        }

        /// <summary>
        /// Only for the weapon named "weapon_103112006_b": the weapon and weapon2_2 are shown
        /// together and weapon2 takes the opposite state.
        /// </summary>
        private void setWeaponVisible(bool visible)
        {
            if (weapon == null || weapon.name != "weapon_103112006_b") return;
            weapon.SetActive(visible);
            weapon2.SetActive(!visible);
            weapon2_2.SetActive(visible);
        }

        public override void setTilePoint(int px, int py)
        {
            base.setTilePoint(px, py);
        }

        public override bool selected
        {
            get
            {
                return base.selected;
            }
            set
            {
                // In scene 30001, selecting is ignored when this player and the local player both
                // hold title 1000060, or both hold title 1000059.
                if (30001 == usData.sceneId)
                {
                    TitleVo title = usData.titleList[ToolUtil.PART_TITLE];
                    if (title.id == 1000060 && PlayerData.getInstance().data.titleList[ToolUtil.PART_TITLE].id == 1000060) return; //跨服拳皇
                    if (title.id == 1000059 && PlayerData.getInstance().data.titleList[ToolUtil.PART_TITLE].id == 1000059) return; //跨服拳皇
                }

                base.selected = value;
            }
        }

        /// <summary>
        /// 模型死亡
        /// </summary>
        public override void dead()
        {
            // Runs once. Animators are switched back on in case the player was turned to stone,
            // and a selection pointing at this player is cleared along with its head display.
            if (isDead) return;
            ControlAnimator(true, this);
            TeachControl.Instance.RemoveEffect(this.anData.roleId);
            if (data.roleId == FightConfig.selectedId)
            {
                FightConfig.selectedId = 0;
                AppFacade.getInstance().SendNotification("hideNpcHead");
            }
            if (attackEffect != null)
            {
                attackEffect.disposeObject();
                attackEffect = null;
            }
            // isDead is set before the followers are told, so they see the owner as dead.
            isDead = true;
            stopWalking();
            SkillPrepare.getInstance().stop(false, false, true);
            // Every follower receives onTargetDead so it can react to the owner's death.
            for (int i = 0; i < _followers.Count; i++)
            {
                IFollower follower = (IFollower)(_followers[i]);
                follower.onTargetDead(this);
            }

            // The body collider is disabled so the dead model can no longer be clicked.
            if (boxCollider)
            {
                boxCollider.enabled = false;
            }
            forceUpdate(ActionState.DEAD);
            EffectManager.getInstance().hideDeadBuff(data.roleId);
        }

        public void modelRemoveAllTimeFrame()
        {
            // Removes frameScript from the global frame timer.
            FrameTimerManager.getInstance().remove(frameScript);
        }

        protected override void onEnterView()
        {
            base.onEnterView();

            // A player who is collecting resumes action 7 when coming into view.
            if (usData.isCollecting && _animationControl != null) _animationControl.SetAction(7);
            // The stored pet is called out again if it is in the scene; otherwise petId is reset
            // to 0.
            if (usData.petId > 0)
            {
                Pet pet1 = ThingUtil.getThingById(usData.petId) as Pet;
                if (pet1 != null)
                {
                    CallOutPet(pet1);
                }
                else
                {
                    usData.petId = 0;
                }
            }
            // The born effect plays once per roleId, tracked by ThingUtil, and never for the local
            // player.
            if (ThingUtil.isNotPlayUnitBornEff(data.roleId.ToString()) && data.roleId != PlayerData.getInstance().data.roleId)
            {
                ThingUtil.addUnitBornEffData(data.roleId.ToString());
                playRoleBornEff();
            }
        }
        private void playRoleBornEff()
        {
            // Plays the "zbfuben_chusheng" effect at the player's position at scale 1.
            DeadEffect effect = EffectManager.getInstance().createDeadEffect("zbfuben_chusheng");
            effect.play(this, 1f, new Vector2(data.px, data.py), 0);
        }

        /// <summary>
        /// Applies a visibility priority to the followers, the base model and every attachment.
        /// </summary>
        public override void setPerformanceVisible(int visible)
        {
            // Skips the work when the priority is unchanged and non-zero and the collider is
            // already on, so repeated calls with the same value do nothing.
            if (performancePriority == visible &&
                performancePriority != SettingControl.ZERO_PRIORITY &&
                boxCollider != null && boxCollider.enabled)
                return;

            if (shouHu != null)
                shouHu.setPerformanceVisible(visible);
            if (GirlGod != null)
                GirlGod.setPerformanceVisible(visible);

            base.setPerformanceVisible(visible);

            // Any non-zero priority shows the parts and reapplies the wing, title and talisman
            // shield settings. Weapons whose name contains "weapon_103112006" are left to
            // setWeaponVisible.
            if (visible != SettingControl.ZERO_PRIORITY)
            {
                if (weapon != null && weapon.name.IndexOf("weapon_103112006") < 0)
                {
                    weapon.SetActive(true);
                }
                if (weapon2 != null && (weapon == null || weapon.name.IndexOf("weapon_103112006") < 0))
                {
                    weapon2.SetActive(true);
                }
                if (ornaObj != null) ornaObj.SetActive(true);
                if (footObj != null) footObj.SetActive(true);
                if (mount != null)
                {
                    SetRender(mount.transform, true);
                    if (mountsCollider != null) mountsCollider.enabled = true;
                }

                if (boxCollider != null)
                {
                    boxCollider.enabled = true;
                }
                if (!SettingVO.isShieldWing)
                {
                    shieldWing(true);
                }
                else
                {
                    shieldWing(false);
                }
                if (!SettingVO.isShieldRoleTitle)
                {
                    shieldRoleTitle(true);
                }
                else
                {
                    shieldRoleTitle(false);
                }
                if (!SettingVO.isShieldTalisman)
                {
                    shieldTalisman(true);
                }
                else
                {
                    shieldTalisman(false);
                }

                // The pose is replayed in mode 2 when mounted and mode 1 otherwise, so that
                // freshly shown animators are in step.
                if (isMount)
                    forceUpdate(actionState, 2, true);
                else
                    forceUpdate(actionState, 1, true);
            }
            else
            {
                shieldWing(false);
                shieldTalisman(false);
                if (weapon != null)
                {
                    weapon.SetActive(false);
                }
                if (weapon2 != null)
                {
                    weapon2.SetActive(false);
                }
                if (ornaObj != null) ornaObj.SetActive(false);
                if (footObj != null) footObj.SetActive(false);
                if (mount != null)
                {
                    SetRender(mount.transform, false);
                    if (mountsCollider != null) mountsCollider.enabled = false;
                }

                if (boxCollider != null)
                {
                    boxCollider.enabled = false;
                }
            }
        }

        public override void shieldWing(bool isVisible)
        {
            // UI models ignore shield settings; SetActive is called only when the state actually
            // changes.
            if (usData.IsUI) return;
            if (wingObj != null && wingObj.active != isVisible)
            {
                wingObj.SetActive(isVisible);
            }
        }
        public override void shieldRoleTitle(bool isVisible)
        {
            // The flag is set before the designation is reapplied, so SetDesignation follows the
            // new visibility.
            if (usData.IsUI) return;
            if (playerTop == null) return;
            playerTop.isShowDesignation = isVisible;
            playerTop.SetDesignation(usData.designation);
        }

        public override void shieldTalisman(bool isVisible)
        {
            // Shows or hides the talisman and its effect independently; each is changed only when
            // its state differs, and UI models are skipped.
            if (usData.IsUI) return;

            if (talismanObj != null && talismanObj.active != isVisible)
            {
                talismanObj.SetActive(isVisible);
            }
            if (talismanEffect != null && talismanEffect.active != isVisible)
            {
                talismanEffect.SetActive(isVisible);
            }
        }

        #region 反射类方法
        public override void dispose()
        {
            // Clears the global last-attacker id when it points at this player.
            if (data.roleId == FightConfig.lastAttackerId) FightConfig.lastAttackerId = 0;

            base.dispose();

            // Bundles are released before the lists are set to null; the clear methods check for
            // null, so later clears do nothing.
            clearMountEffect();
            mountUnloadList = null;

            clearWeaponEffect();
            weaponEffectUnloadList = null;

            //宠物已经不在视野里检测
            callBackPet();

            clearShouHu();
            clearGirlGod();
        }

        /// <summary>
        /// Refuses non-shape skills while the shape is changed, clearing the queued attack and
        /// letting a PLAYER-kind model send again, then returns false. Otherwise it stores the
        /// attack, dismounts when riding, stops walking except for skill 1411110001, runs the base
        /// attack only if CanAttack, and returns true.
        /// </summary>
        public override bool attack(AttackVO vo)
        {
            // changeshape业务
            if (usData.changeShape && !SkillUtil.isChangedSkill(vo.skillId))
            {
                this.nextAttackVO = null;
                if (usData.kind == AnKind.PLAYER)
                    FightControl.can_send_attack = true;
                return false;
            }
            anData.attacking = vo;
            if (_animationControl.IsRideOnMount()) attackJumpDownMounts();
            if (vo.skillId != 1411110001)
            {
                stopWalking();
            }
            if (CanAttack())
            {
                base.attack(vo);
            }
            // For skill 1411110001, OnAttack runs only when the attacker is a visible UserPlayer
            // and the frame rate is at least GlobalVar.LESS_FPS.
            if (vo.skillId == 1411110001 && (vo.attackPlayer.performancePriority != SettingControl.ZERO_PRIORITY
                && vo.attackPlayer is UserPlayer && GlobalVar.fps >= GlobalVar.LESS_FPS))
            {
                OnAttack();
            }

            return true;
        }

        /// <summary>
        /// Stops movement and sets the water surface effect: swimming shows "waterFace_wait"
        /// instead of "waterFace_move", and dry land removes both.
        /// </summary>
        public override void stopMove()
        {
            _isMove = false;
            stopWalking();
            // No idle pose is set while spinning or before the animation controller and self
            // exist.
            if (animationControl == null || _isXuanZhuan) return;
            if (self == null) return;

            if (isSwim)
            {
                if (self.transform.Find("waterFace_move") != null) Object.Destroy(self.transform.Find("waterFace_move").gameObject);
                if (self.transform.Find("waterFace_wait") == null)
                    UICreate.createEffect(self, UrlManager.ModelPath("waterFace_wait", EnumModlePath.EFFECTS), 0, 230, 0, null).name = "waterFace_wait";//水面动画
            }
            else
            {
                if (self.transform.Find("waterFace_wait") != null) Object.Destroy(self.transform.Find("waterFace_wait").gameObject);
                if (self.transform.Find("waterFace_move") != null) Object.Destroy(self.transform.Find("waterFace_move").gameObject);
            }


            // A living player who is not attacking goes idle in mode 3 when swimming, 2 when
            // mounted and 1 otherwise, but only for USER kind or when the joystick is not in
            // location mode.
            if (!isDead && !IsAttacking() && (data.kind == AnKind.USER || !Joystick.isLocation))
                if (isSwim) forceUpdate(ActionState.IDEL, 3);
                else if (isMount) forceUpdate(ActionState.IDEL, 2);
                else forceUpdate(ActionState.IDEL, 1);
        }

        /// <summary>
        /// Chooses and plays a skill's visual effect, stopping movement first.
        /// </summary>
        protected override void PlayAttackEffect(AttackVO vo)
        {
            if (_isMove)
            {
                stopMove();
            }

            string action = vo.action_effect;

            if (SkillUtil.isStepBase(vo.skillId))
            {
                int step = vo.attack_step;
                // Step-based skills build the effect name from the base, step, career and charge
                // state. For example, "atk" with step 2, career 3 and charge above 0 gives
                // "atk2_3_1".
                action = action + step + "_" + usData.career + (usData.currentCharge > 0 ? "_1" : "");
            }
            else if (vo.skillId == 1411110001)
            {
                _isXuanZhuan = true;
            }

            // A shielded attacker plays no effect; a projectile skill gets an arrow effect flying
            // to the target; everything else plays an action effect at the actor's speed.
            if (SettingVO.getShieldEffect(vo.attackId))
            {
            }
            else if (vo.isFire)
            {
                ArrowEffect effect = EffectManager.getInstance().createArrowEffect(action, vo.move_speed, vo);
                effect.play(vo.attackPlayer, vo.effect_scale, vo.targetPlayer);
            }
            else
                EffectManager.getInstance().playActionEffect(vo.attackPlayer, action, vo.add_time, 0, null, anData.actionSpeed);
        }

        /// <summary>
        /// 角色播放大招
        /// </summary>
        public override void PlayRushing(Vector2 pos, int action = -1, AnimalPlayer.RushCompleteDele rushCallBackName = null, float delay = 0.05f)
        {
            // A valid action plays the career's "rush" effect and sets the animation. For a
            // RolePlayer it also defaults the callback to RushToWait and schedules
            // OnCompleteRushing, before the base performs the rush.
            if (root == null) return;
            if (action != -1)
            {
                EffectManager.getInstance().playActionEffect(this, "rush" + usData.career);
                animationControl.SetAction(action);
                if (this is RolePlayer)
                {
                    if (rushCallBackName == null)
                    {
                        rushCallBackName = RushToWait;
                    }
                    FrameTimerManager.getInstance().add(1, 1, OnCompleteRushing);
                }

            }
            base.PlayRushing(pos, action, rushCallBackName, delay);
        }

        /// <summary>
        /// 将actionState恢复到IDEL，与服务端同步
        /// </summary>
        public override void OnCompleteRushing()
        {
            // Only a RUSH state is reset to IDEL; any other state set meanwhile is kept.
            if (actionState == ActionState.RUSH)
                actionState = ActionState.IDEL;
        }

        protected virtual void RushToWait()
        {
            // Returns the state to idle once a rush ends, provided animation control exists.
            if (animationControl != null) actionState = ActionState.IDEL;
        }
        protected override string playerName()
        {
            return usData.nickname;
        }

        public virtual void showAvatar(bool isShow)
        {
            // Showing the avatar replays the current action in mode 3 when swimming. When mounted
            // it uses mode 2 if CurAction is below 2 and mode 1 otherwise; for example, CurAction
            // 0 gives mode 2.
            if (avatar == null) return;
            if (isShow)
            {
                avatar.SetActive(true);
                if (_animationControl == null) return;

                int action = 1;
                if (isSwim)
                    action = 3;
                else if (isMount)
                    action = _animationControl.CurAction < 2 ? 2 : 1;
                else
                    action = 1;

                forceUpdate(_animationControl.CurAction, action, true);
            }
            else
            {
                avatar.SetActive(false);
            }
        }

        protected override void initBlood()
        {
            base.initBlood();
            // Offline players have their bar pushed to z -50.
            if (usData.offline)
            {
                blood.transform.localPosition = new Vector3(0, 0, -50);
            }
            // In the ZhuangBi instance, camp 2 gets the green bar; elsewhere green means the same
            // camp as the local player.
            if (FuBenUtil.isZhuangBiFuBen())
            {
                blood.setBloodSpName(usData.camp == 2 ? "Guaiwu_blood_green" : "Guaiwu_blood");
            }
            else
            {
                blood.setBloodSpName(usData.camp == PlayerData.getInstance().data.camp ? "Guaiwu_blood_green" : "Guaiwu_blood");
            }
        }

        public void updateOffline()
        {
            if (playerTop == null) return;
            // The bar's z moves to -50 when offline and -20 when online, matching initBlood.
            playerTop.SetOffline(usData.offline);
            if (usData.offline)
            {
                if (blood != null)
                {
                    blood.transform.localPosition = new Vector3(0, 0, -50);
                }
            }
            else
            {
                if (blood != null)
                {
                    blood.transform.localPosition = new Vector3(0, 0, -20);
                }
            }
        }

        public override void updateSpeed(double value)
        {
            // The speed is passed on to every attached follower that exists.
            base.updateSpeed(value);
            if (shouHu != null)
            {
                shouHu.updateSpeed(value);
            }
            if (_pet != null)
            {
                _pet.updateSpeed(value);
            }
            if (GirlGod != null)
            {
                GirlGod.updateSpeed(value);
            }
        }

        /// <summary>
        /// Destroys all attachments in a fixed order before the base clears its part. The avatar
        /// then goes back to the "UserPlayer" pool under model_src when destroyBody is false and
        /// the load param allows it, is destroyed when destroyBody is true, and is otherwise only
        /// dereferenced.
        /// </summary>
        protected override void clearRes()
        {
            clearEffectBo();
            clearMount();
            clearWeapons();
            clearWing();
            clearOrna();
            clearGangGas();
            clearTalisman();//替身
            base.clearRes();

            if (_avatar == null) return;
            if (!destroyBody) //不销毁模型的情况下，把模型返回到模型池
            {
                if ((loadParam as U3dLoadParam).CanRerurn())
                {
                    loadParam.noDestroy = true;
                    (loadParam as U3dLoadParam).returnTo("UserPlayer", model_src, _avatar);
                }
            }
            else
            {
                Object.Destroy(_avatar);
            }

            _avatar = null;
        }

        /// <summary>
        /// Makes initFoot run once until updateFoot resets it.
        /// </summary>
        private bool isInitFoot = false;
        /// <summary>
        /// The flag is set before the IsUI check, so UI models never load a foot object. Scene
        /// models load the PART_FOOT equipment from the FIGHT path.
        /// </summary>
        protected virtual void initFoot()
        {
            if (isInitFoot) return;
            isInitFoot = true;
            if (anData.IsUI) return;
            clearFoot();

            if (!usData.equipList.ContainsKey(ToolUtil.PART_FOOT)) return;
            EquipVO equip = usData.equipList[ToolUtil.PART_FOOT];
            if (equip == null) return;

            string path = UrlManager.ModelPath(equip.srcCid, EnumModlePath.FIGHT);

            LoadManager.getInstance().LoadSceneUnity3d(path, new LoadRequest.DownCompleteDelegate(LoadFootComplete), equip.srcCid, null, null);
        }

        /// <summary>
        /// Foot objects hang on the root, not on the avatar, so they survive avatar swaps until
        /// they are cleared.
        /// </summary>
        private void LoadFootComplete(LoadParam param)
        {
            if (root == null || root.transform == null) return;
            Transform parent = root.transform;
            if (parent == null) return;
            footObj = UnityEngine.Object.Instantiate(param.assetbundle.Load(param.customParam.ToString(), typeof(GameObject))) as GameObject;
            footObj.name = param.customParam.ToString();
            footObj.transform.parent = parent;
            footObj.transform.localScale = Vector3.one;
            footObj.transform.localPosition = Vector3.zero;
            footObj.transform.localEulerAngles = Vector3.zero;
            EffectUtil.resetShader(footObj.transform);
            if (performancePriority == SettingControl.ZERO_PRIORITY)
            {
                footObj.SetActive(false);
            }
            LoadManager.getInstance().RemoveResource(param.url, false);
        }

        /// <summary>
        /// Destroys the foot object and resets the guard so that initFoot can load it again;
        /// nothing is loaded without a root.
        /// </summary>
        public void updateFoot()
        {
            if (footObj != null)
            {
                UnityEngine.Object.Destroy(footObj);
                footObj = null;
            }

            isInitFoot = false;
            if (root == null || root.transform == null) return;

            initFoot();
        }

        private bool isInitGangGas = false;
        /// <summary>
        /// Loads the head-top effect whose id the Lua config returns for GangGas; 0 means none. UI
        /// models load the "GUI_" variant from MAIN, scene models from FIGHT.
        /// </summary>
        protected void initGangGas()
        {
            if (isInitGangGas) return;
            isInitGangGas = true;
            if (usData.GangGas == 0) return;
            object[] objs = LuaManager.instance.playLua("LChangeBodyConfig", "LChangeBodyConfig.GetSceneEffectID", usData.GangGas);

            string srcCid = objs[0].ToString();

            string path = usData.IsUI ? UrlManager.ModelPath("GUI_" + srcCid, EnumModlePath.MAIN) : UrlManager.ModelPath(srcCid, EnumModlePath.FIGHT);

            LoadManager.getInstance().LoadSceneUnity3d(path, new LoadRequest.DownCompleteDelegate(LoadGangGasComplete), srcCid, null, null);
        }
        private void LoadGangGasComplete(LoadParam param)
        {
            if (_avatar == null) return;
            Transform parent1 = _avatar.transform.FindChild("root");
            // An existing child with the plain effect name blocks a duplicate, even though UI
            // models load the asset under its "GUI_" name.
            if (parent1.Find(param.customParam.ToString()) != null) return;
            GangGasObj = UnityEngine.Object.Instantiate(param.assetbundle.Load(usData.IsUI ? "GUI_" + param.customParam.ToString() : param.customParam.ToString(), typeof(GameObject))) as GameObject;
            GangGasObj.name = param.customParam.ToString();
            GangGasObj.transform.parent = parent1;
            GangGasObj.transform.localScale = new Vector3(1, 1, 1);
            GangGasObj.transform.localPosition = Vector3.zero;
            // The effect is turned 90 degrees around Z under the avatar's "root" node.
            GangGasObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
            EffectUtil.resetShader(GangGasObj.transform);

            if (performancePriority == SettingControl.ZERO_PRIORITY)
            {
                if (GangGasObj != null)
                    GangGasObj.SetActive(false);
            }
            LoadManager.getInstance().RemoveResource(param.url, false);
        }
        /// <summary>
        /// Destroys the head-top effect and resets the guard so that initGangGas loads it again;
        /// nothing is loaded without a root.
        /// </summary>
        public void updateGangGas()
        {
            if (GangGasObj != null)
            {
                UnityEngine.Object.Destroy(GangGasObj);
                GangGasObj = null;
            }
            isInitGangGas = false;
            if (root == null || root.transform == null) return;

            initGangGas();
        }
        #endregion

        #region 资源清理
        /// <summary>
        /// Destroys each hand object that exists and clears its reference.
        /// </summary>
        private void clearWeapons()
        {
            if (weapon != null)
            {
                UnityEngine.Object.Destroy(weapon);
                weapon = null;
            }
            if (weapon2 != null)
            {
                UnityEngine.Object.Destroy(weapon2);
                weapon2 = null;
            }
            if (weapon2_2 != null)
            {
                UnityEngine.Object.Destroy(weapon2_2);
                weapon2_2 = null;
            }
        }

        private void clearMount()
        {
            if (mount != null)
            {
                UnityEngine.Object.Destroy(mount);
                mount = null;
            }
        }

        private void clearWing()
        {
            if (wingObj != null)
            {
                UnityEngine.Object.Destroy(wingObj);
                wingObj = null;
            }
        }

        private void clearOrna()
        {
            if (ornaObj != null)
            {
                UnityEngine.Object.Destroy(ornaObj);
                ornaObj = null;
            }
        }

        /// <summary>
        /// Unlike clearFoot, this also resets its init guard, so the next initGangGas reloads the
        /// effect.
        /// </summary>
        private void clearGangGas()
        {
            if (GangGasObj != null)
            {
                isInitGangGas = false;
                UnityEngine.Object.Destroy(GangGasObj);
                GangGasObj = null;
            }
        }
        //替身
        private void clearTalisman()
        {
            // Destroys the talisman together with its effect child; the talismanEffect reference
            // itself is not cleared.
            if (talismanObj != null)
            {
                UnityEngine.Object.Destroy(talismanObj);
                talismanObj = null;
            }
        }
        /// <summary>
        /// Does not reset isInitFoot, so only updateFoot lets initFoot load again.
        /// </summary>
        private void clearFoot()
        {
            if (footObj != null)
            {
                UnityEngine.Object.Destroy(footObj);
                footObj = null;
            }
        }
        #endregion
    }
}
