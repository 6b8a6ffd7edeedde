/*
 * Holds named constants for fight attributes and for skill use, attack shape and targeting, plus
 * static tables of skill ids. FightConst and SkillConst only declare values; nothing here reads or
 * changes them.
 */
namespace AssemblyCSharp
{
    public class ConfigConst
    {
        public ConfigConst()
        {
        }
    }

    class FightConst
    {
        /// <summary>
        /// The values run 1 to 7 with no repeats, so each can serve as a distinct attribute key.
        /// </summary>
        public const int HP = 1;//Hp
        public const int MP = 2;
        public const int EXP = 3;
        public const int FIGHT_STATE = 4;
        public const int BASE_ATTACK_DIS = 5;
        public const int SPEED = 6;
        public const int PK_STATE = 7;
    }

    class SkillConst
    {
        public const string TONGYONG_GONGSHOU = "tongyong_gongshou";
        //使用方式
        public const int USE_TYPE_0 = 0;//普通，朝向 选择   
        public const int USE_TYPE_1 = 1;//鼠标划动选择方向

        //可攻击类型
        public const int AT_TARGET_CIRCULAR = 1;         //目标类型(1圆形 )
        /// <summary>
        /// The attack-type codes are 1 to 5, and AT_XY below is 7, so 6 is not assigned.
        /// </summary>
        public const int AT_CIRCULAR = 2;                //自身类型（2圆形 3扇形 4矩形）
        public const int AT_FAN = 3;
        public const int AT_RECTANGLE = 4;
        public const int AT_TARGET_RECT = 5;                //目标类型(5矩形)       
        //可攻击类型 end

        public const int AT_XY = 7;//点目标类型
        //目标类型(1圆形 )
        public const int WT_TARGET_CIRCULAR = 1;         
        //自身类型（2圆形 3扇形 4矩形）                
        public const int WT_CIRCULAR = 2;
        /// <summary>
        /// The WT_ codes reuse 1 to 4 from the AT_ codes, so a bare number does not say which
        /// family it belongs to.
        /// </summary>
        public const int WT_FAN = 3;
        public const int WT_RECTANGLE = 4;
        /// <summary>
        /// These arrays are static but not readonly, so any code can replace them or change their
        /// entries.
        /// </summary>
        public static int[] BASIC_SKILL = new int[] { -1001, 411109001, 411209001, 411309001 };
        //单职业
        public static int[] ONEOCCBASIC_SKILL = new int[] { -1001, 411109002, 411209002, 411309001 };

        public static int[] CHANGE_SHAPE_SKILL = new int[] { -1001, 411100010, 411200010, 411300010 };

        public static int[] BASIC_CHANGE_SKILL = new int[] { -1001, 412119002,412219002,412319002 };

        /// <summary>
        /// Unlike the four-entry tables above, this one has three entries and no leading -1001.
        /// </summary>
        public static int[] BASIC_MONSTER_SKILL = new int[] { 409000001, 409000002, 409000003 };

        public static string DYHH = "411011001";

        /// <summary>
        /// These ids are stored as strings, so a lookup must use the string form of the id.
        /// </summary>
        public static System.Collections.Generic.List<string> SKILL_SPEC = new System.Collections.Generic.List<string>() { "417010104", "417010105", "417010106" };
        public static int TARGET = 1;  //目标类型
        public static int TARGET_FOOT = 2;  //目标类型+ 脚底
        /// <summary>
        /// 1, 2, 16 and 32 are distinct bits, so they can be combined: TARGET | HIT gives 17.
        /// </summary>
        public static int HIT = 16;      //碰撞类型
        public static int ARROW = 32;      //箭头
    }
}
