/*
 * Aliases module names under older identifiers: each constant takes the value of a ModuleParam
 * constant, so both spellings compare equal wherever they are used. Because they are const, the
 * values are fixed into callers at compile time. A change in ModuleParam reaches those callers
 * only when they are rebuilt.
 */
namespace AssemblyCSharp
{
	/// <summary>Module names to open (ModuleParam's names under the older spelling).</summary>
	public class ModuleName
	{
		public const string EQUIPINLAYWINDOW = ModuleParam.EQUIP_INLAY;
		public const string EQUIPINTENSIFY = ModuleParam.EQUIP_INTENSIFY;
		public const string EQUIPTREASUREWINDOW = ModuleParam.EQUIP_TREASURE_WINDOW;
		public const string FAYINDISCOMPOSEWINDOW = ModuleParam.FAYIN_DECOMPOSE_WINDOW;
		public const string FAYININLAYWINDOW = ModuleParam.FAYIN_INLAY_WINDOW;
		public const string GAMECOPY = ModuleParam.GAMECOPY;
		public const string GOLDPOINTWINDOW = ModuleParam.GOLDPOINTWINDWE;
		public const string MALLPANEL = ModuleParam.MALL;
		public const string OBTAINTREASURE = ModuleParam.OBTAIN_TREASURE;
		public const string PACKWINDOW = ModuleParam.PACK;
		public const string PETGROWUP = ModuleParam.PET_GROW_UP;
		public const string SUITWINDOW = ModuleParam.EQUIP_SUIT;
		public const string TEAMTREASUREWINDOW = ModuleParam.TEAMTREASUREWINDOW;
		public const string flaunt = ModuleParam.FLAUNT;
		public const string rideGradeUpWindow = ModuleParam.RIDE_GRADE_UP_WINDOW;
		public const string skill = ModuleParam.SKILL;
	}
}
