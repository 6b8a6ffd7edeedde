/*
 * Plain field holder for one ranking entry; the constructor sets nothing, so fields start at
 * defaults.
 */
using System;


public class RankInfoVO
{
    public int rankType;
    public int rankHang;
    public int lastRankHang;
    public String rankName;
    public int rankFighting;
    public long rankPlayerID;
    public long otherID;
    public int kill;
    public RankInfoVO()
    {

    }
}
