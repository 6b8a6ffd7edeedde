namespace AssemblyCSharp
{
	/// <summary>The "action" values of the models' animators (AnimatorControl.SetAction); skills are above 10000.</summary>
	public class GlobalAnimation
	{
		public const int Stand = 0;
		public const int Run = 1;
		public const int Attack = 2;
		public const int Attacked = 3;
		public const int Dead = 4;
		public const int CharacterJump = 5;
		public const int Skill4 = 10004;
	}
}
