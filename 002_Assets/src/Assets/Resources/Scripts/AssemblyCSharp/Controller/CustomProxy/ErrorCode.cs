/*
 * Named values of the server's RetCode.code; zero means success.
 */
namespace AssemblyCSharp
{
	/// <summary>服务器返回的 RetCode.code</summary>
	public class ErrorCode
	{
		public const int Success = 0;
		public const int ERR_ACHIEVEMENT_Award_Repeated = 251001;	//成就奖励已领取
	}
}
