/*
 * Holds the find-the-difference feature's shared state in one lazily created instance. The proxy
 * writes server replies, the current step and the finish flags into it, and other code reads them
 * from the same object. The constructor creates FindData and every list up front, so none of them
 * is null on first use.
 */
using System.Collections.Generic;


public class FindDifferentManager
{
    public  bool isOpenUI = false;
    public bool isOpen = false;
    public int times = 10;
    public bool isChange = false;
    public FindData FindData;
	public msg.findDiffInfo findDiffInfo;
	public msg.tiLiInfo tiLiInfo;
	public msg.findDiffAward findDiffAward;

    public List<string> findCutPic; //裁剪后的图片
    public List<string> createCutPic; //裁剪后的图片
    public List<int> createCutPicIndex;
    public List<int> chooseMainPic;

    // the singleton instance
    static FindDifferentManager instance;


    /// <summary>
    /// Private, so GetInstance is the only way to get an object.
    /// </summary>
    private FindDifferentManager()
    {
        FindData = new FindData();
        findCutPic = new List<string>();
        createCutPic = new List<string>();
        createCutPicIndex = new List<int>();
        chooseMainPic = new List<int>();
    }

    /// <summary>
    /// The first call builds the instance and every later call returns that same object.
    /// </summary>
    public static FindDifferentManager GetInstance()
    {
        if (instance == null)
        {
            instance = new FindDifferentManager();
        }// end if
        return instance;
    }

    /// <summary>
    /// The proxy replaces curId only when a received step is nonzero. It is sent as the step in
    /// answers and in stamina requests.
    /// </summary>
    public int curId = 0;
    public int curpower = 100;
    public int curFindNum = 0;

    public int timeWait = 0;
    public int curNumber = 0;
    public int endTime = 0;
    public bool isfirst = true;

    public bool isFinish = true;

    public int loginTimes = 0;
}

public class FindData
{
	public int id = 0;
	public int achieveCount = 0;
	public int finishCount = 0;
	public int Ctimes = 0;
	public FindData()
	{
	}

}
