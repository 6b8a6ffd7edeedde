namespace AssemblyCSharp
{
	/// <summary>竞技场的场景id (FuBenUtil.AREA 异色枫林)</summary>
	public enum SCENCE_ID
	{
		AREA_SCENE = 50001,
		DOUBLEAREA_SCENE
	}
}
