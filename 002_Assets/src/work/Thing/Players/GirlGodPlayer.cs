/*
 * Pet that follows a UserPlayer. Assigning owner registers it through addFollower; the owner then
 * calls onTargetMoved, and the pet walks to stay within 300 units, or snaps beside the owner when
 * either is out of view. After the body loads, the local player's pet gets speech bubbles from the
 * "girlgod" config, and a nonzero Mountsid starts mounting. Mounting runs rideJumpMounts, then a
 * Lua lookup, then rideOnMounts, then the async loadMountsComplete, which reparents the avatar
 * onto the mount; jumpDownMounts reverses this.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 人物类
	/// </summary>
	public class GirlGodPlayer:AnimalPlayer,IFollower
	{
		private UserPlayer _owner;
		List<object> bulleconfig;
		protected BoxCollider mountsCollider;
		protected GameObject mount;
		private Transform _mounts_p;
		protected bool _isMount;
		public GirlGodPlayer ()
		{}
		
		 /// <summary>
		 /// Used by standBy to place the pet this many units left of the owner on x.
		 /// </summary>
		 private int distanceFromMaster = 80;
		
		/// <summary>
		/// Left empty so this pet gets no base body collider.
		/// </summary>
		protected override void initBoxCollider()
		{
		}
		
		/// <summary>
		/// Left empty so no title is created.
		/// </summary>
		public override void initTitle ()
		{
		}

        public override void initBody()
        {
            base.initBody();
        }
		
		public override void loadBodyComplete(LoadParam param)
		{
			base.loadBodyComplete(param);
			
			setPerformanceVisible(performancePriority);
            if (this._owner != null)
            {
                if (this._owner.data.roleId == PlayerData.getInstance().data.roleId)
                {
                    // Only a pet owned by the local role gets bubble lines and the showBubble
                    // timer.
                    this.bulleconfig = this.getBubbledata();
                    FrameTimerManager.getInstance().add(500, 0, showBubble);
                }
            }
            if (this.gdData != null)
            {
                if (this.gdData.Mountsid != 0)
                {
                    this.rideJumpMounts(this.gdData.Mountsid);
                }
            }
		}

        public void showBubble()
        {
            if (null == bulleconfig)
                return;
            // Picks a random line: Next's upper bound is exclusive, so the index runs from 0 to
            // Count-1. 80 is passed to setBubble alongside the text.
            setBubble(this.bulleconfig[new System.Random().Next(0, this.bulleconfig.Count)].ToString(), 80);
        }
		
		private List<object> getBubbledata()
		{
			// Returns the "bulle" list of the "huanXing" entry whose modelID equals this pet's
			// srcCid, or null when no entry matches.
			List<object> objectlist = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("girlgod"), "huanXing") as List<object>;
			for(int i=0;i<objectlist.Count;i++)
			{
				if((this.data as GirlGodData).srcCid == JsonUtil.getString(objectlist[i],"modelID"))
				{
					return JsonUtil.getMiniObject(objectlist[i],"bulle") as List<object>;
				}
			}
			return null;
		}

        public void onTargetDead(AnimalPlayer leader)
        {
        }
		
		public void onTargetGone(AnimalPlayer leader)
		{
			
		}
		
		public void onTargetMoved(AnimalPlayer animal)
		{
			// When the pet or owner is out of view, or the pet has no root, the pet snaps beside
			// the owner instead of walking.
			if(!inView || !owner.inView || root == null)
			{
				standBy();
				return;
			}
			CalDistance();
		}
		
		public void CalDistance()
		{
			// Walks only the part beyond 300 units along the angle between the two points. For
			// example, at 500 units apart the pet walks 200 and ends 300 away; at 300 or less it
			// does not move.
			double r = MathUtil.getRadiansByPoint(currentPoint, owner.currentPoint);
			int dir = MapConfig.getDirectionByRadians(r);
			double distance = MathUtil.getDistanceByTwoPoint(currentPoint,owner.currentPoint);
			if (distance > 300) {
				distance = distance - 300;	
				float x=(float)Math.Cos(r)*(float)distance;
				float y=(float)Math.Sin(r)*(float)distance;
				walkTo((int)(x+currentPoint.x),(int)(y+currentPoint.y));
			}
		}
        public override void dead()
        {
        }

        protected override void PlayDeadEffect()
        {
        }
		
		public void walkTo(int x, int y)
		{
			// Replaces any planned path with a single target point.
			changePath();
			ArrayList path = new ArrayList();
			path.Add(new Vector2(x, y));
			moveRoleByPath(path);
		}
		
		public void moveRoleByPath(ArrayList path){
			
			if(path != null && path.Count > 0){
				walking(path);
			}
		}
		
		public void standBy()
		{
			
			// 清除所有计划走动 
			walkingPath.Clear();
			
			// Faces the same way as the owner and sits 80 units to its left at the same y, then
			// refreshes visibility.
			direction = owner.direction;
			
			int posx = (int)owner.currentPoint.x - distanceFromMaster;
			int posy = (int)owner.currentPoint.y;
			setTilePoint(posx, posy);

			updateInView();
			
		}

		public override void stopMove ()
		{
			this._isMove = false;
			this.stopWalking ();
			if(!this.isDead)
			{
				if(this.isMount)
				{
					// A mounted pet uses action 2000 with the mount flag; an unmounted one uses
					// action 0.
					forceUpdate(2000, 1, true, 1.0f);
				}
				else
				{
					forceUpdate(0, 1, false, 1.0f);
				}
			}
		}

        public UserPlayer owner
        {
            get
            {
                return this._owner;
            }
            set
            {
                // Assigning null does not unregister from the previous owner. dispose calls
                // removeFollower before clearing the owner.
                this._owner = value;
                if (value != null)
                {
                    this._owner.addFollower(this);
                }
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
                // Direction changes are ignored until the avatar exists.
                if (_avatar)
                {
                    base.direction = value;
                }
            }
        }

        public GirlGodData gdData
        {
            get
            {
                return this.data as GirlGodData;
            }
        }

        public override ThingData data
        {
            get
            {
                return base.data;
            }
            set
            {
                base.data = value;
                // Every data assignment resets the priority: zero while all players are shielded,
                // otherwise the last visible priority.
                this.performancePriority = SettingVO.isShieldAllPlayer ? SettingControl.ZERO_PRIORITY : SettingControl.LAST_VISIBEL_PRIORITY;
            }
        }
             public override void SetWatchingStatue()
        {
            base.SetWatchingStatue();
            // Watch status hides the avatar, and leaving watch status shows it again.
            if (ThingUtil.isWatchStatue)
            {
                if (null != this._avatar)
                {
                    this._avatar.SetActive(false);                
                }
            }
            else
            {
                if (null != this._avatar)
                {
                    this._avatar.SetActive(true);
                }
            }
        }
		
		public override void frameScript ()
		{
			base.frameScript ();
		}
		
		protected override void onEnterView ()
		{
			base.onEnterView ();
			
			// Re-entering view puts the mounted action back.
			if(this.isMount)
			{
				forceUpdate(2000, 1, true, 1.0f);
			}
		}
		
		public  bool isMount
		{
			set{this._isMount = value;}
			get{return this._isMount;}
		}

        private void rideOnMounts(MountsData mountsData)
        {
            if (animationControl == null) return;

            isMount = true;

            // 更新坐骑走的动作 
            animationControl.mountWalkAction = RideManager.GetInstance().GetOwnerWalk(mountsData.srcCid);

            Hashtable param = new Hashtable();
            param.Add("src", mountsData.srcCid); 
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(mountsData.srcCid, "mounts"), loadMountsComplete, param, null, null, 2);
        }

        public virtual void loadMountsComplete(LoadParam param)
        {
            // Any previous mount is destroyed first. The method then stops if the pet was
            // dismounted, or lost its mount data or root, while loading.
            if (this.mount != null)
                Destroy(this.mount);

            if (!this.isMount || this.gdData.mountsData == null || this.root == null) return;

            Hashtable customParam = (param.customParam as Hashtable);
            String src = (String)customParam["src"];

            mount = Instantiate(param.assetbundle.Load(src, typeof(GameObject))) as GameObject;

            mount.transform.parent = this.root.transform;
            mount.transform.localPosition = Vector3.zero;
            mount.transform.localEulerAngles = Vector3.zero;

            EffectUtil.resetShader(mount.transform, false, true);

            this._avatar.transform.parent = this.mount.transform.FindChild("root_renwu/mount_point001");
            this._avatar.transform.localEulerAngles = new Vector3(0, 0, 90);
            this._avatar.transform.localPosition = Vector3.zero;

            // Briefly parents the shadow to the mount to zero it there, then restores its original
            // parent. The shadow keeps the world position it got at the mount's origin.
            Transform shadow = this._avatar.transform.Find("root/shadow");
            Transform parent = shadow.parent;
            shadow.parent = this.mount.transform;
            shadow.transform.localPosition = Vector3.zero;
            shadow.parent = parent;

            animationControl.SetMount(mount);

            forceUpdate(actionState, 2, true, 1.0f);
            animationControl.GetMountAnimator().SetInteger("action", actionState);
            this._speed.updateSpeed();


            initMountsCollider();

            // Makes the pet translucent when it stands on a map cell of value 6 or 3.
            Vector2 cp = MapUtil.getCellPoint(currentPoint.x, currentPoint.y);
            int cellType = MapUtil.getPointValue((int)cp.x, (int)cp.y);
            if (_avatar != null)
            {
                setAlpha(cellType == 6 || cellType == 3);
            }
        }

        protected virtual void initMountsCollider()
        {
            if (mount == null)
                return;

            mountsCollider = mount.AddComponent<BoxCollider>();
            mountsCollider.center = ThingUtil.getBodilyCenter(this.gdData.mountsData.srcCid);
            mountsCollider.size = ThingUtil.getBodilySize(this.gdData.mountsData.srcCid);

            // At zero priority the mount's renderers are hidden and its collider is disabled.
            if (this.performancePriority == SettingControl.ZERO_PRIORITY)
            {
                SetRender(mount.transform, false);
                if (this.mountsCollider != null) this.mountsCollider.enabled = false;
            }
        }

        public void jumpDownMounts()
        {
            // Resets the shadow that loadMountsComplete moved to the mount's origin.
            if (this.gdData != null && this.gdData.mountsData != null && this.mount != null)
            {
                Transform shadow = this._avatar.transform.Find("root/shadow");
                shadow.transform.localPosition = Vector3.zero;
            }

            if (this.gdData != null && this.gdData.mountsData != null)
            {
                this.gdData.mountsData = null;
            }

            this.isMount = false;

            // Without a mount instance, only the data and the flag are cleared.
            if (this.mount == null)
                return;

            this._avatar.transform.parent = this.root.transform;
            this._avatar.transform.localEulerAngles = Vector3.zero;
            this._avatar.transform.localPosition = Vector3.zero;

            Destroy(this.mount);
            this.mount = null;

            animationControl.SetMount(null);
            animationControl.mountWalkAction = 0;

            animationControl.SetAction(actionState, 1, false, 1.0F);

            this._speed.updateSpeed();


        }
        public void rideJumpMounts(int mounts_id)
        {
            // Any current mount is removed first. An id of 0 only dismounts.
            if (this.gdData.mountsData != null)
            {
                this.jumpDownMounts();
            }
            if (mounts_id != 0)
            {
                // The mount's source id comes from the Lua lookup. An empty result leaves the pet
                // unmounted.
                object[] m_obj = LuaManager.instance.playLua("Lua_petRideManager", "Lua_petRideManager.getChongqiById", mounts_id);
                if (m_obj.Length < 1)
                    return;
                string src = m_obj[0].ToString();
                this.gdData.mountsData = new MountsData();
                this.gdData.mountsData.srcCid = src;
                this.rideOnMounts(this.gdData.mountsData);
            }
        }
        public override void dispose()
        {
            // Releases the model resource only when both srcCid and category are non-empty.
            if (this.data != null && this.data.srcCid != "" && this.data.category != "")
            {
                LoadManager.getInstance().removeResource(UrlManager.ModelPath(this.data.srcCid, this.data.category));
            }
            if (this.owner != null)
            {
                this.owner.removeFollower(this);
                this.owner = null;
            }
            base.dispose();
        }
        public override void setPerformanceVisible(int visible)
        {
            // Pets without an owner and pets owned by the local role ignore performance
            // visibility.
            if (this._owner == null)
                return;
            if (this._owner.data.roleId == PlayerData.getInstance().data.roleId)
                return;
            this.performancePriority = visible;
            if (visible != SettingControl.ZERO_PRIORITY)
            {
                if (this._avatar != null)
                {
                    this._avatar.SetActive(true);
                }
            }
            else
            {
                if (this._avatar != null)
                {
                    this._avatar.SetActive(false);
                }
            }
        }
	}
}
