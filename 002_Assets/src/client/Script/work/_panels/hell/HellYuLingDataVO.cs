/// <summary>
/// HellYuLingDataVO has no members, and HellYuLingVO takes every field from HellDaLuoVO.
/// </summary>
public class HellYuLingDataVO {
	
}

public class HellYuLingVO : HellDaLuoVO {
	
}
