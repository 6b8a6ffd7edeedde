namespace AssemblyCSharp
{
	/// <summary>
	/// 动作状态: the action numbers ThingPlayer.forceUpdate hands to AnimatorControl.SetAction
	/// (0 stand, 1 walk, 2 attack, 3 injured, 4 dead as in GlobalAnimation; 5 jump and 7 collect are taken)
	/// </summary>
	public class ActionState
	{
		public const int IDEL = 0;
		/// <summary>
		/// IDLE and IDEL have the same value, 0, so either name may be used.
		/// </summary>
		public const int IDLE = IDEL;
		public const int WALK = 1;
		public const int ATTACK1 = 2;
		public const int INJURED = 3;
		public const int DEAD = 4;
		public const int SIT = 6;
		public const int RUSH = 8;
	}
}
