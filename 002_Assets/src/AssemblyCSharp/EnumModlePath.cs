/*
 * Holds the folder names under which models and effects are looked up; FIGHT, MAIN and the three
 * equipment effect folders sit under EFFECTS.
 */
namespace AssemblyCSharp
{
	/// <summary>
	/// 模型/特效的目录 (UrlManager.ModelPath 的第二个参数)
	/// </summary>
	public class EnumModlePath
	{
		public const string ROLE = "roles";
		public const string MOUNTS = "mounts";
		public const string EFFECTS = "effects";
		public const string FIGHT = "effects/fight";
		public const string MAIN = "effects/mainUI";
		public const string WEAPON_EFFECT = "effects/weaponEffect";
		public const string WING_EFFECT = "effects/wingEffect";
		public const string TALISMAN_EFFECT = "effects/talismanEffect";
	}
}
