/// <summary>
/// 界面用的常量
/// </summary>
public class UnitUtil
{
	//选宝石面板的 renderQueue 起点 (同 OperatingGemPanel)
	public enum RESOURCE_IDS
	{
		WEIWANG = 3450,
	}
}
