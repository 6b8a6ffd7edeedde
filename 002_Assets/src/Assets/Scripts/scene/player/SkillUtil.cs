namespace AssemblyCSharp
{
	/// <summary>
	/// What a skill id says. Ids read "4 1 T C YY NNN": T (the third digit) is whose skill (1, 2 the player's, 8 a pet's,
	/// 9 a monster's), C the career, YY the skill's type (09 the basic attack, as ConfigConst.ONEOCCBASIC_SKILL), NNN its number.
	/// </summary>
	public class SkillUtil
	{
		public const int TYPE_GAIN = 1;
		public const int TYPE_SELF = 2;
		public const int TYPE_CHIRP = 3;
		public const int TYPE_PASSIVE = 5;
		public const int TYPE_SPEC_PASSIVE = 6;
		public const int TYPE_CZ_PASSIVE = 7;
		public const int TYPE_CHANGE_SHAPE = 8;
		public const int TYPE_BASE = 9;
		public const int TYPE_CHANGED = 10;

		private static int digits(int skillId, int from, int count)
		{
			string s = skillId.ToString();
			return s.Length < from + count ? -1 : int.Parse(s.Substring(from, count));
		}

		public static int getThird(int skillId)
		{
			return digits(skillId, 2, 1);
		}

		public static int getType(int skillId)
		{
			return digits(skillId, 4, 2);
		}

		public static bool isBase(int skillId)
		{
			return getType(skillId) == TYPE_BASE;
		}

		/// <summary>A basic attack in steps: the player's.</summary>
		public static bool isStepBase(int skillId)
		{
			int third = getThird(skillId);
			return isBase(skillId) && (third == 1 || third == 2);
		}

		public static bool isPassive(int skillId)
		{
			return getType(skillId) == TYPE_PASSIVE;
		}

		public static bool isspecPassive(int skillId)
		{
			return getType(skillId) == TYPE_SPEC_PASSIVE;
		}

		public static bool isczPassive(int skillId)
		{
			return getType(skillId) == TYPE_CZ_PASSIVE;
		}

		public static bool isChangeShapeSkill(int skillId)
		{
			return getType(skillId) == TYPE_CHANGE_SHAPE;
		}

		/// <summary>A skill of the changed shape.</summary>
		public static bool isChangedSkill(int skillId)
		{
			return getType(skillId) == TYPE_CHANGED;
		}

		public static bool isChirp(int skillId)
		{
			return getType(skillId) == TYPE_CHIRP;
		}

		public static bool isMonsterChirp(int skillId)
		{
			return getThird(skillId) == 9 && isChirp(skillId);
		}

		public static bool aGain(int type)
		{
			return type == TYPE_GAIN;
		}

		public static bool aGain(string type)
		{
			return type == TYPE_GAIN.ToString();
		}

		public static bool aSelf(string type)
		{
			return type == TYPE_SELF.ToString();
		}

		/// <summary>The common hit effects are the "Hit_" ones.</summary>
		public static bool isTongYongInjury(string injuryEffect)
		{
			return injuryEffect != null && injuryEffect.StartsWith("Hit_");
		}
	}
}
