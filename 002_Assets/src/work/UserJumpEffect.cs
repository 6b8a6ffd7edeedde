/*
 * A pooled effect shown at a fixed world position or attached to a player, then handed back to
 * EffectManager after a timer. The constructor and Setdata fill in hangPath, the recovery time and
 * pos. play waits when the avatar is not loaded yet. Otherwise it places and shows the avatar and
 * schedules disposeObject through FrameTimerManager after recovery.
 */
using UnityEngine;
using System.Collections.Generic;
namespace AssemblyCSharp
{
	public class UserJumpEffect : BaseEffect
	{
		private int _position;
		private ThingPlayer _player;
		private Vector3 pos;
		private int _adDir;
		public UserJumpEffect (string eId, Vector3 pos, string path = "", int time = 0) : base (eId)
		{
			if (!string.IsNullOrEmpty (path)) {
				this.hangPath = path;
			}
			if (time != 0) {
				this.recovery = time;
			}
			this.pos = pos;
		}
		public override void play (ThingPlayer self, float scale = 1f, object target = null, float add_time = 0)
		{
			this._self = self;
			this._target = target;
			this._scale = scale;
			if (this.avatar == null) {
				// With no avatar loaded yet, the flag records that play was requested.
				this._loadToPlay = true;
			} else {
				this._loadToPlay = false;
				if (this._position == 0) {
					this._player = self;
				} else {
					this._player = target as ThingPlayer;
				}
				//attach
				if (this.pos != Vector3.one) {
					this.avatar.transform.parent = null;
					this.avatar.transform.localPosition = pos;
					this.avatar.transform.localEulerAngles = new Vector3 (0, 0, 180);
				} else {
					// A hang of 1 parents the effect under the hangPath child of the player, or
					// under the player's avatar. Failures are only logged.
					if (this.hang == 1) {
						try {
							if (this.hangPath != null)
								this.avatar.transform.parent = this._player.self.transform.FindChild (this.hangPath);
							else
								this.avatar.transform.parent = this._player.avatar.transform;
							this.avatar.transform.localPosition = Vector3.zero;
						} catch (System.Exception e) {
							Debug.Log (e.StackTrace);
						}
					} else {
						// Map point x and y become world x and z, at height 0.
						this.avatar.transform.localPosition = new Vector3 (this._player.currentPoint.x, 0, this._player.currentPoint.y);
					}
					this.avatar.transform.rotation = new Quaternion (0, 0, 0, 0);
				}
				this.avatar.transform.localScale = new Vector3 (scale, scale, scale);
				this.avatar.SetActive (true);
				FrameTimerManager.getInstance ().add (this.recovery, 0, disposeObject);
			}
		}
		public void Setdata (Vector3 pos, string path = "", int time = 0)
		{
			if (!string.IsNullOrEmpty (path)) {
				this.hangPath = path;
			} else { 
				// Without an explicit path, hangPath comes from this eId's "effect" config entry,
				// and only when that entry has the key. A time of 0 keeps the current recovery.
				Dictionary<string, object> o = JsonUtil.getMiniObject (ConfigManager.getInstance ().getMiniJson ("effect"), eId) as Dictionary<string, object>;
				if (o != null) {
					if (o.ContainsKey ("hangPath")) {
						this.hangPath = JsonUtil.getString (o, "hangPath");
					}
				}
			}
			if (time != 0) {
				this.recovery = time;
			}
			this.pos = pos;
		}
		private int getDir ()
		{
			if (this.eId == "tongyong_gongshou" && this._player != null) {
				int dir = MapConfig.getDirectionByPoint (this._self.currentPoint, this._player.currentPoint);
				// Random.Range with ints excludes the upper bound, so the jitter is from -30 to
				// 29.
				dir += UnityEngine.Random.Range (-30, 30);
                   return dir;
			} else {
				return 90;
			}
		}
		public override void disposeObject ()
		{
			base.disposeObject ();
			// Removing the timer stops a scheduled dispose from firing again after a direct call.
			FrameTimerManager.getInstance ().remove (disposeObject);
			EffectManager.getInstance ().returnUserJumpEffect (this);
		}
	}
}
