namespace AssemblyCSharp
{
	/// <summary>
	/// 红点面板数据 (MarryManager.m_redBoradList 的项)
	/// </summary>
	public class RedPointBoardData
	{
	}
}
