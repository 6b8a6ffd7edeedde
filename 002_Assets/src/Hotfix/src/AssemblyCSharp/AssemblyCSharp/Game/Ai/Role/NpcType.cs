namespace AssemblyCSharp
{
	/// <summary>
	/// NPC 的类型 (AnData.npcType); 婚车 NPC 为 10 (见 ThingProxy)
	/// </summary>
	public enum NpcType
	{
		MARRY = 10,
		COUPLE_BUILD = 13,
		SWORN = 14,
		ENTRY = 15,
		CHANGEDROP = 16,
	}
}
