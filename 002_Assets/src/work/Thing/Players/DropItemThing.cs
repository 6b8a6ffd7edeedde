/*
 * Shows a dropped item on the map as a billboard made of an icon, a name label and a tinted
 * background, built when the drop first enters view. initEffect reads the drop's cid and works out
 * the name, colour and icon from it. The cid is either an "atlas|cid|type" string or an id that is
 * looked up in beast or pack configuration. Each frame, frameScript fades out drops that have been
 * raised and requests a pickup when the local role is within 60 units and the pack has room. play
 * tweens the drop toward the player and sets waitDispose, so dispose does nothing until the
 * tween's onFinished clears the flag.
 */
using System;
using UnityEngine;

namespace AssemblyCSharp
{
	public class DropItemThing:ThingPlayer
	{
		/// <summary>
		/// While true, dispose returns without destroying anything and isCanPickup reports false.
		/// play sets it; finish and onFinished clear it.
		/// </summary>
		private  bool waitDispose = false;
		/// <summary>
		/// Scene id recorded in initEffect. finish compares it with the current scene and disposes
		/// only when the scene has changed.
		/// </summary>
		private int sceneId = 0;
		public long pickupRoleId;
		public int color;
		UISprite itemNameBg;
		UILabel lblItemName;
		UIAtlasImage img;
		public DropItemThing ()
		{}
		
		/// <summary>
		/// Shared across all drops. It is incremented once per initEffect call, and nothing here
		/// decrements it.
		/// </summary>
		public static int Count = 0;
		
		/// <summary>
		/// autoPlay sets this before calling onEnterView, so initEffect skips its immediate
		/// auto-pickup. dispose resets it.
		/// </summary>
		private bool _autoPlay = false;
		
		/// <summary>
		/// Each toHide call lowers this by 0.08. Starting from 1.0, the 12th call leaves 0.04 and
		/// the 13th goes below zero, which triggers dispose.
		/// </summary>
		private float curAlpha=1.0f;
		bool isCanHide=false;
		void toPlayUp()
		{
			
			// Moves the icon up 100 and the label and background up 140 in local space over 0.02
			// s. It then lets frameScript start fading and counts the drop in totalSoulDrops.
			iTween.MoveTo(img.gameObject, iTween.Hash("position", new Vector3(0,img.transform.localPosition.y+100, 0), "time", 0.02F,"islocal",true));
			iTween.MoveTo(lblItemName.gameObject, iTween.Hash("position", new Vector3(0,lblItemName.transform.localPosition.y+140,0), "time", 0.02F,"islocal",true));
			iTween.MoveTo(itemNameBg.gameObject, iTween.Hash("position", new Vector3(0, itemNameBg.transform.localPosition.y +140, 0), "time", 0.02F,"islocal",true));
			isCanHide=true;
			GameCopyManager.getInstance().totalSoulDrops++;
			
		}
		void toHide()
		{
			curAlpha-=0.08f;
			if(curAlpha>0)
			{
				img.setAlpha(curAlpha);
				lblItemName.alpha = curAlpha;
				itemNameBg.alpha = curAlpha;
			}else
			{
				img.setAlpha(0);
				lblItemName.alpha = 0;
				itemNameBg.alpha = 0;
				dispose();
			}
			
		}
		
		private void initEffect()
		{
			sceneId = PlayerData.getInstance().data.sceneId;
			this._avatar = new GameObject();
			this._avatar.name = data.roleId.ToString ();
			this._avatar.transform.parent = DataUtils.getThingGo ? DataUtils.getThingGo.transform : null;
			string stackNum = "";
			string type = "0";
			string atlasName = "";
			string itemName = "";
			int shadowPosZ = 0;
			float scale = 1.0f;
			bool isCanAutoPlayUp = false;
			// Splits an "atlas|cid|type" string. tt[1] replaces the cid, so the later
			// Contains("|") checks see the plain id. Only type "0" is handled, and it enables the
			// raise-and-fade sequence at 0.8 scale.
			if(itemData.cid.Contains("|"))
			{
				string[] tt = itemData.cid.Split('|');
				atlasName = tt[0];
				itemData.cid = tt[1];
				stackNum = itemData.amount.ToString();
				string godSoulType = tt[2];
				switch(godSoulType)
				{
				case "0":
					// Except for one fixed id, the name and quality colour come from the god soul
					// record created from the numeric cid.
					if(itemData.cid !="3990040000012")
					{
					    GodSoulVO godSoulVO = GodSoulUtil.CreateGodSoul(int.Parse(itemData.cid));
						    if(godSoulVO != null)
						    {
							itemName = godSoulVO.name;
							color = (int)godSoulVO.quality;
							shadowPosZ = 8;
						    }
					}
					
					scale = 0.8f;
					isCanAutoPlayUp = true;
				    break;
				}
			}
			else
			{
				// long.Parse throws if the cid is not numeric. Ids 0 and 1 are remapped to fixed
				// item ids, with pickup types "0" and "1" and the amount as a name prefix. Any
				// other id asks ToolUtil for its type.
				long _cid = long.Parse(itemData.cid);
				if(_cid==0)
				{
					itemData.cid="3990040000001";
					stackNum=itemData.amount.ToString();
					type="0";
				}
				else if(_cid==1)
				{
					itemData.cid="3990040010002";
					stackNum=itemData.amount.ToString();
					type="1";
				}
				else
				{
					type = ToolUtil.GetItemPickUpType (itemData.cid);
				}
			}
			// Seven-character cids are read as beast items and anything else as pack items. The
			// name is stackNum followed by the configured name, so an amount of 5 gives "5" plus
			// the name. stackNum stays empty unless an earlier branch set it.
			if(!itemData.cid.Contains("|") && itemData.cid.Length == 7)
			{
				BeastItemData bid=BeastManager.GetInstance().GetBeastItemInfo(itemData.cid);
				if(bid != null)
				{
					itemName = stackNum+bid.m_name;
					color = bid.m_color;
				}
			}
			else
			{
			object obj_item = PackConfig.getItemByID (itemData.cid.ToString ());
			if (obj_item != null) {
				itemName = stackNum + JsonUtil.getString(obj_item,"name");
				color=ToolUtil.getItemColor(itemData.cid);
			}
			}
			lblItemName = UICreate.createLabel (this._avatar, itemName, 0,0,100,30, 20);
			lblItemName.color = (Color)ToolUtil.getPropsColor(color);
			lblItemName.pivot = UIWidget.Pivot.Center;
			
			lblItemName.depth = 3;
			
			lblItemName.transform.localPosition = new Vector3(0,30,0);
			
			itemNameBg = UICreate.createUISprite(this._avatar, "shadowBG", 0, 30, null, null);
			itemNameBg.color = new Color(1,1,1,140.0f/255.0f);
			itemNameBg.depth = 2;
			
			// Pads the background 30 wider and 10 taller than the label, so a 100x30 label gets a
			// 130x40 background.
			itemNameBg.SetDimensions(lblItemName.width+30, lblItemName.height+10);
			// int.Parse needs a numeric type. Types 6000–6999 collapse to "6000" and any other
			// value of 2000 or more to "9999", which selects the "pickup_" sprite name used below.
			int _type = int.Parse (type);
			if (_type>=6000 && _type<7000) {
				type="6000";
			}
			else if(_type>=2000)
			{
				type="9999";
			}
			// Without an atlas, beast items get their icon from the "beastItem" atlas and other
			// items get a "pickup_" sprite by type. The '|' path loads the icon named by the cid
			// at the chosen scale.
			if(string.IsNullOrEmpty(atlasName))
			{
				if(itemData.cid.Length == 7)
				{
					BeastItemData bid=BeastManager.GetInstance().GetBeastItemInfo(itemData.cid);
					if(bid !=null)
						this.setDropImage("beastItem", bid.m_iconName, 1.0f);
				}
				else
				{
					UISprite item = UICreate.createUISprite(this._avatar, "pickup_"+type, 0, 0, null, null);
					item.depth = 1;
				}
				
			}
			else
			{
				setDropImage(atlasName,itemData.cid,scale);
			}
			
			if(isCanAutoPlayUp)
			{
				// Schedules toPlayUp on the "default" frame timer, only for drops that use the
				// raise-and-fade sequence.
				FrameTimerManager.getTimer("default").add(1,1,toPlayUp);
			}
			if(SettingVO.isShieldToolName)
				this.shieldMonsterName(false);
			
			// Gives the billboard an NGUI collider. It then tilts the billboard by a fixed
			// rotation and places it at (px, -45, py).
			NGUITools.AddWidgetCollider (this._avatar);
			this._avatar.transform.eulerAngles = Vector3.zero;
			this._avatar.transform.Rotate (new Vector3 (-40, 180, 180));
			this._avatar.transform.position = new Vector3 (data.px, -45F, data.py);
			
			Count ++;
			HookControl.Instance.minProtectedTime = -1;
			// Picks the item up at once only when all of these hold: it is not in autoPlay mode,
			// the drop allows auto pickup, the drop is pickable, the auto-pick setting accepts
			// this cid, and the pack has room.
			if (!_autoPlay && itemData.isCanAutoDropByTongZi && isCanPickup && HookUtil.isAutoPick(data.cid) && PackListUtil.getInstance().canPutInto(data.cid))
			{
				pickup ();
			}
		}
		
		private void setDropImage(string atlasName, string spName, float s)
		{
			img = UICreate.createUIAtlasImage(this._avatar, UrlManager.ModuleAtlasPath(atlasName, spName), 0, 0, 50, 50);
			img.setDepth(1);
			img.scale = s;
		}
		
		/// <summary>
		/// False when there is no avatar or disposal is pending. dropType 2 lets anyone pick the
		/// item up; otherwise the local role must be in ownerId, and a null list gives false.
		/// </summary>
		public bool isCanPickup
		{
			get
			{
				if(!_avatar)
					return false;
				if(waitDispose){
					return false;
				}
				if(itemData.dropType == 2)
				{
					return true;
				}
				if(itemData.ownerId != null && itemData.ownerId.Exists(p=>(long)p == PlayerData.getInstance().data.roleId))
				{
					return true;
				}
				return false;
			}
		}
		
		public override void frameScript()
		{
			// Fading runs before the pickup checks, so a raised drop keeps fading even when it
			// cannot be picked up.
			if(isCanHide)
			{
				toHide();
			}
			if(!isCanPickup)
			{
				return;
			}
			// While hooking is active and not paused, range pickup only happens for cids that
			// auto-pick accepts.
			if(GlobalVar.hooking && !HookControl.Instance.isPause && !HookUtil.isAutoPick(data.cid))
			{
				return;
			}
			
			Vector2 p = RolePlayer.getInstance().currentPoint;
			if(Vector2.Distance(p, currentPoint) < 60 && PackListUtil.getInstance().canPutInto(itemData.cid))
			{
				pickup();
			}
		}
		
		public void onPickup(GameObject g)
		{
			// Seven-character cids are beast items: the player walks to them unless the beast bag
			// is full. For other items, a full pack shows a message; otherwise the fly tween
			// starts and the player walks over.
			if (itemData.cid.Length == 7)
			{
				if(!BeastBagDataPanel.getInstance().BeastBagIsFull(true))
				{
					RolePlayer.getInstance().moveToObject(this, RolePlayer.SCENE);
				}
			}
			else
			{
				if(PackListUtil.getInstance().isFull(false)){
					FloatTextControl.addCenterMulti(LanUtil.getValue(114012));
				}
				else{
					play();
					RolePlayer.getInstance().moveToObject(this, RolePlayer.SCENE);
				}
			}
		}
		
		public void pickup()
		{
			// Drops with id 0 send no request.
			if(itemData.id==0) return;
			
			if(isCanPickup){
				// Sends the request, then removes frameScript from the frame timer so the request
				// is not repeated on later frames.
				PlayerConnect.pickUp(itemData.id);
				FrameTimerManager.getInstance().remove(this.frameScript);
			}
		}
		
		public void play(){
			if(!this._avatar){
				DebugManager.Log("avatar is null");
				return;
			}
			
			waitDispose = true;
			
			UserPlayer player = ThingUtil.getUserPlayerById(PlayerData.getInstance().data.roleId);
			// The target is the local player's avatar position with y forced to -100. The tween
			// runs for 0.5 s with ease-in, and onFinished then disposes the drop.
			Vector3 e = player.avatar.transform.localPosition;
			e.y = -100;
			TweenPosition tween = TweenPosition.Begin(this._avatar, 0.5f, e);
			tween.method = UITweener.Method.EaseIn;
			tween.AddOnFinished(onFinished);
		}
		
		/**
		 * 播放完成 
		 * 
		 */
		public void finish(){
			// Clears the deferred-dispose flag but only disposes when the scene differs from the
			// one recorded in initEffect; otherwise the drop stays in place.
			waitDispose = false;
			if(sceneId != PlayerData.getInstance().data.sceneId)
				dispose();
		}
		
		private void onFinished(){
			waitDispose = false;
			dispose();
		}
		
		public override void shieldMonsterName (bool isVisible)
		{
			// Acts only when the label's state differs from the request. The background follows
			// the label.
			if (this.lblItemName != null && this.lblItemName.gameObject.activeSelf != isVisible) 
			{
				this.lblItemName.gameObject.SetActive(isVisible);
				if (this.itemNameBg != null) 
				{
					this.itemNameBg.gameObject.SetActive(isVisible);
				}
			}
		}
		
		public override void dispose(){
			_autoPlay = false;
			// _autoPlay is cleared even when disposal is deferred. A pending tween calls dispose
			// again from onFinished.
			if(waitDispose) return;
			GameObject.Destroy(this._avatar);
			this._avatar = null;
			base.dispose();
			
			// The drop is unregistered from ThingUtil only after the base disposal has run.
			ThingUtil.remove(this);
		}
		
		public DropItemData itemData{
			get{
				return data as DropItemData;
			}
		}
		
		protected override void onEnterView ()
		{
			// Builds the visuals the first time the drop enters view, unless a load is in
			// progress. Later visits only reactivate a hidden avatar.
			if (!this._avatar && !isLoading)
			{
				this.initEffect ();
			}
			else if (this._avatar && !this._avatar.activeSelf) 
			{
				this._avatar.SetActive(true);
			}
		}
		
		public void autoPlay(int stayTime=30)
		{
			Vector2 p = RolePlayer.getInstance().currentPoint;
			// A drop within 60 units of the local role is disposed at once. Otherwise it is shown
			// and play is scheduled after stayTime on the frame timer.
			if(Vector2.Distance(p, currentPoint) < 60)
			{
				dispose();
			}
			else
			{
				_autoPlay = true;
				onEnterView();
				FrameTimerManager.getInstance().add(stayTime,1,play,null,-1);
			}
		}
	}
}
