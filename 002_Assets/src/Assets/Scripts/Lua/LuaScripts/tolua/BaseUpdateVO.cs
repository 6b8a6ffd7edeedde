/// <summary>
/// 更新通知的数据: 更新的类型
/// </summary>
public class BaseUpdateVO
{
	public string type;

	public BaseUpdateVO(string type)
	{
		this.type = type;
	}
}
