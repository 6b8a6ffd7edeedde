/*
 * Shows a weekly timetable window in which days run across as columns and times from the config
 * run down as rows. Each slot names the activity scheduled there, and today's column is
 * highlighted. OnStart loads the dailyTask config and starts an asynchronous atlas load; initUI
 * runs only from the load callback because its sprites need that atlas. Clickable slots keep their
 * GameObjects in labelList and their config keys in configName at matching indexes, which showTips
 * uses to open the tip for the clicked activity. TaskDailyActivity.m_clickCount rises in OnStart
 * and falls in destroy.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class WeekActivity: SubWindow
{
	private UIAtlas uiAtlas;

	private Dictionary<string,object> config;

	private Dictionary<string,object> limit;

	/// <summary>
	/// posY holds nine row positions and posX seven column positions. So timeList and each
	/// WeekActivity list may have at most nine entries, and WeekActivity at most seven keys.
	/// </summary>
	private int[] posY={-85,-142,-197,-252,-307,-362,-417,-462,-524};

	private int[] posX={166,260,353,448,541,637,729};

	private List<GameObject> labelList=new List<GameObject>();

	private List<string> configName = new List<string>();

	/// <summary>
	/// A holder created beside this window under the same parent, used as the parent for tips.
	/// </summary>
	private GameObject parent;

	protected override void OnStart ()
	{
		base.OnStart ();
		config=ConfigManager.getInstance().getMiniJson("dailyTask") as Dictionary < string, object>;
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("dailyTask", "").Replace("?", ""), loadAtlas, null, null, null, 2);
        TaskDailyActivity.m_clickCount++;
	}

    private void loadAtlas(LoadParam param)
    {
          uiAtlas=param.uiatlas;
          initUI();
    }
    private void initUI()
	{

        setSize(790, 543);

		abt=LanUtil.getValue(102121);

		parent=new GameObject();
		parent.transform.parent=this.gameObject.transform.parent;
		parent.transform.localPosition=new Vector3(-435,338);
		parent.transform.localScale=Vector3.one;

		UISprite sm_board=UICreate.createUISprite(this.gameObject,"board1",396,-35);
		sm_board.SetDimensions(760, 40);

        UISprite board =UICreate.createUISprite(this.gameObject,"board2",396,-104);
		board.pivot=UIWidget.Pivot.Top;
		board.SetDimensions(760, 449);

		UISprite sp1=UICreate.createUISprite(this.gameObject,"r-yizhouhuodong",396,-135,null,uiAtlas);
		sp1.SetDimensions(760, 58);
		sp1.depth=1;
		UISprite sp2=UICreate.createUISprite(this.gameObject,"r-yizhouhuodong",396,-245,null,uiAtlas);
		sp2.SetDimensions(760, 58);
		sp2.depth=1;
		UISprite sp3=UICreate.createUISprite(this.gameObject,"r-yizhouhuodong",396,-365,null,uiAtlas);
		sp3.SetDimensions(760, 58);
		sp3.depth=1;
		UISprite sp4=UICreate.createUISprite(this.gameObject,"r-yizhouhuodong",396,-475,null,uiAtlas);
		sp4.SetDimensions(760, 58);
		sp4.depth=1;
		
		UISprite v_line0=UICreate.createUISprite(this.gameObject,"r-yizhouhuodong1",121,-258,null,uiAtlas);
		v_line0.SetDimensions(2, 484);
		v_line0.depth=2;
		UISprite v_line1=UICreate.createUISprite(this.gameObject,"r-yizhouhuodong1",214,-258,null,uiAtlas);
		v_line1.SetDimensions(2, 484);
		v_line1.depth=2;
		UISprite v_line2=UICreate.createUISprite(this.gameObject,"r-yizhouhuodong1",307,-258,null,uiAtlas);
		v_line2.SetDimensions(2, 484);
		v_line2.depth=2;
		UISprite v_line3=UICreate.createUISprite(this.gameObject,"r-yizhouhuodong1",402,-258,null,uiAtlas);
		v_line3.SetDimensions(2, 484);
		v_line3.depth=2;
		UISprite v_line4=UICreate.createUISprite(this.gameObject,"r-yizhouhuodong1",495,-258,null,uiAtlas);
		v_line4.SetDimensions(2, 484);
		v_line4.depth=2;
		UISprite v_line5=UICreate.createUISprite(this.gameObject,"r-yizhouhuodong1",589,-258,null,uiAtlas);
		v_line5.SetDimensions(2, 484);
		v_line5.depth=2;
		UISprite v_line6=UICreate.createUISprite(this.gameObject,"r-yizhouhuodong1",683,-258,null,uiAtlas);
		v_line6.SetDimensions(2, 484);
		v_line6.depth=2;

		DateTime now=TimeUtil.getNow();
		// DayOfWeek numbers Sunday as 0, so it is moved to 7 to give Monday 1 through Sunday 7.
		// Wednesday gives 3 and highlights posX[2], which is 353; Sunday highlights posX[6], which
		// is 729.
		int week=(int)now.DayOfWeek;
		if(week==0)
		{
			week=7;
		}

		UISprite select=UICreate.createUISprite(this.gameObject,"frame_xuanzhong",posX[week-1],-65,null,uiAtlas);
		select.pivot=UIWidget.Pivot.Top;
		select.SetDimensions(94, 488);
		select.depth=3;

		UILabel label1=UICreate.createLabelType(this.gameObject,LanUtil.getValue(102122),107,66,-35);
		UILabel label2=UICreate.createLabelType(this.gameObject,LanUtil.getValue(102123),107,166,-35);
		UILabel label3=UICreate.createLabelType(this.gameObject,LanUtil.getValue(102124),107,260,-35);
		UILabel label4=UICreate.createLabelType(this.gameObject,LanUtil.getValue(102125),107,353,-35);
		UILabel label5=UICreate.createLabelType(this.gameObject,LanUtil.getValue(102126),107,448,-35);
		UILabel label6=UICreate.createLabelType(this.gameObject,LanUtil.getValue(102127),107,541,-35);
		UILabel label7=UICreate.createLabelType(this.gameObject,LanUtil.getValue(102128),107,637,-35);
		UILabel label8=UICreate.createLabelType(this.gameObject,LanUtil.getValue(102129),107,729,-35);

		List<object> timeList=(config["WeekActivityTime"]as List<object>);
		for(int i=0;i<timeList.Count;i++)
		{
			UILabel time=UICreate.createLabelType(this.gameObject,timeList[i].ToString(),107,66,posY[i]);
		}

		UILabel label9=UICreate.createLabelType(this.gameObject,LanUtil.getValue(102135),107,396,-524);
		Dictionary<string, object> WeekActivity= config["WeekActivity"] as Dictionary < string, object>;
		limit=config["limit"] as Dictionary < string, object>;
		int j=0;
		// Each WeekActivity entry is one day column j, taken in dictionary order, and its list
		// gives the limit key for each row i.
		foreach(KeyValuePair<string, object> kv in WeekActivity)
		{
			List<object> temp=kv.Value as List<object>;
			for(int i=0;i<temp.Count;i++)
			{
				if (TaskDailyManager.GetInstance().isOpen(temp[i].ToString()))
				{
					Dictionary<string,object> value=limit[temp[i].ToString()] as Dictionary<string, object>;
					string content=JsonUtil.getString(value,"name");
					// Names longer than four characters get a line break after the second
					// character, so a six-character name becomes two lines of 2 and 4 characters.
					if (content.Length>4)
					{
						content=content.Insert(2,"\n");
					}
					UILabel contentLabel=UICreate.createLabelType(this.gameObject,content,101,posX[j],posY[i]);
					contentLabel.SetDimensions(80,20);
					contentLabel.overflowMethod=UILabel.Overflow.ResizeHeight;
					// Only open activities get a collider and a click listener, so only they can
					// show tips.
					contentLabel.gameObject.AddComponent<BoxCollider>().size=new Vector3(88,55);
					contentLabel.gameObject.AddComponent<UIEventListener>().onClick=showTips;
					contentLabel.spacingY=3;
					labelList.Add(contentLabel.gameObject);
					configName.Add(temp[i].ToString());
				}
				else
				{
					UILabel contentLabel=UICreate.createLabelType(this.gameObject,LanUtil.getValue(102158),101,posX[j],posY[i]);
					contentLabel.SetDimensions(80,20);
					contentLabel.overflowMethod=UILabel.Overflow.ResizeHeight;
					contentLabel.spacingY=3;
					labelList.Add(contentLabel.gameObject);
					// Closed slots still add an entry to both lists, using an empty key, so
					// labelList and configName keep matching indexes.
					configName.Add("");
				}
			}
			j++;
		}
	}

	/// <summary>
	/// Finds the clicked label with a linear scan and passes its limit entry to TaskDailyManager.
	/// Only clickable labels call this, so the key is never the empty placeholder.
	/// </summary>
	private void showTips(GameObject go)
	{
		for(int i=0;i<labelList.Count;i++)
		{
			if (go==labelList[i])
			{
				TaskDailyManager.GetInstance().showTips(parent,limit[configName[i]],getParentDepth());
			}
		}
	}

	/// <summary>
	/// Requires this window's transform parent to carry a UIPanel.
	/// </summary>
	public int getParentDepth()
	{
		return this.transform.parent.GetComponent<UIPanel>().depth;
	}

	public void showthisWindow()
	{
		this.show();
	}

    public override void destroy()
    {
        base.destroy();
        TaskDailyActivity.m_clickCount--;
    }

    private static WeekActivity instance;

    /// <summary>
    /// Creates the GameObject and component on the first call, then returns the same instance while
    /// it stays non-null.
    /// </summary>
    public static WeekActivity getInstance()
	{
        if (instance == null)
        {
            GameObject obj = new GameObject();
            instance = obj.AddComponent<WeekActivity>();
            obj.name = "WeekActivity";
        }
        return instance;
	}
}
