/*
 * Keeps per-type pools of reusable visual effect and buff objects and plays combat effects from
 * attack data. Most pools map an effect id string to a list of idle instances. A createX method
 * takes the first idle instance for that id or builds a new one, and the matching returnX method
 * puts an instance back under its own eId. Base and player buffs are also recorded in bufArr and
 * playerBuffArr while shown, and the hide and get methods search those lists. Play methods read an
 * AttackVO, pull effects from the pools and start them, while destroyAll tears down every pooled
 * instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace AssemblyCSharp
{
	//技能效果池
	class EffectManager
	{
		

		/// <summary>
		/// Shared instance built lazily by getInstance; the constructor is public, so other
		/// instances can still be made and would hold separate pools.
		/// </summary>
		private static EffectManager _instance;
		
		/// <summary>
		/// Each pool dictionary maps an effect id to idle instances waiting for reuse; returnX
		/// methods add to these lists and createX methods take from them, and an id with no list
		/// simply has nothing pooled.
		/// </summary>
		Dictionary<string, List<HitEffect>> hitEffectPool;
		Dictionary<string, List<SkillEffect>> skillEffectPool;
		Dictionary<string, List<ArrowEffect>> arrowEffectPool;
		Dictionary<string, List<FaqiArrowEffect>> faqiArrowEffectPool;
		Dictionary<string, List<ActionEffect>> actionEffectPool;
		Dictionary<string, List<LightningEffect>> lightningEffectPool;
		Dictionary<string, List<BaseBuff>> baseBuffPool;
		Dictionary<string, List<SkillBuff>> skillBuffPool;

		/// <summary>
		/// Base buffs currently handed out by createBaseBuff, in creation order; these are active
		/// buffs, not idle ones, and hideBaseBuff removes them while GetBaseBuff reads them.
		/// </summary>
		List<BaseBuff> bufArr;
		Dictionary<string, List<PlayerBuff>> playerBuffPool;


		/// <summary>
		/// Player buffs currently handed out by createPlayerBuff, removed again by hidePlayerBuff
		/// and hideDeadBuff; it is public, so other code can read or change it directly.
		/// </summary>
		public List<PlayerBuff> playerBuffArr;
		Dictionary<string, List<DeadEffect>> deadEffectPool;

		/// <summary>
		/// The thunder and pet-attack pools are plain lists with no id key, used as stacks by their
		/// create methods.
		/// </summary>
		List<ThunderEffect> thunderEffectPool;

		Dictionary<string, List<UserJumpEffect>> UserJumpEffectPool;

		Dictionary<string, List<FullScreen3DEffect>> FullScreen3DEffectPool;

		List<PetattackEffect> PetattackEffectPool;

		public Dictionary<string, List<BaseBuff>> BaseBuffPool {
			get {
				return this.baseBuffPool;
			}
		}

		public List<BaseBuff> BufArr {
			get {
				return bufArr;
			}
		}


		public EffectManager ()
		{
			hitEffectPool = new Dictionary<string, List<HitEffect>> ();
			skillEffectPool = new Dictionary<string, List<SkillEffect>> ();
			arrowEffectPool = new Dictionary<string, List<ArrowEffect>> ();
			faqiArrowEffectPool = new Dictionary<string, List<FaqiArrowEffect>> ();
			actionEffectPool = new Dictionary<string, List<ActionEffect>> ();
			lightningEffectPool = new Dictionary<string, List<LightningEffect>> ();
			baseBuffPool = new Dictionary<string, List<BaseBuff>> ();
			skillBuffPool = new Dictionary<string, List<SkillBuff>> ();
			bufArr = new List<BaseBuff> ();
			playerBuffPool = new Dictionary<string, List<PlayerBuff>> ();
			playerBuffArr = new List<PlayerBuff> ();
			deadEffectPool = new Dictionary<string, List<DeadEffect>> ();
			thunderEffectPool = new List<ThunderEffect> ();
			UserJumpEffectPool = new Dictionary<string, List<UserJumpEffect>>();
			FullScreen3DEffectPool = new Dictionary<string, List<FullScreen3DEffect>>();

			PetattackEffectPool = new List<PetattackEffect>();
		}
		
		
		
		/// <summary>
		/// Creates the shared instance on the first call and returns that same instance on every
		/// later call.
		/// </summary>
		public static EffectManager getInstance ()
		{
			if (_instance == null) {
				_instance = new EffectManager ();
			}
			return _instance;
		}


		//播放伤害、伤害受击、基础效果
		public void playHit (AttackVO vo, int dir = 0)
		{
				// Nothing plays for a null attack or when the settings shield effects for this
				// attack id.
				if (vo == null)
						return;
				if (SettingVO.getShieldEffect (vo.attackId)) {
				return;
				}

		
				if (vo.injury_effect != null ){
				// Position 1 is only used if a new HitEffect has to be built, since a pooled one
				// keeps its own; the direction is set before play is called.
				HitEffect effect = createHitEffect (vo.injury_effect, 1);
						effect.adjustDir (dir);
						effect.play (vo.attackPlayer, vo.effect_scale, vo.targetPlayer);
						AudioUtil.injury (vo);
										
						}
		}


		//播放所有特效
		public void playAll (AttackVO vo, int t = 127)
		{
				// t is a bit mask of the parts to play; the default 127 has the low seven bits
				// set, so every flag that fits in those bits passes.
				if (vo == null)
						return;
				if (SettingVO.getShieldEffect (vo.attackId)) {
				return;
				}

		
				// The hit part depends only on injury_effect, so it still plays when effect_id is
				// null.
				if (vo.injury_effect != null) { //伤害受击效果

						if ((t & SkillConst.HIT) > 0) {
								HitEffect hitEffect = createHitEffect (vo.injury_effect, 1);
								hitEffect.play (vo.attackPlayer, vo.effect_scale, vo.targetPlayer);
								AudioUtil.injury (vo);
						}

				}
				// Both the target and the arrow parts use effect_id, so without it only the hit
				// part can run.
				if (vo.effect_id == null)
						return;
		
				if ((t & SkillConst.TARGET) > 0) { //被击中
						 string effect_id = vo.effect_id;
						SkillEffect effect = createSkillEffect (effect_id, vo.effect_position, vo);
			
						// For aoeType 7 the skill effect is played with no target player.
						if (vo.aoeType == 7) {
								effect.play (vo.attackPlayer, vo.effect_scale, null, vo.add_time);
						} else {
								effect.play (vo.attackPlayer, vo.effect_scale, vo.targetPlayer, vo.add_time);

						}
				}
		
				// TARGET and ARROW are tested separately, so with both bits set the same effect_id
				// plays once as a skill effect and once as an arrow.
				if ((t & SkillConst.ARROW) > 0) { //技能特有效果
						string effect_id = vo.effect_id;
						ArrowEffect effect = createArrowEffect (effect_id, vo.move_speed, vo);
						effect.play (vo.attackPlayer, vo.effect_scale, vo.targetPlayer);
				}

		}

		//移除所有特效
		public void destroyAll ()
		{
		
		
				// Only instances sitting in the pools, meaning created and then returned, are
				// destroyed here; effects still in play and not yet returned are not reached. Each
				// list is emptied before its dictionary is cleared.
				foreach (KeyValuePair<string, List<HitEffect>> kvp in hitEffectPool) {
						List<HitEffect> list = kvp.Value;
						int n = list.Count;
						for (int i = 0; i < n; i++) {
								list [i].destroy ();
								
			
						}
						list.Clear ();
				}
				hitEffectPool.Clear ();

				foreach (KeyValuePair<string, List<UserJumpEffect>> kvp in UserJumpEffectPool) {
						List<UserJumpEffect> list = kvp.Value;
						int n = list.Count;
						for (int i = 0; i < n; i++) {
								list [i].destroy ();
								
			
						}
						list.Clear ();
				}
				UserJumpEffectPool.Clear ();
		
		
				foreach (KeyValuePair<string, List<SkillEffect>> kvp in skillEffectPool) {
						List<SkillEffect> list = kvp.Value;
						int n = list.Count;
						for (int i = 0; i < n; i++) {
								list [i].destroy ();
								
			
						}
						list.Clear ();
				}
				skillEffectPool.Clear ();
				foreach (KeyValuePair<string, List<ArrowEffect>> kvp in arrowEffectPool) {
						List<ArrowEffect> list = kvp.Value;
						int n = list.Count;
						for (int i = 0; i < n; i++) {
								list [i].destroy ();
								
			
						}
						list.Clear ();
				}
				arrowEffectPool.Clear ();

				foreach (KeyValuePair<string, List<ActionEffect>> kvp in actionEffectPool) {
						List<ActionEffect> list = kvp.Value;
						int n = list.Count;
						for (int i = 0; i < n; i++) {
								list [i].destroy ();
			
						}
						list.Clear ();
				}
				actionEffectPool.Clear ();
				foreach (KeyValuePair<string, List<LightningEffect>> kvp in lightningEffectPool) {
						List<LightningEffect> list = kvp.Value;
						int n = list.Count;
						for (int i = 0; i < n; i++) {
								list [i].destroy ();
			
						}
						list.Clear ();
				}
				lightningEffectPool.Clear ();
				foreach (KeyValuePair<string, List<BaseBuff>> kvp in baseBuffPool) {
						List<BaseBuff> list = kvp.Value;
						int n = list.Count;
						for (int i = 0; i < n; i++) {
								list [i].destroy ();
			
						}
						list.Clear ();
				}
				// Active base buffs are only dropped from bufArr, not destroyed, so afterwards
				// hideBaseBuff and GetBaseBuff find nothing.
				bufArr.Clear ();
				baseBuffPool.Clear ();

				foreach (KeyValuePair<string, List<SkillBuff>> kvp in skillBuffPool) {
						List<SkillBuff> list = kvp.Value;
						int n = list.Count;
						for (int i = 0; i < n; i++) {
								list [i].destroy ();
			
						}
						list.Clear ();
				}
				skillBuffPool.Clear ();
				foreach (KeyValuePair<string, List<PlayerBuff>> kvp in playerBuffPool) {
						List<PlayerBuff> list = kvp.Value;
						int n = list.Count;
						for (int i = 0; i < n; i++) {
								list [i].destroy ();
			
						}
						list.Clear ();
				}


				// Same destroy-and-clear pattern through the non-generic enumerator; each Value
				// comes back as object and is cast to its list type.
				System.Collections.IDictionaryEnumerator iter = FullScreen3DEffectPool.GetEnumerator ();
				while (iter.MoveNext()) {
					var entryArr = iter.Value as List<FullScreen3DEffect>;
					
					for(var i = 0; i<entryArr.Count; i++)
					{
						FullScreen3DEffect fs = entryArr[i];
						fs.destroy();
					}
					entryArr.Clear();
				}
				FullScreen3DEffectPool.Clear ();
				playerBuffPool.Clear ();
				foreach (KeyValuePair<string, List<DeadEffect>> kvp in deadEffectPool) {
						List<DeadEffect> list = kvp.Value;
						int n = list.Count;
						for (int i = 0; i < n; i++) {
								list [i].destroy ();
			
						}
						list.Clear ();
				}
				deadEffectPool.Clear ();
				// The id-less pools are cleared the same way, one instance at a time.
				foreach (ThunderEffect eff in thunderEffectPool) {
						eff.destory ();
				}
				thunderEffectPool.Clear ();

				foreach (PetattackEffect eff in PetattackEffectPool) {
						eff.destory ();
				}
				PetattackEffectPool.Clear ();
				
		}
		
		public void playBaseBuff (BaseBuffData baseBuffData)
		{
			
			
				// Builds or reuses a base buff, which createBaseBuff also records in bufArr, and
				// shows it at the buff's position; a sound keyed by the same effect id plays
				// alongside.
				string eId = baseBuffData.eId;
				BaseBuff effect = createBaseBuff (eId, baseBuffData.id);
				effect.play (null, 1, new Vector2 (baseBuffData.x, baseBuffData.y), 0);
				AudioUtil.playWorldBossSound (eId);
			
		}

		public void hideBaseBuff (string eId, long id)
		{
			// Linear search on both id and eId; the count cached in i stays correct because the
			// loop returns right after its single RemoveAt. If nothing matches, nothing happens.
			for (int i = bufArr.Count, j = 0; j < i; j++) {
					BaseBuff eff = bufArr [j];
					if (eff.id == id && eff.eId == eId) {
							eff.disposeObject ();
							bufArr.RemoveAt (j);
							return;
					}
			}
		}

		/// <summary>
		/// Returns the first active base buff with this id and eId, or null if none is shown.
		/// </summary>
		public BaseBuff GetBaseBuff(string eId, long id){
			for (int i = bufArr.Count, j = 0; j < i; j++) {
				BaseBuff eff = bufArr [j];
				if (eff.id == id && eff.eId == eId) {
					return eff;
				}
			}
			return null;
		}
		

		/// <summary>
		/// Works like playBaseBuff for a skill buff, but plays no sound and does not record the
		/// buff in an active list.
		/// </summary>
		public void playSkillToBuff (BaseBuffData baseBuffData)
		{
				string eId = baseBuffData.eId;
				SkillBuff effect = createSkillBuff (eId, baseBuffData.id);
				effect.play (null, 1, new Vector2 (baseBuffData.x, baseBuffData.y), 0);
			
		}
		public void playPlayerBuff (ThingPlayer self, PlayerBuffData baseBuffData)
		{
			
			
				// The pool key is the buff's srcId; createPlayerBuff attaches the data and records
				// the buff in playerBuffArr.
				string eId = baseBuffData.srcId;
				PlayerBuff effect = createPlayerBuff (eId, baseBuffData);
				effect.play (self, 1, null);
			
		}

		public void hidePlayerBuff (long id, string eId)
		{
			// Finds the first active player buff with this data id and eId. An effectEnd of 1
			// makes it run its end effect instead of being disposed at once, and either way it
			// leaves playerBuffArr, so a repeat call with the same pair finds the next match, if
			// there is one.
			for (int i = playerBuffArr.Count, j = 0; j < i; j++) {
					PlayerBuff eff = playerBuffArr [j];
					if (eff.data.id == id && eff.eId == eId) {
					if(eff.effectEnd == 1)
						eff.ShowEffectEnd();
					else
							eff.disposeObject ();
					
							playerBuffArr.RemoveAt (j);
							return;
					}
			}
		}

		public void hideDeadBuff (long id)
		{
			// Matches on the data id alone, so the first buff with that id is removed whatever its
			// eId, and it is disposed without the end effect.
			for (int i = playerBuffArr.Count, j = 0; j < i; j++) {
					PlayerBuff eff = playerBuffArr [j];
					if (eff.data.id == id) {
							eff.disposeObject ();
							playerBuffArr.RemoveAt (j);
							return;
					}
			}
		}

		//右上
		public void playActionEffect (ThingPlayer self, string actionId, float add_time = 0, int recovery = 0, System.Object target = null, float speed = 1)
		{
				// recovery is only written when positive, so a reused instance keeps the recovery
				// it had before, while speed is always overwritten.
				ActionEffect effect = createActionEffect (actionId);
			if (recovery > 0)
				effect.recovery = recovery;
			effect.speed = speed;
				effect.play (self, 1, target, add_time);
		}
		
		/// <summary>
		/// When the id has no pool yet, a fresh empty list stands in so the count check below still
		/// works; that list is never stored. The first idle instance is taken, and RemoveAt(0)
		/// shifts the rest down.
		/// </summary>
		public HitEffect createHitEffect (string eId, int position = 0)
		{
				List<HitEffect> effect_arr = new List<HitEffect> ();
				if (hitEffectPool.ContainsKey (eId)) {
						effect_arr = hitEffectPool [eId];
				}
		
				if (effect_arr.Count > 0) {
						HitEffect effect = effect_arr [0];
						effect_arr.RemoveAt (0);
			
						return effect;
				} else {
						return new HitEffect (eId, position);
				}
		}
		/// <summary>
		/// Creates the list for this eId on the first return. There is no duplicate check:
		/// returning the same instance twice lists it twice, and two later create calls could then
		/// receive the same object.
		/// </summary>
		public void returnHitEffect (HitEffect e_obj)
		{
				if (!hitEffectPool.ContainsKey (e_obj.eId)) {
						hitEffectPool.Add (e_obj.eId, new List<HitEffect> ());
				}
				hitEffectPool [e_obj.eId].Add (e_obj);
		}

		/// <summary>
		/// A reused instance gets the new pos, path and time through Setdata, so it takes the same
		/// values a new one would be built with.
		/// </summary>
		public UserJumpEffect createUserJumpEffect (string eId, Vector3 pos, string path = "", int time = 0)
		{
				List<UserJumpEffect> effect_arr = new List<UserJumpEffect> ();
				if (UserJumpEffectPool.ContainsKey (eId)) {
						effect_arr = UserJumpEffectPool [eId];
				}
				
				if (effect_arr.Count > 0) {
						UserJumpEffect effect = effect_arr [0];
						effect_arr.RemoveAt (0);
						effect.Setdata (pos, path, time);
				return effect;
				} else {
						return new UserJumpEffect (eId, pos, path, time);
						
				}
		}

		public void returnUserJumpEffect (UserJumpEffect e_obj)
		{
				if (!UserJumpEffectPool.ContainsKey (e_obj.eId)) {
						UserJumpEffectPool.Add (e_obj.eId, new List<UserJumpEffect> ());
				}
				UserJumpEffectPool [e_obj.eId].Add (e_obj);
		}
		/// <summary>
		/// On reuse only _vo is replaced; position is used only when a new SkillEffect is built, so
		/// a pooled one keeps its earlier position.
		/// </summary>
		public SkillEffect createSkillEffect (string eId, int position, AttackVO vo)
		{
				List<SkillEffect> effect_arr = new List<SkillEffect> ();
				if (skillEffectPool.ContainsKey (eId)) {
						effect_arr = skillEffectPool [eId];
				}
				
				if (effect_arr.Count > 0) {
						SkillEffect effect = effect_arr [0];
						effect_arr.RemoveAt (0);
						effect._vo = vo;
						return effect;
				} else {
						return new SkillEffect (eId, position, vo);
				}
		}
		public void returnSkillEffect (SkillEffect e_obj)
		{
				if (!skillEffectPool.ContainsKey (e_obj.eId)) {
						skillEffectPool.Add (e_obj.eId, new List<SkillEffect> ());
				}
				skillEffectPool [e_obj.eId].Add (e_obj);
		}

		/// <summary>
		/// Plays only when otherSkill is 1. isFire picks a moving arrow effect, and otherwise a
		/// skill effect is used, both built from effect_id.
		/// </summary>
		public void PlayOtherSkill (AttackVO vo)
		{
				if (vo == null)
						return;
				if (SettingVO.getShieldEffect (vo.attackId)) {
				return;
				}
		
				if (vo.otherSkill == 1) {
						if (vo.isFire) {
						string effect_id = vo.effect_id;
								ArrowEffect effect = createArrowEffect (effect_id, vo.move_speed, vo);
								effect.play (vo.attackPlayer, vo.effect_scale, vo.targetPlayer);
						} else {
								string effect_id = vo.effect_id;
								SkillEffect effect = createSkillEffect (effect_id, vo.effect_position, vo);
				
								effect.play (vo.attackPlayer, vo.effect_scale, vo.targetPlayer, vo.add_time);
						}
				}
		}

		/// <summary>
		/// Like createSkillEffect, only _vo is refreshed on reuse, and move_speed matters only for
		/// a new instance.
		/// </summary>
		public ArrowEffect createArrowEffect (string eId, int move_speed, AttackVO vo)
		{
				List<ArrowEffect> effect_arr = new List<ArrowEffect> ();
				if (arrowEffectPool.ContainsKey (eId)) {
						effect_arr = arrowEffectPool [eId];
				}
				
				if (effect_arr.Count > 0) {
						ArrowEffect effect = effect_arr [0];
						effect_arr.RemoveAt (0);
						effect._vo = vo;
						return effect;
				} else {
						return new ArrowEffect (eId, move_speed, vo);
				}
		}
		public void returnArrowEffect (ArrowEffect e_obj)
		{
				if (!arrowEffectPool.ContainsKey (e_obj.eId)) {
						arrowEffectPool.Add (e_obj.eId, new List<ArrowEffect> ());
				}
				arrowEffectPool [e_obj.eId].Add (e_obj);
		}

		/// <summary>
		/// Plain take-or-build, with no state refreshed on a reused instance.
		/// </summary>
		public FaqiArrowEffect createFaqiArrowEffect (string eId)
		{
				List<FaqiArrowEffect> effect_arr = new List<FaqiArrowEffect> ();
				if (faqiArrowEffectPool.ContainsKey (eId)) {
						effect_arr = faqiArrowEffectPool [eId];
				}
				
				if (effect_arr.Count > 0) {
						FaqiArrowEffect effect = effect_arr [0];
						effect_arr.RemoveAt (0);
						return effect;
				} else {
						return new FaqiArrowEffect (eId);
				}
		}
		public void returnFaqiArrowEffect (FaqiArrowEffect e_obj)
		{
				if (!faqiArrowEffectPool.ContainsKey (e_obj.eId)) {
						faqiArrowEffectPool.Add (e_obj.eId, new List<FaqiArrowEffect> ());
				}
				faqiArrowEffectPool [e_obj.eId].Add (e_obj);
		}

		//右上文本特效
		public ActionEffect createActionEffect (string eId)
		{
				List<ActionEffect> effect_arr = new List<ActionEffect> ();
				if (actionEffectPool.ContainsKey (eId)) {
						effect_arr = actionEffectPool [eId];
				}
				
				if (effect_arr.Count > 0) {
						ActionEffect effect = effect_arr [0];
						effect_arr.RemoveAt (0);
						return effect;
				} else {
						return new ActionEffect (eId);
				}
		}
		public void returnActionEffect (ActionEffect e_obj)
		{
				if (!actionEffectPool.ContainsKey (e_obj.eId)) {
						actionEffectPool.Add (e_obj.eId, new List<ActionEffect> ());
				}
				actionEffectPool [e_obj.eId].Add (e_obj);
		}

		/// <summary>
		/// Skipped when lightning effects are shielded in settings, or when the attacker is not a
		/// UserPlayer with a pet. One pet-attack effect starts for each target id that still
		/// resolves to a thing, and missing targets are skipped. A target that is not an
		/// AnimalPlayer is passed on as null.
		/// </summary>
		public void playPetSkill (AttackVO vo)
		{
			if (SettingVO.isShieldLighting)
				return;
				UserPlayer up = vo.attackPlayer as UserPlayer;
				if (up == null || up.pet == null)
						return;
				for (int i = 0; i < vo.targets.Count; i++) {
						ThingPlayer target = ThingUtil.getThingById ((long)vo.targets [i]);
						if (target == null) {
								continue;
						}
				
						PetattackEffect effect = getInstance ().createPetattackEffect ();

						effect.start(up.pet, target as AnimalPlayer);
				}
		}

		public LightningEffect createLightningEffect (string eId)
		{
				List<LightningEffect> effect_arr = new List<LightningEffect> ();
				if (lightningEffectPool.ContainsKey (eId)) {
						effect_arr = lightningEffectPool [eId];
				}
				
				if (effect_arr.Count > 0) {
						LightningEffect effect = effect_arr [0];
						effect_arr.RemoveAt (0);
						return effect;
				} else {
						return new LightningEffect (eId);
				}
		}
		public void returnLightningEffect (LightningEffect e_obj)
		{
				if (!lightningEffectPool.ContainsKey (e_obj.eId)) {
						lightningEffectPool.Add (e_obj.eId, new List<LightningEffect> ());
				}
				lightningEffectPool [e_obj.eId].Add (e_obj);
		}

		/// <summary>
		/// Both the reused and the new buff are added to bufArr, so hideBaseBuff can find each buff
		/// created here until it is hidden; on reuse only id is reset to sId.
		/// </summary>
		public BaseBuff createBaseBuff (string eId, long sId)
		{
				
				List<BaseBuff> effect_arr = new List<BaseBuff> ();
				if (baseBuffPool.ContainsKey (eId)) {
						effect_arr = baseBuffPool [eId];
				}
				
				
				if (effect_arr.Count > 0) {
						BaseBuff effect = effect_arr [0];
						effect_arr.RemoveAt (0);
						effect.id = sId;
						bufArr.Add (effect);
						return effect;
				} else {
						BaseBuff eff = new BaseBuff (eId, sId);
						bufArr.Add (eff);
						return eff;
				}
		}

		public void returnBaseBuff (BaseBuff e_obj)
		{
				if (!baseBuffPool.ContainsKey (e_obj.eId))
						baseBuffPool.Add (e_obj.eId, new List<BaseBuff> ());
				baseBuffPool [e_obj.eId].Add (e_obj);
		}

		/// <summary>
		/// A pooled buff is reused only if its avatar is still set. Otherwise it has already been
		/// taken out of the pool, a new SkillBuff is built, and the old one is dropped.
		/// </summary>
		public SkillBuff createSkillBuff (string eId, long sId)
		{
				
				List<SkillBuff> effect_arr = new List<SkillBuff> ();
				if (skillBuffPool.ContainsKey (eId)) {
						effect_arr = skillBuffPool [eId];
				}
				if (effect_arr.Count > 0) {
					SkillBuff effect = effect_arr [0];
						effect_arr.RemoveAt (0);
						effect.id = sId;
					if (effect.avatar != null)
							return effect;
				}
				SkillBuff eff = new SkillBuff (eId, sId);
				return eff;
		}

		public void returnSkillBuff (SkillBuff e_obj)
		{
				if (!skillBuffPool.ContainsKey (e_obj.eId))
						skillBuffPool.Add (e_obj.eId, new List<SkillBuff> ());
				skillBuffPool [e_obj.eId].Add (e_obj);
		}

		/// <summary>
		/// Pools are keyed by data.effID. A reused effect is reactivated with Active but keeps its
		/// own data, and data is passed only to a new instance.
		/// </summary>
		public FullScreen3DEffect createFullScreen3DEffect (FullScreen3DEffectVO data)
		{
			List<FullScreen3DEffect> effec_arr = new List<FullScreen3DEffect> ();
			if (FullScreen3DEffectPool.ContainsKey (data.effID)) {
					effec_arr = FullScreen3DEffectPool [data.effID];
			}
			if(effec_arr.Count > 0) {
					FullScreen3DEffect effect = effec_arr[0];
					effec_arr.RemoveAt(0);
					effect.Active();
					return effect;
			}else {
					FullScreen3DEffect fs = new FullScreen3DEffect(data);
					return fs;
			}
		}

		/// <summary>
		/// Keyed by the effect's own data.effID, the same key that createFullScreen3DEffect looks
		/// up.
		/// </summary>
		public void returnFullScreen3DEffect(FullScreen3DEffect e_obj) {
				if (!FullScreen3DEffectPool.ContainsKey (e_obj.data.effID))
						FullScreen3DEffectPool.Add (e_obj.data.effID, new List<FullScreen3DEffect> ());
				FullScreen3DEffectPool [e_obj.data.effID].Add (e_obj);
		}
			
		/// <summary>
		/// On reuse the new data replaces the old, and either way the buff is recorded in
		/// playerBuffArr for the hide methods.
		/// </summary>
		public PlayerBuff createPlayerBuff (string eId, PlayerBuffData data)
		{
			
				
				List<PlayerBuff> effect_arr = new List<PlayerBuff> ();
				if (playerBuffPool.ContainsKey (eId)) {
						effect_arr = playerBuffPool [eId];
				}
				
				if (effect_arr.Count > 0) {
						PlayerBuff effect = effect_arr [0];
						effect_arr.RemoveAt (0);
						effect.data = data;
						playerBuffArr.Add (effect);
						return effect;
				} else {
						PlayerBuff eff = new PlayerBuff (eId, data);
						playerBuffArr.Add (eff);
						return eff;
				}
		}

		public void returnPlayerBuff (PlayerBuff e_obj)
		{
				if (!playerBuffPool.ContainsKey (e_obj.eId)) {
						playerBuffPool.Add (e_obj.eId, new List<PlayerBuff> ());
				}
				playerBuffPool [e_obj.eId].Add (e_obj);
		}

		public DeadEffect createDeadEffect (string eId)
		{
				List<DeadEffect> effect_arr = new List<DeadEffect> ();
				if (deadEffectPool.ContainsKey (eId)) {
						effect_arr = deadEffectPool [eId];
				}
				
				if (effect_arr.Count > 0) {
						DeadEffect effect = effect_arr [0];
						effect_arr.RemoveAt (0);
						return effect;
				} else {
						return new DeadEffect (eId);
				}
		}
		public void returnDeadEffect (DeadEffect e_obj)
		{
				if (!deadEffectPool.ContainsKey (e_obj.eId)) {
						deadEffectPool.Add (e_obj.eId, new List<DeadEffect> ());
				}
				deadEffectPool [e_obj.eId].Add (e_obj);
		}

		/// <summary>
		/// Takes the last idle instance, so RemoveAt works at the end of the list without shifting;
		/// when none is idle a new one is built.
		/// </summary>
		public ThunderEffect createThunderEffect ()
		{
		
				ThunderEffect effect;
				if (thunderEffectPool.Count > 0) {
					int index = thunderEffectPool.Count - 1;
						effect = thunderEffectPool [index];
						thunderEffectPool.RemoveAt (index);
			
				} else {
						effect = new ThunderEffect ();
				}
				return effect;
		}
		/// <summary>
		/// Appends without a check, so the next create call returns the most recently returned
		/// effect.
		/// </summary>
		public void returnThunderEffect (ThunderEffect eff)
		{
				thunderEffectPool.Add (eff);
		}


		/// <summary>
		/// Same stack handling as createThunderEffect.
		/// </summary>
		public  PetattackEffect createPetattackEffect ()
		{
		
				PetattackEffect effect;
				if (PetattackEffectPool.Count > 0) {
					int index = PetattackEffectPool.Count - 1;
						effect = PetattackEffectPool [index];
						PetattackEffectPool.RemoveAt (index);
			
				} else {
						effect = new PetattackEffect ();
				}
				return effect;
		}
		public void returnPetattackEffect (PetattackEffect eff)
		{
				PetattackEffectPool.Add (eff);
		}
	}
}
