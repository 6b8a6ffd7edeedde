/*
 * Singleton cache of the player's arena data: the rank list and the latest ArenaPanel. The getters
 * return 0 or false until arenaInfo is set. setWinGot writes claimed flags back into that cached
 * panel.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class ArenaManager
{
    private static ArenaManager _instance;
    
    
    public static ArenaManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = new ArenaManager();
        }

        return _instance;
    }
    
    
    private List<msg.ArenaRankItem> _rankData;
    private ArenaPanel          _arenaInfo;
    public List<msg.ArenaRankItem> rankData
    {
        get { return _rankData; }
        set { _rankData = value; }
    }

    public ArenaPanel arenaInfo
    {
        // The getter is private, so other classes can only replace the panel and must read it
        // through the get methods.
        private get { return _arenaInfo; }
        set { _arenaInfo = value; }
    }

    public int getMyRank()
    {
        return arenaInfo != null ? arenaInfo.rank : 0;
    }

    public int getMyScore()
    {
        return arenaInfo != null ? arenaInfo.score : 0;
    }

    public int getMyWinTimes()
    {
        return arenaInfo != null ? arenaInfo.winTimes : 0;
    }

    public int getMyFailTimes()
    {
        return arenaInfo != null ? arenaInfo.failTimes : 0;
    }

    public int getMyEnterTimes()
    {
        return arenaInfo != null ? arenaInfo.times : 0;
    }

    public bool isFirstWinGot()
    {
        return arenaInfo != null ? arenaInfo.firstWin == 1 : false;
    }

    public bool isFiveWinGot()
    {
        return arenaInfo !=null? arenaInfo.fiveWin == 1:false;
    }

    /// <summary>
    /// Requires arenaInfo to be set; unlike the getters, this method has no null check. A value of
    /// 1 is what isFirstWinGot and isFiveWinGot read as claimed.
    /// </summary>
    public void setWinGot(bool isFirst)
    {
        if (isFirst)
        {
            arenaInfo.firstWin = 1;
        }
        else
        {
            arenaInfo.fiveWin = 1;
        }
    }

}
