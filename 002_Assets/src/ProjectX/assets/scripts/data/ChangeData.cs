/// <summary>
/// 外观规则更改中介者
/// </summary>
public class ChangeData {
	public int m_id;//请求的id
	/// <summary>
	/// Only m_state 0 sends state true to the server; states 1 and 2 both send false.
	/// </summary>
	public int m_state;//0为请求使用，1请求不使用，2请求隐藏
}
