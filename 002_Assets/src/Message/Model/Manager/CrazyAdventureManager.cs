/*
 * Process-wide singleton holding the adventure's shared state. CrazyAdventureProxy writes the
 * received info and board data into it, and its sendAnswer reads the question number and
 * chooseAnswer back.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
using msg;

public class CrazyAdventureManager
{
    private static CrazyAdventureManager instance = null;

    public CrazyAnswerInfo CrazyAnswerInfo = null;
    public ChooseInfo ChooseInfo = null;
    public AnswerBoardList AnswerBoardList = null;
    public int chooseAnswer = 0;
    /// <summary>
    /// Holds board entries newest first, filled by the proxy's board handler; it is created empty
    /// so inserts never hit null.
    /// </summary>
    public List<AnswerBoardInfo> AnswerBoardInfolist = null;
    private CrazyAdventureManager()
    {
        AnswerBoardInfolist = new List<AnswerBoardInfo>();
    }

    /// <summary>
    /// The instance is created on the first call and reused afterwards.
    /// </summary>
    public static CrazyAdventureManager GetInstance()
    {
        if (instance == null)
            instance = new CrazyAdventureManager();
        return instance;
    }



}
