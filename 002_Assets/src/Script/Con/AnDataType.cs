namespace AssemblyCSharp
{
	/// <summary>
	/// NPC 的类型 (AnData.npcType); 婚车 NPC 为 10 (见 ThingProxy)
	/// </summary>
	public class AnDataType
	{
		public const int MarryNpc = 10;				//婚车
		public const int FuncNpc = 11;				//玩法神符
		public const int NPC_OF_FIXED_TM = 12;		//定时消失的NPC
		public const int FACSTION_BATTLE_FLAG = 17;	//阵营旗帜
		public const int HEAVEN_LAMP = 18;			//天庭灯
	}
}
