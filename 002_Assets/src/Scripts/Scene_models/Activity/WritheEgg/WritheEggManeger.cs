/*
 * Holds the egg activity's client-side state in one lazily created shared instance. It also turns
 * the server's all-server reward tiers into WritheEggAwardVO entries. SetAllServerAwardData
 * rebuilds the whole AllServerAward list on each call. For every tier it picks the prize list that
 * matches the player's career and resolves each item id into a ToolVO with its count.
 */
using System;
using System.Collections.Generic;
using msg;
using Object = System.Object;
public class WritheEggManeger
{
    private static WritheEggManeger instance;

    private WritheEggManeger()
    {

    }

    /// <summary>
    /// There is no lock: the first call creates the instance and every later call returns that same
    /// one.
    /// </summary>
    public static WritheEggManeger getInstance()
    {
        if (instance == null)
        {
            instance = new WritheEggManeger();
        }
        return instance;
    }


    public List<WritheEggAwardVO> AllServerAward = new List<WritheEggAwardVO>();
    public int allServerCount;
    public msg.ActivityNiudanValue myWritheEggData;
    public msg.ActivityBase ActivityBase;
    public int gold;
    public List<msg.ActivityNiudanRecord> WritheEggMsgList;
    public List<ToolVO> itemList;
    /// <summary>
    /// Clears first, so an empty listData leaves AllServerAward empty rather than keeping older
    /// tiers.
    /// </summary>
    public void SetAllServerAwardData(List<msg.ActivityNiudanAccAward> listData)
    {
        AllServerAward.Clear();
        for (int i = 0; i < listData.Count; i++)
        {
            WritheEggAwardVO vo = new WritheEggAwardVO();
            vo.index = listData[i].index;
            vo.personalCount = listData[i].personalCount;
            vo.totalCount = listData[i].totalCount;
            vo.vip = listData[i].vip;
            vo.prizeList = new List<ToolVO>();
            msg.ActivityAwardList awardList;
            // Career 1 takes award_1 and career 2 takes award_2. Career 3 and any other value,
            // such as 0 or 4, take award_3.
            switch (PlayerData.getInstance().data.career)
            {
                case 1:
                    awardList = listData[i].prizeList.award_1;
                    break;
                case 2:
                    awardList = listData[i].prizeList.award_2;
                    break;
                case 3:
                    awardList = listData[i].prizeList.award_3;
                    break;
                default:
                    awardList = listData[i].prizeList.award_3;
                    break;
            }
            for (int j = 0; j < awardList.awardList.Count; j++)
            {
                // Item ids arrive as numbers and are converted to strings because getVoById takes
                // a string key.
                ToolVO tempVO = MoreUtil.getVoById(awardList.awardList[j].itemId.ToString());
                tempVO.counts = awardList.awardList[j].count;
                vo.prizeList.Add(tempVO);
            }
            AllServerAward.Add(vo);
        }
    }
}

public class WritheEggAwardVO
{
    public int index;
    public int personalCount;
    public List<ToolVO> prizeList;
    public int totalCount;
    public int vip;
    /// <summary>
    /// Not assigned by SetAllServerAwardData, so it stays 0 until other code sets it.
    /// </summary>
    public int state;
}
