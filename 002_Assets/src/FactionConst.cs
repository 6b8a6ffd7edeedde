/// <summary>
/// Holds the shared constants for the faction screens. The tab language ids and the tab red-point
/// keys are parallel arrays, ordered like the INDEX_FACTION_* tab indices 0 to 3. The
/// STATE_BATTLE_* values are the numbers FactionBattlePanel switches on. The PANEL_* open types are
/// the values stored in FactionBattleMgr.curOpenHandleType. The two ribbon index arrays each have
/// five entries, and WEEK_CONST holds seven language ids.
/// </summary>
public class FactionConst
{
	public static readonly int[] FACTION_MAIN_TAB_LANG_ID = new int[4]
	{
		108101,
		108102,
		108103,
		108254
	};

	public static readonly string[] FACTION_MAIN_TAB_RED_POINT = new string[4]
	{
		"Factionfuntab",
		"btnFactionmemberlisttab",
		"btnFactionlisttab",
		"factionBattleTab"
	};

	public const int INDEX_FACTION_FUNC = 0;

	public const int INDEX_FACTION_MEMEBER_LIST = 1;

	public const int INDEX_FACTION_LIST = 2;

	public const int INDEX_FACTION_BATTLE = 3;

	public const int STATE_BATTLE_NOT_START = 0;

	public const int STATE_BATTLE_START = 1;

	public const int STATE_BATTLE_END = 2;

	public const int STATE_BATTLE_NOT_START_FIRST = 3;

	public const int STEP_BATTLE_ONE = 1;

	public const int BATTLE_READY = 0;

	public const int STATE_DAILY_CANT_GET = 0;

	public const int STATE_DAILY_CAN_GET = 1;

	public const int STATE_DAILY_IS_GOT = 2;

	public const int MAX_FACTION_BATTLE_SCORE = 3000;

	public const int MAX_FACTION_BATTLE_RES = 5;

	public const int FACTION_BATTLE_FLAG_NONE = 0;

	public const string FACTIN_BATTLE_EFF_FENGLU = "xianmengzhengba_fenglu";

	public const int PANEL_OPEN_TYPE_FACTION = 1;

	public const int PANEL_OEPN_TYPE_FACTION_BATTLE = 2;

	public static readonly int[] FACTION_PIAODAI_SP_INDEX = new int[5]
	{
		4,
		4,
		3,
		2,
		1
	};

	public static readonly int[] FACTION_PIAODAI_LBL_INDEX = new int[5]
	{
		4,
		3,
		2,
		1,
		0
	};

	public static readonly int[] WEEK_CONST = new int[7]
	{
		261095,
		261073,
		261074,
		261075,
		261076,
		261091,
		261092
	};
}
