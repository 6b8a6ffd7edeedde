/*
 * Holds process-wide faction meeting state: the latest reward info and the last contribution
 * value, which FactionMeetingProxy writes.
 */
using UnityEngine;
using msg;
using AssemblyCSharp;

public class FactionMeetingManager
{
    private static FactionMeetingManager instance;

    public PartyRewardInfo PartyRewardInfo;
    public int gx = 0;

    private FactionMeetingManager()
    {
    }

    public static FactionMeetingManager GetInstance()
    {
        if (instance == null) instance = new FactionMeetingManager();
        return instance;
    }


}
