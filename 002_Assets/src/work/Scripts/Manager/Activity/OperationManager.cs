/*
 * Holds the client-side state of four timed activities in one lazily created singleton: activity
 * points, the spending rank, fireworks and golden egg smashing. Server messages arrive through the
 * Set and Updata methods, which rebuild or patch the data objects and pick the reward list
 * matching the player's career (1, 2 or 3). The Return methods then sort those same stored lists
 * in place for the panels. Full-info messages must come before the incremental value messages,
 * because value updates only patch entries already present. Red point states and top-right icons
 * are recomputed from the stored data after updates.
 */
using System.Collections.Generic;
using System;
using AssemblyCSharp;
/// <summary>
/// 运营活动管理
/// </summary> 
public class OperationManager
{
    private static OperationManager instance;
    public OperationHighData m_highData;
    /// <summary>
    /// Color markup prefixes, indexed by item color minus one in UpdataBorad, so item colors must
    /// lie between 1 and 5.
    /// </summary>
    private string[] indexcolorlist = new string[]
    {
        "[ffffff]",
        "[00a5ff]",
        "[ff00f5]",
        "[ff7800]",
        "[ff1400]"
    };
    private object config;
    /// <summary>
    /// 活动结算活动开启关闭
    /// </summary>
    public bool[] buttonOpen = new bool[3];
    public string m_desHight;
    /// <summary>
    /// Reused as the result of ReTurnHightRight: each call clears and refills this same list, so a
    /// caller holding an earlier result sees it change.
    /// </summary>
    private List<OperationHighRightData> highNow = new List<OperationHighRightData>();

    public OperationCostData m_costData;
    public OperationFireworksData m_fireData;
    public SmashEggData m_smashData;
    public string m_smashDes;
    private ToolVO voNew = null;
    #region 初始化


    /// <summary>
    /// Reads the operationInfo config once. UpdataHighRight later looks up per-task entries in the
    /// stored config object.
    /// </summary>
    public OperationManager()
    {
        m_highData = new OperationHighData();
        m_costData = new OperationCostData();
        m_fireData = new OperationFireworksData();

        m_smashData = new SmashEggData();

        config = ConfigManager.getInstance().getMiniJson("operationInfo");
        m_desHight = JsonUtil.getString(config, "HightDes");
        m_smashDes = JsonUtil.getString(config, "SmashEggDes");
    }
    public void ClearData()
    {

    }
#endregion
    #region 活跃度
    /// <summary>
    /// Marks the tab open and rebuilds both lists from scratch, so entries from a previous message
    /// are dropped. The red point is recalculated last because it reads the new left list.
    /// </summary>
    public void UpdataHight(msg.ActivityHigh msgHigh)
    {
        buttonOpen[0] = true;
        m_highData.m_rightData.Clear();      
        for(int i=0;i<msgHigh.taskHighPoint.Count;i++)
        {
            UpdataHighRight(msgHigh.taskHighPoint[i]);
        }
        m_highData.m_leftData.Clear();
        for (int i = 0; i < msgHigh.list.Count; i++)
        {
            UpdataLevel(msgHigh.list[i]);
        }
        m_highData.activityBase = msgHigh.baseInfo;
        UpadateRedHigh();
    }
    
    /// <summary>
    /// 关闭活跃度活动
    /// </summary>
    public void CloseHActivity()
    {
        buttonOpen[0] = false;
        UpdataMainIcon();
    }
    /// <summary>
    /// Tasks whose key has no entry under operationHight in the config are skipped, so the right
    /// list can be shorter than the message. The des text is a format string that gets the task's
    /// point value as argument 0.
    /// </summary>
    public void UpdataHighRight(msg.TaskHighPoint point)
    {
        object config = JsonUtil.getMiniObject(this.config, "operationHight." + point.key);
        if(config != null)
        {
            OperationHighRightData newData = new OperationHighRightData();
            newData.m_id = point.key;
            newData.m_name = JsonUtil.getString(config,"name");
            newData.m_shorId = JsonUtil.getInt(config, "sortId");
            newData.m_iconId = JsonUtil.getString(config,"iconID");
            newData.m_des = string.Format(JsonUtil.getString(config, "des"), point.point);
            newData.m_type = JsonUtil.getInt(config, "type");
            newData.m_openType = JsonUtil.getString(config,"function");
            newData.m_allNum = point.total;
            m_highData.m_rightData.Add(newData);
        }
    }
    /// <summary>
    /// Career 1, 2 or 3 selects award_1, award_2 or award_3; for any other career, the
    /// default-constructed list stays in place.
    /// </summary>
    public void UpdataLevel(msg.ActivityHighItem levelHigh)
    {
        OperationHighLeftData data = new OperationHighLeftData();
        data.m_index = levelHigh.index;
        data.m_HighCount = levelHigh.value;
        msg.ActivityAwardList listReward = new msg.ActivityAwardList();
        switch (PlayerData.getInstance().data.career)
        {
            case 1:
                listReward = levelHigh.prizeList.award_1;
                break;
            case 2:
                listReward = levelHigh.prizeList.award_2;
                break;
            case 3:
                listReward = levelHigh.prizeList.award_3;
                break;
        }
        for(int i=0;i< listReward.awardList.Count;i++)
        {
            RewardItemData tempReward = new RewardItemData();
            tempReward.m_itemCount = listReward.awardList[i].count;
            tempReward.m_itemId = listReward.awardList[i].itemId.ToString();
            data.m_listItem.Add(tempReward);
        }
        m_highData.m_leftData.Add(data);
    }
    /// <summary>
    /// 人物登录更新
    /// </summary>
    /// <param name="activityValue"></param>
    public void UpdataOnePeople(msg.ActivityHighValue activityValue)
    {
        // Only patches entries already built by UpdataHight; keys or indexes not present in the
        // lists are ignored.
        for(int i=0;i< activityValue.taskHighPointValue.Count;i++)
        {
            UpdataHighCount(activityValue.taskHighPointValue[i]);
        }

        for (int i = 0; i < activityValue.list.Count; i++)
        {
            UpdataOneLeft(activityValue.list[i]);
        }
        UpadateRedHigh();
    }
    public void UpdataOneLeft(msg.ActivityHighValueItem valueL)
    {
        // Every entry with a matching index is updated, not just the first.
        for (int i = 0; i < m_highData.m_leftData.Count; i++)
        {
            if( m_highData.m_leftData[i].m_index == valueL.index)
            {
                m_highData.m_leftData[i].m_finished = valueL.value;
            }
        }
    }

    public void UpdataHighCount(msg.TaskHighPointValue countValue)
    {
        for(int i=0;i<m_highData.m_rightData.Count;i++)
        {
            if(m_highData.m_rightData[i].m_id == countValue.key)
            {
                m_highData.m_rightData[i].m_countNum = countValue.curCount;
                m_highData.m_rightData[i].m_hightCount = countValue.totalPoint;
            }
        }
    }
    /// <summary>
    /// 返回左边排序
    /// </summary>
    /// <returns></returns>
    public List<OperationHighLeftData> ReturnHightLeft()
    {
        // Sorts the stored list in place and returns it, so the caller gets the live list rather
        // than a copy.
        m_highData.m_leftData.Sort(Compaer);
        return m_highData.m_leftData;
    }
    public List<OperationHighRightData> ReTurnHightRight()
    {
        highNow.Clear();
        // Sorted by sortId ascending. Type 2 tasks are kept only while TaskDailyManager reports
        // their limit open; tasks of other types are always kept.
        m_highData.m_rightData.Sort((OperationHighRightData one, OperationHighRightData two) => 
        {
            return one.m_shorId - two.m_shorId;
        });
        for (int i=0;i<m_highData.m_rightData.Count;i++)
        {
            if(m_highData.m_rightData[i].m_type == 2)
            {
                if(TaskDailyManager.GetInstance().isOpenLimite(m_highData.m_rightData[i].m_id))
                {
                    highNow.Add( m_highData.m_rightData[i]);
                }
            }else
            {
                highNow.Add(m_highData.m_rightData[i]);
            }
        }
        return highNow;
    }
    /// <summary>
    /// 活跃点总和
    /// </summary>
    public int AllHighCount()
    {
        // Sums totalPoint over every right entry, including ones ReTurnHightRight would filter
        // out. Example: entries with 20, 30 and 0 give 50.
        int count = 0;
        for(int i=0;i< m_highData.m_rightData.Count;i++)
        {
            count = count + m_highData.m_rightData[i].m_hightCount;
        }
        return count;
    }
 
    /// <summary>
    /// 左边排序     0：已经完成   1：可以完成   2：不能完成
    /// </summary>
    /// <param name="dataOne"></param>
    /// <param name="datatwo"></param>
    /// <returns></returns>
    private int Compaer(OperationHighLeftData dataOne, OperationHighLeftData datatwo)
    {
        
        // Ranks by state, trying state 1 first, then 0, then 2; within one state, entries go by
        // index ascending. Example: A has state 0 and index 3, B has state 1 and index 1. The
        // state 1 pass finds only B matching and returns 1, so A sorts after B.
        int indexCompate = 0;
        indexCompate = OneCommper(dataOne,datatwo,1);
        if (indexCompate == 2)
        {
            indexCompate = OneCommper(dataOne, datatwo, 0);
        }
        if(indexCompate == 2)
        {
            indexCompate = OneCommper(dataOne, datatwo, 2);
        }
        return indexCompate;
    }
    /// <summary>
    /// Returns -1 or 1 when exactly one side has state i, and the index order when both do. When
    /// neither does, it returns 2, which tells Compaer to try the next state.
    /// </summary>
    private int OneCommper(OperationHighLeftData dataOne, OperationHighLeftData datatwo,int i)
    {
        if (dataOne.m_finished == i)
        {
            if(datatwo.m_finished != i)
            {
                return -1;
            }else
            {
                if(dataOne.m_index>datatwo.m_index)
                {
                    return 1;
                }else if(dataOne.m_index < datatwo.m_index)
                {
                    return -1;
                }else
                {
                    return 0;
                }  
            }
        }else
        {
            if (datatwo.m_finished == i)
            {
                return 1;
            }
        }
        return 2;
    }
    /// <summary>
    /// 更新是否可以显示红点
    /// </summary>
    public void UpadateRedHigh()
    {
        // Turns the red point on as soon as one entry has state 1, and off only when none does.
        for (int i=0;i< m_highData.m_leftData.Count;i++)
        {
            if(m_highData.m_leftData[i].m_finished == 1)
            {
                RedPointManager.GetInstance().SetState(83,true);
                return ;
            }
        }
        RedPointManager.GetInstance().SetState(83, false);
    }

    #endregion
    #region 烟花豪礼

    /// <summary>
    /// Replaces the rank reward list and the rank name list from the message; openPrizeTm is cast
    /// to long for the end time.
    /// </summary>
    public void UpdataCost(msg.ActivityCost dataCost)
    {
        buttonOpen[1] = true;
        m_costData.m_endTime = (long)dataCost.openPrizeTm;
        m_costData.m_state = dataCost.state;
        m_costData.m_rankCostMin = dataCost.minGold;
        m_costData.m_costRankList.Clear();
        for (int i=0;i< dataCost.prizeList.Count;i++)
        {
            OperationCostRankOne item = new OperationCostRankOne();
            msg.ActivityAwardList listReward = new msg.ActivityAwardList();
            item.m_index = dataCost.prizeList[i].index;
            switch (PlayerData.getInstance().data.career)
            {
                case 1:
                    listReward = dataCost.prizeList[i].prizeList.award_1;
                    break;
                case 2:
                    listReward = dataCost.prizeList[i].prizeList.award_2;
                    break;
                case 3:
                    listReward = dataCost.prizeList[i].prizeList.award_3;
                    break;
            }
            for (int p = 0; p < listReward.awardList.Count; p++)
            {
                RewardItemData temp = new RewardItemData();
                temp.m_itemId = listReward.awardList[p].itemId.ToString();
                temp.m_itemCount = listReward.awardList[p].count;
                item.m_rewardL.Add(temp);
            }
            m_costData.m_costRankList.Add(item);
        }
        m_costData.m_rankName.Clear();
        for(int i=0;i< dataCost.rankList.Count;i++)
        {
            OperationCostRankName data = new OperationCostRankName();
            data.m_index = dataCost.rankList[i].index;
            data.m_name = dataCost.rankList[i].name;
            m_costData.m_rankName.Add(data);
        }
    }

    public void UpdataClose()
    {
        buttonOpen[1] = false;
    }

    public void UpdataCostMoney(msg.ActivityCostValue msg)
    {

    }
    public List<OperationCostRankOne> ReturnCostList()
    {
        // Sorted by index ascending in place, and the stored list itself is returned.
        m_costData.m_costRankList.Sort((OperationCostRankOne a, OperationCostRankOne b) => 
        {
            return a.m_index - b.m_index;
        });
        return m_costData.m_costRankList;
    }
    public string ReturnNameShow(int index)
    {
        // Starts from a default language text and takes the name of the last entry whose index
        // matches, so a rank with no name entry shows the default.
        string name = LanUtil.getValue(275013);
        for(int i=0;i< m_costData.m_rankName.Count;i++)
        {
            if(m_costData.m_rankName[i].m_index == index)
            {
                name = m_costData.m_rankName[i].m_name;
            }
        }
        return name;
    }
    /// <summary>
    /// Overwrites the fireworks fields and rebuilds the career reward list; the message's firework
    /// value becomes the icon id as text.
    /// </summary>
    public void UpdataFireworks(msg.ActivityYanhua msgYanhua)
    {
        buttonOpen[2] = true;
        m_fireData.m_closeTime = msgYanhua.baseInfo.closeTm;
        m_fireData.m_countMoney = msgYanhua.gold;
        m_fireData.m_iconId = msgYanhua.yanhua.ToString();
        m_fireData.m_listReward.Clear();
        msg.ActivityAwardList listReward = new msg.ActivityAwardList();
        switch (PlayerData.getInstance().data.career)
        {
            case 1:
                listReward = msgYanhua.prizeList.award_1;
                break;
            case 2:
                listReward = msgYanhua.prizeList.award_2;
                break;
            case 3:
                listReward = msgYanhua.prizeList.award_3;
                break;
        }
        for (int i = 0; i < listReward.awardList.Count; i++)
        {
            RewardItemData temp = new RewardItemData();
            temp.m_itemId = listReward.awardList[i].itemId.ToString();
            temp.m_itemCount = listReward.awardList[i].count;
            m_fireData.m_listReward.Add(temp);
        }
    }
    public void UpdataCloseFireworks()
    {
        buttonOpen[2] = false;
    }

    public void UpdataItemOne(msg.ActivityYanhuaValue msgData)
    {
        // Writes into the existing m_getIcom object instead of replacing it.
        m_fireData.m_getIcom.m_itemId = msgData.award.itemId.ToString();
        m_fireData.m_getIcom.m_itemCount = msgData.award.count;
    }
    #endregion
    #region 砸金蛋
    public void SetSmashEggData(msg.ActivityEgg msg)
    {
        // Top prizes are added first with m_isTopPrize true, then the ordinary prizes, both only
        // when the career gives a non-null top prize list. Milestone rewards are rebuilt
        // separately, and their claim state is filled in later by UpdataSmashData.
        m_smashData.m_isOpen = true;
        m_smashData.m_closeTime = msg.baseInfo.closeTm;
        m_smashData.m_freeCount = msg.rEggGold;
        m_smashData.m_frashOneCount = msg.eggGold;
        m_smashData.m_allCount = msg.eggCount;

        m_smashData.m_sid = msg.baseInfo.aId;
        global::msg.ActivityAwardList listReward = new global::msg.ActivityAwardList();
        listReward = ReturnListReward(msg.topPrize);
        if (listReward != null)
        {
            m_smashData.m_listItem.Clear();
            SmashEggRewardData reward = null;
            for (int i = 0; i < listReward.awardList.Count; i++)
            {
                reward = new SmashEggRewardData();
                reward.m_isTopPrize = true;
                reward.m_data.m_itemCount = listReward.awardList[i].count;
                reward.m_data.m_itemId = listReward.awardList[i].itemId.ToString();
                m_smashData.m_listItem.Add(reward);
            }
            listReward = ReturnListReward(msg.prizeList);
            for (int i = 0; i < listReward.awardList.Count; i++)
            {
                reward = new SmashEggRewardData();
                reward.m_isTopPrize = false;
                reward.m_data.m_itemCount = listReward.awardList[i].count;
                reward.m_data.m_itemId = listReward.awardList[i].itemId.ToString();
                m_smashData.m_listItem.Add(reward);
            }
        }
        m_smashData.m_getItemList.Clear();
        SmashEggGetReward item = null; 
        for (int i=0;i< msg.extraReward.Count;i++)
        {
            item = new SmashEggGetReward();
            item.m_id = msg.extraReward[i].index;
            item.m_needCount = msg.extraReward[i].eggCount;
            
            listReward = ReturnListReward(msg.extraReward[i].prizeList);
            if(listReward != null)
            {
                RewardItemData itemData = null;
                for(int p=0;p< listReward.awardList.Count;p++)
                {
                    itemData = new RewardItemData();
                    itemData.m_itemCount = listReward.awardList[p].count;
                    itemData.m_itemId = listReward.awardList[p].itemId.ToString();
                    item.m_rewardList.Add(itemData);
                }               
            }
            m_smashData.m_getItemList.Add(item);
        }
        // The broadcast history is rebuilt from the same message.
        UpdataBorad(msg.topPrizeValue);
    }
    public void UpdataBorad(List<msg.TopPrizeValue> msg)
    {
        m_smashData.m_historyList.Clear();
        for (int i = 0; i < msg.Count; i++)
        {
            // Each history line formats language text 278011 with the player's name and the item
            // name. The name is prefixed by the markup chosen from the item color and followed by
            // x and the count.
            voNew = MoreUtil.PackVo(msg[i].itemId.ToString());
            m_smashData.m_historyList.Add(string.Format(LanUtil.getValue(278011), msg[i].name, indexcolorlist[voNew.color - 1] + voNew.name + "x" + msg[i].count));
        }
    }
    public void ClostSmashEgg()
    {
        m_smashData.m_isOpen = false;
        
    }
    public void UpdataSmashData(msg.ActivityEggValue msg)
    {
        // Reward states are matched by index onto the milestone list built by SetSmashEggData, so
        // states for unknown indexes are dropped. The egg list is then rebuilt, and the three egg
        // red points are refreshed from the new data.
        m_smashData.m_hasHitAllCount = msg.eggCount;
        m_smashData.m_freeTime = (long)msg.rTime;
        m_smashData.m_freeFrush = msg.rFlushCount;

        for (int i=0;i< msg.RewardStateList.Count;i++)
        {
            for(int p = 0;p< m_smashData.m_getItemList.Count;p++)
            {
                if(msg.RewardStateList[i].index == m_smashData.m_getItemList[p].m_id)
                {
                    m_smashData.m_getItemList[p].m_state = msg.RewardStateList[i].state;
                }
            }
        }
        SmashEggInfo info = null; ;
        m_smashData.m_smashEggList.Clear();
        for (int i = 0; i < msg.eggList.Count; i++)
        {
            info = new SmashEggInfo();
            info.m_index = msg.eggList[i].index;
            info.m_state = msg.eggList[i].state;
            info.m_freeEgg = msg.eggList[i].freeEgg;
            info.m_isRare = msg.eggList[i].rare;
            m_smashData.m_smashEggList.Add(info);
        }
        UpdateEggRedPoint();
        UpdataFree();
        UpdataSmashFreeEgg();
    }
    private msg.ActivityAwardList ReturnListReward(msg.PrizeItem item)
    {
        // Returns null for careers other than 1 to 3; SetSmashEggData checks for null before
        // reading the result.
        switch (PlayerData.getInstance().data.career)
        {
            case 1:
              return item.award_1;                    
            case 2:
                return item.award_2;
            case 3:
                return item.award_3;
        }
        return null;
    }

    public void UpdataOneReward(msg.EggValue msg)
    {
        // Replaces the pending reward list with a single egg's result; UpdataMoreReward does the
        // same for several eggs. SmashEggRewards builds its popup items from an m_haveReward list.
        m_smashData.m_haveReward.Clear();
        m_smashData.m_haveReward.Add(msg);
    }
    public void UpdataMoreReward(msg.EggValueList msg)
    {
        m_smashData.m_haveReward.Clear();
        for(int i=0;i< msg.list.Count;i++)
        {
            m_smashData.m_haveReward.Add(msg.list[i]);
        }
    }
    /// <summary>
    /// 返回左边排序
    /// </summary>
    /// <returns></returns>
    public List<SmashEggInfo> ReturnSmashLeftInfo()
    {
        // Sorts eggs by index ascending in place and returns the stored list.
        m_smashData.m_smashEggList.Sort((SmashEggInfo a, SmashEggInfo b) => 
        {
            return a.m_index - b.m_index;
        });
        return m_smashData.m_smashEggList;
    }
    /// <summary>
    /// 返回右下角的奖励
    /// </summary>
    /// <returns></returns>
    public List<SmashEggGetReward> ReturnSmashRightDown()
    {
        // State 1 comes first, then state 0, then any other state, with ties broken by id
        // ascending. Example: ids 1, 2, 3 with states 2, 1, 0 sort to ids 2, 3, 1.
        m_smashData.m_getItemList.Sort((SmashEggGetReward a,SmashEggGetReward b) => 
        {
            if(a.m_state == 1)
            {
                if(b.m_state != 1)
                {
                    return -1;
                }else
                {
                    return  (a.m_id - b.m_id);
                }
            }else
            {
                if(b.m_state == 1)
                {
                    return 1;
                }else
                {
                    if(a.m_state == 0)
                    {
                        if(b.m_state != 0)
                        {
                            return -1;
                        }else
                        {
                            return (a.m_id - b.m_id);
                        }
                    }else
                    {
                        if(b.m_state == 0)
                        {
                            return 1;
                        }else
                        {
                            return (a.m_id - b.m_id);
                        }
                    }
                }
            }
        });
        return m_smashData.m_getItemList;
    }
    /// <summary>
    /// 右下角奖励红点
    /// </summary>
    public void UpdateEggRedPoint()
    {
        // Uses the same state 1 test as UpdateEgg, but writes the red point instead of returning
        // the result.
        for (int i = 0; i < m_smashData.m_getItemList.Count; i++)
        {
            if (m_smashData.m_getItemList[i].m_state == 1)
            {
                RedPointManager.GetInstance().SetState(84, true);
                return;
            }
        }
        RedPointManager.GetInstance().SetState(84, false);
    }
    private bool UpdateEgg()
    {
        for (int i = 0; i < m_smashData.m_getItemList.Count; i++)
        {
            if (m_smashData.m_getItemList[i].m_state == 1)
                return true;
        }
        return false;
    }
    public bool getAllRed()
    {
        // True when a free refresh remains, an unopened free egg exists, or a milestone reward has
        // state 1. These are the conditions behind red points 84, 85 and 86, read without changing
        // them.
        if(getfree() || getFreeEgg() || UpdateEgg())
        {
            return true;
        }
        return false;
    }
    private bool getfree()
    {
        return m_smashData.m_freeFrush > 0;
    }
    private bool getFreeEgg()
    {
        for (int i = 0; i < m_smashData.m_smashEggList.Count; i++)
        {
            if(m_smashData.m_smashEggList[i].m_state == 0)
            {
                if (m_smashData.m_smashEggList[i].m_freeEgg)
                    return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 砸金蛋活动免费刷新
    /// </summary>
    public void UpdataFree()
    {
        RedPointManager.GetInstance().SetState(85, (m_smashData.m_freeFrush > 0));
    }
    private void UpdataSmashFreeEgg()
    {
        for (int i = 0; i < m_smashData.m_smashEggList.Count; i++)
        {
            if (m_smashData.m_smashEggList[i].m_state == 0)
            {
                if (m_smashData.m_smashEggList[i].m_freeEgg)
                {
                    RedPointManager.GetInstance().SetState(86, true);
                    return;
                }
            }
        }
        RedPointManager.GetInstance().SetState(86, false);
    }
    /// <summary>
    /// 计数消耗砸金蛋个数
    /// </summary>
    public double ReturnCostCount()
    {
        // Adds the per-egg price for each egg still in state 0 that is not free. Example: three
        // unopened eggs, one of them free, at a price of 20 give 40.
        double count = 0d;
        for (int i = 0; i < m_smashData.m_smashEggList.Count; i++)
        {
            if(m_smashData.m_smashEggList[i].m_state == 0)
            {
                if(!m_smashData.m_smashEggList[i].m_freeEgg)
                {
                    count += m_smashData.m_frashOneCount;
                }
            }
        }
        return count;
    }
    public void UpdataSmashIcon(bool isShow)
    {
        // Adds or removes the egg event icon using the activity id stored by the last
        // SetSmashEggData.
        if(isShow)
        {
            TopRightManager.GetInstance().AddActvity(m_smashData.m_sid);
        }else
        {
            TopRightManager.GetInstance().RemoveActvity(m_smashData.m_sid);
        }
    }
    public void UpdataMainIcon()
    {
        // One shared icon id stands for the three tabbed activities: it is added once any open
        // flag is set, and removed only when all three are false.
        for(int i=0;i< buttonOpen.Length;i++)
        {
            if(buttonOpen[i])
            {
                TopRightManager.GetInstance().AddActvity(9999);
                return ;
            }
        }
        TopRightManager.GetInstance().RemoveActvity(9999);
    }
    #endregion
    /// <summary>
    /// 单例
    /// </summary>
    public static OperationManager GetInstance()
    {
        // Created on first use, and the constructor reads the config at that moment.
        if (instance == null)
            instance = new OperationManager();
        return instance;
    }
}
