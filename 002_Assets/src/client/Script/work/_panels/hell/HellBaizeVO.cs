/*
 * Baize entry whose rank data is looked up from baizeLevel on every access; CompareTo puts higher
 * rank scores first, returning -1 when this score exceeds the other's.
 */
using System;

public class HellBaizeVO : IComparable<HellBaizeVO> {
	public HellBaizeRankVO rankVO {
		get {
			return HellConfig.GetBaizeRank(baizeLevel);
		}
	}
	
	public int baizeLevel;
	public string gradeName;
	public int isWear;
	public double score;
	public int seasonId;
	public HellState state;
	
	public int CompareTo (HellBaizeVO other)
	{
		if(rankVO.score == other.rankVO.score) return 0;
		else if (rankVO.score < other.rankVO.score) return 1;
		else return -1;
	}
}

public class HellBaizeWearVO {
	public int opt;
	public int seasonId;
}
