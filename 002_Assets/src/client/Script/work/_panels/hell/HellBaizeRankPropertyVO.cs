/*
 * Rank data for Baize: a rank with its named bonuses, where each bonus renders through ToString as
 * its name plus a green +value.
 */
using System.Collections.Generic;

public class HellBaizeRankPropertyVO {
	public float value;
	public string name;
	public int index;
	
	public override string ToString ()
	{
		return name + "[41ff00] +" + value + "[-]";
	}
}

public class HellBaizeRankVO {
	public int rank;
	public List<HellBaizeRankPropertyVO> propertyList = new List<HellBaizeRankPropertyVO>();
	public string name;
	public string icon;
	public int score;
}
