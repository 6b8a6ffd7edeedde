/*
 * Attribute and state values of a living scene entity: combat stats, extended stats, level, camp,
 * death and revive details, and marriage times. From these it works out a shown level, a round
 * index and an action-speed factor. PetData, ShouHuData and GirlGodData extend it.
 */
namespace AssemblyCSharp
{
	public class AnData:ThingData
	{
		public AnData()
		{
		}

	    public AttackVO attacking;
		public int attack = 0;
		public double attack_lower = 0;
		public int defence = 0;
		public int hit = 0;
		public int dodge = 0;
		public double hp;
		public uint mp;
		public int lvl;
        public int camp;
		public long exp;
		public double maxHp;
		public uint maxMp;

		public int attrFree = 0;
		public int power = 0;
		public int strength = 0;
		public int agile = 0;
		public int wisdom = 0;
        public float crit = 0;
        public int critHurt = 0;
        /// <summary>
        /// These defaults make actionSpeed exactly 1 until a real attackSpeed is set.
        /// </summary>
        public float attackSpeed = 100;
        public float moveSpeed = 300;
        public float hurtAvoid = 0;
        public float hurtAttach = 0;
        public float hurtRebound = 0;
        public int hpRecover = 0;
        public float hurtPet = 0;
        public int elementAttack = 0;
        public int elementDefense = 0;
        public float immuneDefense = 0;
        public float block = 0;
        public float bleeding = 0;
        public float vampire = 0;
        public float lounder = 0;
        public float force = 0;
        public float forceHurt = 0;

		public int toughness=0;

		public int defence_lower=0;
		public int defence_upper=0;
		public int lucky=0;
		public int slaughter=0;
		public int fight_state;

		public int fighting = 1;
		public int boss;
		public int flying;
		public long deadTime;
        public bool isInProtect = false;
		public bool IsUI;
		public int killValue;

		public int colorId = 0;
		public bool repelled = true;
		public bool hurt = true;

		public int deadType = 1;
		public int deadSoundType = 0;
		public int bornType;
		public long reliveTm;
		public double damage = 0;
		public double reduction = 0;

		public int anger = 0;

		public float deadslowspeed = 0;
		public int deadslowtime = 0;

		public int npcType = 0;
        public string marryUuid = null;
        public double marrystartTm = 0;
        public double marryoverTm = 0;

		/// <summary>
		/// Walks GlobalVar.roundLevel in array order and subtracts the first threshold that lvl is
		/// above. For example, with thresholds [200, 100] and lvl 150, the first check fails and
		/// the second gives 50. If lvl is above none of them, lvl comes back unchanged, so the
		/// order of the array decides which threshold is used.
		/// </summary>
		public int level
		{
			get
			{
				int[] reverseLevel = GlobalVar.roundLevel;
				for(int i=0;i<reverseLevel.Length;i++)
				{
					if(lvl>reverseLevel[i])return lvl-reverseLevel[i];
				}
				return lvl;
			}             
		}

        /// <summary>
        /// Gives attack_lower unchanged. No average is taken.
        /// </summary>
        public double averageAttack
        {
            get
            {
                return attack_lower;
            }
        }

		/// <summary>
		/// Index of the first threshold that lvl is below. For example, [100, 200] with lvl 150
		/// gives 1. lvl 250 matches none and also gives 0, the same result as lvl 50.
		/// </summary>
		public int round
		{
			get
			{
				int[] reverseLevel = GlobalVar.roundLevel;
				for(int i=0;i<reverseLevel.Length;i++)
				{
					if(lvl<reverseLevel[i])return i;
				}
				return 0;
			}
		}


		public float actionSpeed
		{
			get
			{
				// Linear map with 100 giving 1.0. For example, 600 gives (600+400)/500 = 2.0 and 0
				// gives 0.8.
				float speed=(attackSpeed+400)/500;
				return speed;
			}
		}
    }
}
