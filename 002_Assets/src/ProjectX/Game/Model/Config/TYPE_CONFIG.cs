namespace AssemblyCSharp
{
	/// <summary>
	/// 配置类型 (ConfigManager.getConfigType)
	/// </summary>
	public enum TYPE_CONFIG
	{
		ID_ITEM,
	}
}
