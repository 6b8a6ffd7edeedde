/*
 * Names the open-box activity notifications; each value equals its field name.
 */
namespace AssemblyCSharp
{
	/// <summary>Notifications of the open-box activity: S_ asks the server, R_ is its answer.</summary>
	public class MsgConst
	{
		public const string S_OPENBOX_INFO = "S_OPENBOX_INFO";
		public const string S_OPENBOX_REWARD = "S_OPENBOX_REWARD";
		public const string S_OPENBOX_REWARD2 = "S_OPENBOX_REWARD2";
		/// <summary>
		/// The two rank requests, _S and _C, share the single answer R_OPENBOX_RANK. Every other S_
		/// name has an R_ counterpart with the same suffix.
		/// </summary>
		public const string S_OPENBOX_RANK_S = "S_OPENBOX_RANK_S";
		public const string S_OPENBOX_RANK_C = "S_OPENBOX_RANK_C";
		public const string S_OPENBOX_MULTIREWARD = "S_OPENBOX_MULTIREWARD";
		public const string R_OPENBOX_INFO = "R_OPENBOX_INFO";
		public const string R_OPENBOX_REWARD = "R_OPENBOX_REWARD";
		public const string R_OPENBOX_REWARD2 = "R_OPENBOX_REWARD2";
		public const string R_OPENBOX_RANK = "R_OPENBOX_RANK";
		public const string R_OPENBOX_MULTIREWARD = "R_OPENBOX_MULTIREWARD";
	}
}
