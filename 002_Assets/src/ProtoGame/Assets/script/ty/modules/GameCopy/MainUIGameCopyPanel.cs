/*
 * Chooses and hosts the single info panel shown for the current instanced map, and rebuilds it
 * only when the scene id differs from the one it last built for. InitGameCopyUI compares
 * GameCopyManager's curInfoMapID with MapConfig.currSceneId. It tears down the old panel in a few
 * cases, records the new scene id, then walks a first-match chain of FuBenUtil map-type checks and
 * calls one creator method. Each creator instantiates a panel component under the shared
 * GameCopyPanel object and stores it in curPanel. removePanel destroys that panel and zeroes
 * curInfoMapID, so the next InitGameCopyUI call builds again even in the same scene.
 */
using Assets.script.ty.modules.GameCopy.GameCopyInfoPanel;
using UnityEngine;
using AssemblyCSharp;

public class MainUIGameCopyPanel
{
    /// <summary>
    /// Container object created once in the constructor; every info panel is parented to it.
    /// </summary>
    GameObject GameCopyPanel;
    /// <summary>
    /// The panel currently shown, or null; each creator overwrites it and removePanel clears it.
    /// </summary>
    MonoBehaviour curPanel;


    public MainUIGameCopyPanel(GameObject parent)
    {
		GameCopyPanel = UICreate.createGameObject(parent, 0, 0f, 0f);
		GameCopyPanel.name = "GameCopyPanel";
    }
    /// <summary>
    /// 获取副本界面
    /// </summary>
    public void InitGameCopyUI()
    {
		//删除原有的
		if(GameCopyManager.getInstance().curInfoMapID != MapConfig.currSceneId)
		{
			// Removal is skipped while isFayinTopNext is set, so the branches below can reuse the
			// existing tower or skill-map panel for the next floor. The if on the next line is the
			// sole body of this if.
			if(!FuBenManager.getInstance().isFayinTopNext)
            if (FuBenUtil.isFayinTower() || FuBenUtil.isSkillMap())
            {
                removePanel();
            }

			// Same condition as the qinyunGC branch below, so the old panel goes before the peak
			// panel is built.
			if (FuBenUtil.isQinYun() && FuBenManager.getInstance().isPeakednessTopEnd)
			{
				removePanel();
			}

			// Stored before dispatch, so a repeated call in the same scene does nothing until
			// removePanel resets the id to 0.
			GameCopyManager.getInstance().curInfoMapID = MapConfig.currSceneId;
            // Branches are tested in order and only the first match builds a panel; a map that
            // fits none leaves curPanel as it was.
            if (FuBenUtil.isFaqiMap())
            {
                faqiGC();
            }
            else if (FuBenUtil.isJingjie())
            {
                jingjie();
            }
			else if(FuBenUtil.isExpMap())
			{
				expGC();
			}
			else if(FuBenUtil.isArenaMap()||FuBenUtil.isPKMap())
			{
				arenaGC();
			}
			else if(FuBenUtil.isXlLian())
			{
				xilianGC();
			}
            else if (FuBenUtil.isGroupBoss())
            {
                groupBossGC();
            }
            else if (FuBenUtil.isSkillMap())
            {
					// The existing panel was not removed above while this flag is set, so the flag
					// is cleared and nothing new is created.
					if(FuBenManager.getInstance().isFayinTopNext)
					{
						FuBenManager.getInstance().isFayinTopNext = false;
						return;
					}
				jinengdianGC();
            }
            else if (FuBenUtil.isPlotMap() || FuBenUtil.isShangjin() || FuBenUtil.isFayinTower() || FuBenUtil.isSingleTreasure()||FuBenUtil.isFamilyMission())
			{
				// A tower floor change keeps the CommonInfoPanel built earlier and only asks it to
				// refresh its layer display. The as-cast yields null if curPanel is some other
				// panel type, and then only the flag is cleared.
				if(FuBenUtil.isFayinTower()&&FuBenManager.getInstance().isFayinTopNext)
				{
					if(curPanel!=null)
					{											
						CommonInfoPanel ComPanel = curPanel as CommonInfoPanel;
						if(ComPanel!=null)
						{
							ComPanel.rUpdatefayinLayer();
						}
					}
					FuBenManager.getInstance().isFayinTopNext = false;
					return;
				}				
				commonGC();
			}
			else if(FuBenUtil.isZhuangBiFuBen())
			{
				zhuangbiGC();
			}
            else if (FuBenUtil.isFactionCopy())
            {
            	factionGC();
            }
            else if (FuBenUtil.isLimitTreasure())
            {
            	limitTresureGC();
            }
            else if (FuBenUtil.isFactionMeeting())
            {
            	factionMGC();
            }
            else if (FuBenUtil.isMeleeMap())
            {
                meleeGC();
            }
            else if (FuBenUtil.isFactionBattle())
            {
                factionBattleGC();
            }
            else if (FuBenUtil.isGodSoul())
            {
                godSoulCopyGC();
            }
            else if (FuBenUtil.isMarryweedidng())
            {
            	MaryyWeddingGC();
            }else if(FuBenUtil.isCouplesCopy(-1))
			{
				couplesCopyGC();
			}else if(FuBenUtil.isBountyCopy(-1))
			{
				bountyCopyGC();
			}
			else if (FuBenUtil.isQinYun() && FuBenManager.getInstance().isPeakednessTopEnd)
			{
				qinyunGC();
			}
			else if(FuBenUtil.isQinYunDuobao())
			{
				qinyunduobaoGC();
			}
			else if(FuBenUtil.isfactionGuard())
			{
				factionGuardGC();
			}
		}
    }
    #region 悬赏副本ui
    private void bountyCopyGC()
    {
    	curPanel = UICreate.create<factionMeetingInfoPanel>(GameCopyPanel, 0, 0f, 0f);
    }
	#endregion
	public  void removePanel()
	{
		// The null check makes repeated calls harmless; curInfoMapID is reset only when a panel
		// actually existed.
		if(curPanel!=null)
		{
			// Unity defers GameObject.Destroy to the end of the frame, but curPanel is cleared at
			// once so a new panel can be assigned right away.
			GameObject.Destroy(curPanel.gameObject);
			GameCopyManager.getInstance().curInfoMapID = 0;	
			curPanel = null;
		}
	}
    #region 技能店副本界面
    /// <summary>
    /// Like the other creators, this adds its panel at the origin of GameCopyPanel and makes it
    /// curPanel.
    /// </summary>
    private void jinengdianGC()
    {
        curPanel = UICreate.create<jinengdianInfoPanel>(GameCopyPanel, 0, 0f, 0f);
    }
    #endregion
    #region 组队boss副本界面

    private void groupBossGC()
    {
        curPanel = UICreate.create<GropupBossInfoPanel>(GameCopyPanel, 0, 0f, 0f);
    }
    #endregion
    #region 悟性修炼界面
    private void xilianGC()
    {
        curPanel = UICreate.create<xilianInfoPanel>(GameCopyPanel, 0, 0f, 0f);
    }
    #endregion
    #region 修为历练副本
    private void expGC()
    {
        curPanel = UICreate.create<jingyanInfoPanel>(GameCopyPanel, 0, 0f, 0f);
    }
    #endregion
    private void meleeGC()
    {
        curPanel = UICreate.create<MeleeInfoPanel>(GameCopyPanel, 0, 0f, 0f);
    }
    #region 竞技副本界面
    private void arenaGC()
    {
        curPanel = UICreate.create<ArenaInfoPanel>(GameCopyPanel, 0, 0f, 0f);
    }
    #endregion
    #region 情节副本界面


    /// <summary>
    /// 情节副本
    /// </summary>
    private void commonGC()
    {
        curPanel = UICreate.create<CommonInfoPanel>(GameCopyPanel, 0, 0f, 0f);
    }
    #endregion

    /// <summary>
    /// 帮派副本界面
    /// </summary>
    private void factionGC()
    {
        curPanel = UICreate.create<CopyFactionInfoPanel>(GameCopyPanel, 0, 0f, 0f);
    }
    #region 装备副本
    /// <summary>
    /// 装备副本
    /// </summary>
    private void zhuangbiGC()
    {
        curPanel = UICreate.create<Assets.script.ty.modules.GameCopy.GameCopyInfoPanel.ZhuangbiInfoPanel>(GameCopyPanel, 0, 0f, 0f);
    }
    #endregion

    #region 法器副本界面
    /// <summary>
    /// 法器副本
    /// </summary>
    private void faqiGC()
    {
        curPanel = UICreate.create<faqiInfoPanel>(GameCopyPanel, 0, 0f, 0f);
    }
    #endregion
    #region 境界副本界面
    private void jingjie()
    {
        curPanel = UICreate.create<jingjieInfoPanel>(GameCopyPanel, 0, 0f, 0f);
    }
    #endregion
    #region 限时宝藏副本界面
    /// <summary>
    /// 限时宝藏副本
    /// </summary>
    private void limitTresureGC()
	{
		curPanel = UICreate.create<CopyLimitTreasureInfo>(GameCopyPanel, 0, 0f, 0f);
	}
	#endregion
	#region 帮派会盟
	/// <summary>
    /// 会盟副本
    /// </summary>
    private void factionMGC()
	{
        curPanel = UICreate.create<factionMeetingInfoPanel>(GameCopyPanel, 0, 0f, 0f);
	}
	#endregion
	#region 婚礼
	/// <summary>
    /// 婚礼副本
    /// </summary>
    private void MaryyWeddingGC()
	{
        curPanel = UICreate.create<MaryyWeddingInfoPanel>(GameCopyPanel, 0, 0f, 0f);
	}
	#endregion

	#region 青云之巅
	private void qinyunGC()
	{
        curPanel = UICreate.create<CopyPeakednessTopInfoPanel>(GameCopyPanel, 0, 0f, 0f);

	}
	#endregion

	#region 青云夺宝
	private void qinyunduobaoGC()
	{
        curPanel = UICreate.create<CopyQingYunTreasurePanel>(GameCopyPanel, 0, 0f, 0f);

	}
	#endregion
	#region 雁门关守卫战
	private void factionGuardGC()
	{
		curPanel = UICreate.create<CopyGuardCityPanel>(GameCopyPanel, 0, 0f, 0f);

	}
	#endregion
    #region 帮派战
    private void factionBattleGC()
    {
        curPanel = UICreate.create<FactionBattleInfoPanel>(GameCopyPanel, 0, 0f, 0f);

    }
    #endregion
    #region 上古战神
    private void godSoulCopyGC()
    {
        curPanel = UICreate.create<GodSoulCopyInfo>(GameCopyPanel, 0, 0f, 0f);
    }
    #endregion
	#region 情侣副本
	private void couplesCopyGC()
	{
		curPanel = UICreate.create<CouplesCopyInfoPanel>(GameCopyPanel, 0, 0f, 0f);
	}
	#endregion
}
