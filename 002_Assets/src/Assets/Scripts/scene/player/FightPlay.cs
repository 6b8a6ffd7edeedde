using System.Collections.Generic;

namespace AssemblyCSharp
{
	/// <summary>
	/// Plays the fight: a skill as the attacker's action and effects, the hits on its targets, the boss's warning circle.
	/// An AttackVO from the server carries ids only; the rest comes from the skill's config (its keys are the VO's fields).
	/// </summary>
	public class FightPlay
	{
		private static FightPlay instance;

		public static FightPlay getInstance()
		{
			if (instance == null) instance = new FightPlay();
			return instance;
		}

		/// <summary>The attacker plays the skill (its chirp first when it has one).</summary>
		public void playSkill(AttackVO vo)
		{
			fill(vo);
			if (vo.attackPlayer == null || vo.attackPlayer.isDead) return;
			vo.attackPlayer.attack(vo);
		}

		/// <summary>A skill with no action of its own (a passive, or the skill's other part): only its effects.</summary>
		public void playPassiveSkill(AttackVO vo)
		{
			fill(vo);
			if (vo.attackPlayer == null) return;
			EffectManager.getInstance().PlayOtherSkill(vo);
		}

		/// <summary>The hit on one target: its injury effect, then the target's own reaction.</summary>
		public void playAttacked(AttackVO vo, AnimalPlayer target, AnimalPlayer attacker)
		{
			if (target == null || target.data == null) return;
			vo.targetPlayer = target;
			int dir = attacker == null ? 0 : MapConfig.getDirectionByPoint(attacker.currentPoint, target.currentPoint);
			EffectManager.getInstance().playHit(vo, dir);
			target.attacked(vo);
		}

		/// <summary>The hits on all the targets of the player's skill.</summary>
		public void playOtherAttacked(AttackVO vo)
		{
			if (vo == null) return;
			for (int i = 0; i < vo.targets.Count; i++)
			{
				playAttacked(vo, ThingUtil.getThingById((long)vo.targets[i]) as AnimalPlayer, vo.attackPlayer);
			}
		}

		/// <summary>Shows the skill's warning circle at its target point; false when the skill has none.</summary>
		public bool showWarning(AttackVO vo)
		{
			BaseBuffData data = new BaseBuffData();
			data.id = vo.attackId;
			data.eId = SkillConfig.getWarnEffect(vo.skillId);
			if (string.IsNullOrEmpty(data.eId)) return false;
			data.x = (int)vo.targetPoint.x;
			data.y = (int)vo.targetPoint.y;
			EffectManager.getInstance().playBaseBuff(data);
			return true;
		}

		public void hideWarning(AttackVO vo)
		{
			string eId = SkillConfig.getWarnEffect(vo.skillId);
			if (!string.IsNullOrEmpty(eId)) EffectManager.getInstance().hideBaseBuff(eId, vo.attackId);
		}

		/// <summary>Finds the attacker and first target, and reads the skill's config into vo once.</summary>
		private void fill(AttackVO vo)
		{
			if (vo.attackPlayer != null) return;
			vo.attackPlayer = ThingUtil.getThingById(vo.attackId) as AnimalPlayer;
			vo.targetPlayer = ThingUtil.getThingById(vo.targetsOne) as AnimalPlayer;
			Dictionary<string, object> cfg = JsonUtil.getMiniObject(SkillConfig.getConfig(vo.skillId), vo.skillId.ToString()) as Dictionary<string, object>;
			if (cfg == null) return;
			if (cfg.ContainsKey("action")) vo.action = JsonUtil.getInt(cfg, "action");
			if (cfg.ContainsKey("chirpState")) vo.chirpState = JsonUtil.getInt(cfg, "chirpState");
			vo.chirp_effect = JsonUtil.getStringNull(cfg, "chirp_effect");
			vo.action_effect = JsonUtil.getStringNull(cfg, "action_effect");
			vo.injury_effect = JsonUtil.getStringNull(cfg, "injury_effect");
			vo.ExtraEffect = JsonUtil.getStringNull(cfg, "ExtraEffect");
			vo.effect_id = SkillConfig.getSkillEffect(vo.skillId);
			if (string.IsNullOrEmpty(vo.effect_id)) vo.effect_id = null;
			if (cfg.ContainsKey("effect_scale")) vo.effect_scale = JsonUtil.getFloat(cfg, "effect_scale");
			vo.effect_position = JsonUtil.getInt(cfg, "effect_position");
			vo.skillType = JsonUtil.getString(cfg, "skillType");
			vo.aoeType = JsonUtil.getInt(cfg, "aoeType");
			vo.move_speed = JsonUtil.getInt(cfg, "move_speed");
			vo.isFire = JsonUtil.getInt(cfg, "isFire") == 1;
			vo.isHide = JsonUtil.getInt(cfg, "isHide") == 1;
			vo.otherSkill = JsonUtil.getInt(cfg, "otherSkill");
			List<object> attacks = JsonUtil.getMiniObject(cfg, "effect_attacks") as List<object>;
			if (attacks != null)
			{
				vo.effect_attacks = new int[attacks.Count];
				for (int i = 0; i < attacks.Count; i++) vo.effect_attacks[i] = System.Convert.ToInt32(attacks[i]);
			}
		}
	}
}
