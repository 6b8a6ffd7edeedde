/// <summary>
/// Shared layout numbers and text tables for copy panels. The localized arrays are filled through
/// LanUtil once, when the class is first used. The monster attribute keys pair by index with their
/// text ids, and COPY_START_STR is indexed by star count minus one.
/// </summary>
public class GameCopyConst
{
	public const int HALF_INFO_PANEL_WIDTH = 130;
	public const int HALF_INFO_BTN_WIDTH = 15;

	public static readonly string[] FAYIN_TOWER_FLOOR_LABEL = new string[]{LanUtil.getValue(261028),LanUtil.getValue(261029),LanUtil.getValue(261030),LanUtil.getValue(261031),LanUtil.getValue(261091),LanUtil.getValue(261092),LanUtil.getValue(261093),LanUtil.getValue(261094)};

	public static readonly string[] FAYIN_TOWER_MONSTER_ATTR = new string[]{"hp","attack","defense","hit","avoid"};
	public static readonly int[] FAYIN_TOWER_MONSTER_ATTR_STR = new int[]{115014,115015,115016,115017,115018};

	public static readonly string[] COPY_START_STR = new string[]{LanUtil.getValue(104008),LanUtil.getValue(104009),LanUtil.getValue(104010),LanUtil.getValue(104011),LanUtil.getValue(104012)};
}
