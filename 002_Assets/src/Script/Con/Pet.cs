/*
 * Pets are AnimalPlayer actors tied to a UserPlayer owner. Assigning owner registers the pet as a
 * follower. After that, onTargetMoved either snaps the pet beside the owner when either is out of
 * view, or walks it back when it is more than 200 units away. Loading a body also loads the mount
 * effects listed in the pet config, recording each bundle URL in mountUnloadList so the next load
 * or dispose releases them. MyPet is the local player's pet with its own self-effect shielding,
 * PetStandMove orbits an idle pet around its owner, and CircularUtil supplies the ellipse points.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace AssemblyCSharp
{

    public class Pet : AnimalPlayer, IFollower
    {
        protected PetTitleAndName titleAndname;
        private UserPlayer _owner;
		private int distanceFromMaster = 50; //和主人的距离
		private UIAtlasSimpleBg effectImage;
		protected PetStandMove standMove = null;
		private List<string> mountUnloadList = new List<string>(); // 精灵光效资源卸载列表

        public Pet()
        {
        }

		public override bool attack (AttackVO vo)
		{
			// The base result is ignored: the pet stops its current walk and always reports true.
			base.attack(vo);
			stopWalking();
			return true;
		}
        /// <summary>
        /// Left empty, so pets get no box collider from the base setup.
        /// </summary>
        protected override void initBoxCollider()
        {
        }

        public override void initTitle()
        {
			
        }

        public override void initBody()
        {
            base.initBody();
        }

        public override void loadBodyComplete(LoadParam param)
        {
			
			// Effects from the previous body are released first, so a reload drops the old URLs
			// before recording new ones.
			clearMountEffect();
			
            base.loadBodyComplete(param);
			// The current priority is reapplied to the freshly loaded avatar and title.
			setPerformanceVisible(performancePriority);
			
			// 解决坐骑光效资源不卸载bug
			List<object> mountConfig = JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(), data.srcCid + ".petPoint") as List<object>;
			// Each config entry under srcCid.petPoint is a pair: index 0 is the child path used as
			// attach point and index 1 is the effect name; entries with an empty name are skipped.
			if (mountConfig != null)
			{
				int length = mountConfig.Count;
				for (int i = 0; i < length; i++)
				{
					List<object> mountEffectData = mountConfig[i] as List<object>;
					string effectName = mountEffectData[1].ToString();
					if(effectName != "")
					{
						// This local dictionary hides the data property inside the loop and
						// travels as customParam to loadPetEffect.
						Dictionary<string, string> data = new Dictionary<string, string>();
						data["effectName"] = effectName;
						data["effectPoint"] = mountEffectData[0].ToString();
						string effectUrl = UrlManager.ModelPath(effectName,"effects/fight");
						if(mountUnloadList == null)
							mountUnloadList = new List<string>();
						
						// The URL is recorded before the load starts, so clearMountEffect releases
						// it whether or not the effect gets attached.
						mountUnloadList.Add(effectUrl);
						LoadManager.getInstance().LoadSceneUnity3d(effectUrl,this.loadPetEffect, data);
						
					}
				}
			}
        }
		
		public void loadPetEffect(LoadParam param)
		{
			// The pet may have been disposed before the bundle arrived; without an avatar nothing
			// is attached.
			if(_avatar == null)
				return;
			
			Dictionary<string, string> data = param.customParam as Dictionary<string, string>;
			
			string effectpoint  = data["effectPoint"];
			string effectName  = data["effectName"];

			// effectPoint is a slash-separated path under the avatar. If it is not found, point is
			// null and the effect is parented to the scene root.
			Transform point = _avatar.transform.Find(effectpoint);
			
			GameObject stageEffect = (UnityEngine.GameObject)GameObject.Instantiate(param.assetbundle.Load(effectName, typeof(GameObject)));
			stageEffect.name = effectName;
			stageEffect.transform.parent = point;
			stageEffect.transform.localScale = Vector3.one;
			stageEffect.transform.localPosition = Vector3.zero;		
			stageEffect.transform.localRotation = new Quaternion(0, 0, 0, 0);
			EffectUtil.resetShader(stageEffect.transform, false);
		}
		
		private void clearMountEffect()
		{
			if(mountUnloadList != null)
			{
				int length = mountUnloadList.Count;
				for (int i = 0; i < length; i++)
				{
					// Each recorded URL is released once and the list is emptied, so a second call
					// does nothing.
					LoadManager.getInstance().RemoveResource(mountUnloadList[i]);
				}
				mountUnloadList.Clear();
			}
		}
		
		/// <summary>
		/// 设置名子显示。
		/// </summary>
		/// <param name="value">Value.</param>
		public override void updateDisplayName(string value = "")
		{
			// The value is ignored; title and name are redrawn from anData by onTimer on the frame
			// timer.
			FrameTimerManager.getInstance().add(10,1,onTimer,null);
		}
		
		public void PlayerEffect(string effectId)
		{
			if(_avatar == null)
				return;
			
			// The avatar must have a root/name child, or gameObject on the null Find result
			// throws. The image then tweens to local (0,0,200) over one second, naming SwithOutEnd
			// as the completion callback.
			effectImage = UICreate.create<UIAtlasSimpleBg>(_avatar.transform.Find("root/name").gameObject, 0, 0 ,0.5f);
			effectImage.name = "effectImage";
			effectImage.MakePixelPerfect ();
			effectImage.Url = UrlManager.ModuleAtlasPath ("petEffects", effectId);
			effectImage.transform.rotation = Direction2D.TITLE_RATATION;
			//添加fly组件
			effectImage.gameObject.AddComponent<VipItemFly>();
			iTween.MoveTo(effectImage.gameObject, iTween.Hash("position",new Vector3(0,0,200),"time",1,"islocal",true,"oncomplete","SwithOutEnd"));//iTween飞的坐标
		}
		
		private void onTimer()
		{
			if(titleAndname != null)
			{
				// anData is cast with as, so a value that is not PetData reaches setTitleAndName
				// as null.
				titleAndname.setTitleAndName(anData as PetData);
			}
		}
		
		public void onTargetGone(AnimalPlayer leader)
		{
			
		}

        public void onTargetDead(AnimalPlayer leader)
        {
            
        }


        public void onTargetMoved(AnimalPlayer animal)
		{
			// If either pet or owner is out of view, the pet is placed next to the owner instead
			// of walking; owner must be set.
			if(!(this.inView && owner.inView))
			{
                standBy();
			}else
			{
				CalDistance();
			}
		}

		public void CalDistance()
		{
			// A distance over 200 is shortened by distanceFromMaster and walked along the same
			// angle, so 300 becomes a 250-unit step and the pet stops 50 short; at 200 or less the
			// pet stays put.
			double angle = MathUtil.getRadiansByPoint(currentPoint, owner.currentPoint);
			int direc=MapConfig.getDirectionByRadians(angle);
			double len = MathUtil.getDistanceByTwoPoint(currentPoint,owner.currentPoint);
			if(len > 200)
			{
				len -= distanceFromMaster;
				float x = (float)Math.Cos(angle) * (float)len;
				float y = (float)Math.Sin(angle) * (float)len;
				walkTo((int)(x + this.currentPoint.x), (int)(y + this.currentPoint.y));
			}

		}
		
        public override void dead() 
        {
            
        }
		
		protected override void PlayDeadEffect(){
		}
		
		public void moveTo(Vector2 endPoint)
		{
			changePath();
			
			// A null path leaves the pet where it is; otherwise the first node is dropped before
			// walking.
			ArrayList path = MoveUtil.gotoPoint(targetTilePoint, endPoint);
			if (path != null)
			{
				path.RemoveAt (0);
				moveRoleByPath(path);
			}
		}
		
		public void walkTo(int x,int y)
		{
			changePath();
			// A single-node path walks straight to (x, y) without pathfinding.
			ArrayList path = new ArrayList();
			path.Add(new Vector2(x, y));
			moveRoleByPath(path);
		}
		
		public void moveRoleByPath(ArrayList path)
		{
			if (path != null && path.Count > 0) 
			{
				walking(path);
			}
		}
		
		public void standBy()
		{
			// The pending walk is cleared, the pet takes the owner's direction, and it is placed
			// at owner x minus 50 on the same y.
			walkingPath.Clear();
			this.direction = owner.direction;
			
			int px, py;
            px = (int)this.owner.currentPoint.x - distanceFromMaster;
            py = (int)this.owner.currentPoint.y;

            this.setTilePoint(px, py);
			updateInView();
		}
		
		
		

		public UserPlayer owner
		{
			get
			{
				return this._owner;
			}
			
			set
			{
				_owner = value;
				// Only a non-null owner is registered. Assigning a new owner does not remove the
				// pet from the previous owner's followers; MyPet.dispose does that.
				if(value != null)
				{
					_owner.addFollower(this);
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
				// Direction changes are dropped while no avatar exists. The effect image is reset
				// to the fixed title rotation so it does not turn with the pet.
				if (_avatar)
				{
					base.direction = value;
					if(effectImage != null)
					{
						effectImage.transform.rotation = Direction2D.TITLE_RATATION;
					}
				}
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

                // Pets of other players start at ZERO_PRIORITY while all players are shielded,
                // otherwise at LAST_VISIBEL_PRIORITY.
                if (this is MyPet == false)
                {
                    this.performancePriority =
                        SettingVO.isShieldAllPlayer ? SettingControl.ZERO_PRIORITY : SettingControl.LAST_VISIBEL_PRIORITY;
                }

            }
        }
		
		/// <summary>
		/// With pet shielding on, only a ZERO_PRIORITY request is accepted, so a shielded pet can
		/// be hidden but not shown.
		/// </summary>
		public override void setPerformanceVisible(int visible)
		{	if (SettingVO.isShieldPet && visible != SettingControl.ZERO_PRIORITY)
				return;
			
			performancePriority = visible;
			if (visible != SettingControl.ZERO_PRIORITY)
			{
				if ((titleAndname != null))
				{
					titleAndname.gameObject.SetActive(true);
				}
				if ((_avatar != null))
				{
					_avatar.SetActive(true);
				}
				
			}
			else
			{
				if ((titleAndname != null))
				{
					titleAndname.gameObject.SetActive(false);
				}
				if ((_avatar != null))
				{
					_avatar.SetActive(false);
				}
				
			}
		}


        public override void SetWatchingStatue()
        {
            base.SetWatchingStatue();
            // Watch mode hides title and avatar outright; leaving it shows both without checking
            // performancePriority.
            if (ThingUtil.isWatchStatue)
            {
                if ((titleAndname != null))
                {
                    titleAndname.gameObject.SetActive(false);
                }
                if ((_avatar != null))
                {
                    _avatar.SetActive(false);
                }

            }
            else
            {
                if ((titleAndname != null))
                {
                    titleAndname.gameObject.SetActive(true);
                }
                if ((_avatar != null))
                {
                    _avatar.SetActive(true);
                }

            }


        }

        public override void frameScript ()
        {
            base.frameScript ();
        }

        public override void dispose()
        {
			// The model resource is released only when srcCid and category are both non-empty.
			// Effect URLs are released after base.dispose and the list is nulled; clearMountEffect
			// and loadBodyComplete both accept a null list.
			if(data != null && data.srcCid != "" && data.category != ""){
				LoadManager.getInstance().RemoveResource(UrlManager.ModelPath (data.srcCid, data.category));
			}
			
            base.dispose();
            clearMountEffect();
			mountUnloadList = null;
        }
		
    }
	

	
    public class MyPet : Pet , IFollower
    {

		private ArrayList pathArr;
		
        public MyPet():base(){}

        public override void loadBodyComplete(LoadParam param)
        {
            // A completion arriving when no load is pending is ignored.
            if (!this.isLoading) { return; }
            base.loadBodyComplete(param);
			
            FrameTimerManager.getInstance().add(3, 0, checkDistance, null);
        }


        /// <summary>
        /// Because MyPet re-lists IFollower, interface calls map to these methods rather than Pet's
        /// non-virtual ones; each forwards to the Pet version.
        /// </summary>
        public void onTargetGone(AnimalPlayer leader)
        {
            base.onTargetGone(leader);
        }
        

        public void onTargetDead(AnimalPlayer leader)
        {
            base.onTargetDead(leader);
        }
		
		LightningEffect lightning;
		long lastSelectedId = 0;
        private void checkDistance()
        {
        }
		
		private void checkLine()
		{
			// A positive selectedId means a target is selected. The beam is created lazily and
			// replayed only when the id changes, and it is disposed if that id has no live thing
			// or the selection clears.
			if(FightConfig.selectedId>0)
			{
				if(FightConfig.selectedId!=lastSelectedId)
				{
					lastSelectedId=FightConfig.selectedId;
					ThingPlayer ap1 = ThingUtil.getThingById(FightConfig.selectedId);
					if(ap1!=null)
					{
						
						if(lightning == null)
							lightning = EffectManager.getInstance().createLightningEffect("lightning");
						lightning.play(this,1, ap1, 0);
					}else if(lightning != null)
					{
						lightning.disposeObject();
						lightning = null;
					}
				}
			}else
			{
				if(lightning!=null)
				{
					lightning.disposeObject();
					lightning = null;
				}
			}
			
		}
		
		public void onTargetMoved(AnimalPlayer animal)
		{
			base.onTargetMoved(animal);
		}

		#region 表演优先级
		bool isShieldSelfEffect = false;
		
		public override void setPerformanceVisible(int visible)
		{
			// The visible argument is ignored. The method acts only when
			// SettingVO.isShieldSelfEffect differs from the cached value, then hides or shows
			// title and avatar to match.
			if (SettingVO.isShieldSelfEffect == isShieldSelfEffect)
				return;
			else
				isShieldSelfEffect = SettingVO.isShieldSelfEffect;
			
			if (SettingVO.isShieldSelfEffect)
			{
				if ((titleAndname != null))
				{
					titleAndname.gameObject.SetActive(false);
				}
				if ((_avatar != null))
				{
					_avatar.SetActive(false);
				}
				
			}
			else
			{
				if ((titleAndname != null))
				{
					titleAndname.gameObject.SetActive(true);
				}
				if ((_avatar != null))
				{
					_avatar.SetActive(true);
				}
				
			}
			// Without an avatar the cache is reset to false, so a later call while shielding is on
			// runs again.
			if (_avatar == null)
			{
				isShieldSelfEffect = false;
			}
		}
		#endregion
		

	    
        public override void dispose()
        {
            // The owner link and owner.pet are cleared before base disposal, and the checkDistance
            // timer is removed afterwards.
            if (owner!=null)
            {
                owner.removeFollower(this);
                owner.pet = null;
            }
            base.dispose();
            FrameTimerManager.getInstance().remove(checkDistance);
        }
    }
	
	/// <summary>
	/// Moves an idle pet around its owner. Once the owner has not walked for 1.5 seconds, each
	/// frameScript call moves the pet toward a point on an 80-unit ellipse around the owner, while
	/// bobbing it on y.
	/// </summary>
	public class PetStandMove
	{
		/**画面总帧数*/
		const float TOTAL_FRAME = 100;
		
		private Pet pet;
		/**累计运行的画面帧数，用于计算宠物t值*/
		private float curFrame = 0;
		private iTween tween;
		/**主人上次移动时间，用于判断宠物是否该跑动了*/
		private float lastWalkTime;
		private float t = 0;
		
		/**宠物上下摆动极限值*/
		private int hMax = 0,hMin = -80;
		/**宠物上下摆动偏移*/
		private float h = 0;
		private float hSpd = 2;
		
		private bool init = false;
		
		public PetStandMove(Pet pet)
		{
			this.pet = pet;
		}	
		
		public void ownerWalk()
		{
			// frameScript waits 1.5 s of real time from this call before orbiting again.
			lastWalkTime = Time.realtimeSinceStartup;
			init = true;
		}
		
		public void frameScript()
		{
			//宠物站立时 and 距离上次主人移动已过1.5秒
			if(pet.actionState == GlobalAnimation.Stand)
			{			
				if(Time.realtimeSinceStartup - lastWalkTime > 1.5)
				{
					if(init)
					{
						init = false;
					}
					if(pet.avatar && pet.owner != null)
						onTurnFrame();
				}
			}else
			{
				// Any orbit tween is dropped as soon as the pet leaves Stand.
				if(tween != null)
				{
					tween.Dispose();
					tween = null;
				}
			}
		}
		
		private void onTurnFrame()
		{	
			// t = curFrame / 100, so one orbit is 101 curFrame values (0 to 100), advanced only on
			// calls with no active tween.
			t = curFrame / TOTAL_FRAME;
			if(!tween)
			{
				curFrame ++;
				if(curFrame > TOTAL_FRAME)
				{
					curFrame = 0;
				}
				
				// h moves by hSpd, and the sign flips once h leaves [hMin, hMax]: from 0 with hSpd
				// 2, h reaches 2 and flips, then falls to -82 and flips again.
				h += hSpd;
				if(h > hMax || h < hMin)
				{
					hSpd = -hSpd;
				}
			}
			
			float nx = pet.owner.currentPoint.x + CircularUtil.getPositionXAtOval(t);
			float ny = pet.owner.currentPoint.y - h + CircularUtil.getPositionYAtOval(t);

			// Map y is compared against the avatar's world z, matching the (nx, 0, ny) tween
			// target.
			float d = Vector2.Distance(new Vector2(pet.avatar.transform.position.x, pet.avatar.transform.position.z), new Vector2(nx, ny));
			
			// Beyond 600 the pet jumps; between 15 and 600 a speed-30 tween starts if none runs;
			// within 15 an existing tween is kept until the distance drops under 5.
			if(d > 15)
			{
				if(d > 600)
				{
					pet.setTilePoint((int) nx, (int) ny);
				}
				else if(!tween)
				{
					Hashtable seller = new Hashtable();
					seller.Add("speed", 30);
					seller.Add("position", new Vector3(nx, 0, ny));
					tween = iTween.MoveTo(pet.avatar, seller);
				}
			}else
			{
				if(tween != null && d < 5)
				{
					tween.Dispose();
					tween = null;
				}
			}
			// tween is a Unity object, so a destroyed tween also counts as absent here, and the
			// tile point is then set directly.
			if(!tween)
			{
				pet.setTilePoint((int) nx, (int) ny);
			}
			
		}
			
	}
	
	public class CircularUtil 
	{
		/// <summary>
		/// RADIAN approximates 2π, so t in [0, 1] covers one full turn.
		/// </summary>
		private const double RADIAN = 6.2831852;
		
		public static int a = 80,b = 80;			
		
		private static bool anticlockwise = false;
		
		public static int getPositionXAtOval(float t)
		{
			// With anticlockwise false the angle is 2π(1 - t); t = 0.25 gives 3π/2, so x =
			// (int)(80·cos) = 0 and y = (int)(80·sin) = -80, with casts truncating toward zero.
			if(anticlockwise)
				return (int)(a * Math.Cos(RADIAN * t)); //顺
			else
				return (int)(a * Math.Cos(RADIAN * (1f - t))); //逆
		}
		public static int getPositionYAtOval(float t)
		{
			if(anticlockwise)
				return (int)(b * Math.Sin(RADIAN * t)); //顺
			else
				return (int)(b * Math.Sin(RADIAN * (1f - t))); //逆
		}
		public static float getT(float x)
		{
			// Inverts the x coordinate only, giving t in [0, 0.5] for x in [-a, a]; x beyond a
			// gives NaN from Math.Acos. The result is also logged.
			float t = (float)(Math.Acos((float)x / a) / RADIAN);
			Debug.Log(t);
			return t;
		}
	}
}
