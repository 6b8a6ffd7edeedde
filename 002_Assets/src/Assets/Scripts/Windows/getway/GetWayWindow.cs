/*
 * A singleton popup that lists the ways to obtain one item and jumps to the chosen one.
 * ShowGetWindow registers a GetWayMediator, loads the item with MoreUtil.PackVo and schedules
 * InitUI 0.1 s later. InitUI builds the frame, the title and a full-screen close collider, loads
 * the gain-way config and sends "sGetResTips". UpdateData then adds one row for each gain entry
 * found in that config, picks each row's text by limitNumber and enterType, and records each
 * enterType's row index. Clicking a row tears the window down and routes by the row's name to the
 * map, the mall or a config-driven target; destroy puts back the transparentBg state that SetDepth
 * changed.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
#region 模块信息
/*==========================================
// 模块名：GetWayWindow
// 模块描述：用材料获取途径窗口
//==========================================*/
#endregion 模块信息
public class GetWayWindow : BlankWindow
{
    /// <summary>
    /// A new mediator is created on every ShowGetWindow call and is removed by name in destroy.
    /// </summary>
    private GetWayMediator getwayMediator;
    /// <summary>
    /// Singleton slot filled by getInstance and cleared in destroy, so the next getInstance builds
    /// a fresh GameObject.
    /// </summary>
    private static GetWayWindow instance;
    /// <summary>
    /// Static UIPanel added in getInstance; SetDepth places it two above the window depth.
    /// </summary>
    private static UIPanel panel;
    /// <summary>
    /// Item data for the shown item; each gainList entry holds the config key at [0] and a value at
    /// [1] that goes into the row text and the Mall open data.
    /// </summary>
    private ToolVO m_tooldata;
    private  DragList gain_list;
    /// <summary>
    /// Static, so it is shared by every instance; SetDepth sets it and the title, label and list
    /// depths are offsets from it.
    /// </summary>
    public static int depth = 0;
    private UIEventListener listener;
    /// <summary>
    /// blackBgDepth and blackBgp hold the transparentBg panel depth and position as they were
    /// before SetDepth, so destroy can restore them.
    /// </summary>
    private int blackBgDepth;
    private Vector3 blackBgp;
    private Transform tipsBG;
    
    private List<string> m_msg;
    private List<string> m_msgSend;

    /// <summary>
    /// Gain-way config table keyed by gain-way id, loaded in InitUI.
    /// </summary>
    private Dictionary<string, object> dataGainWay = null;
    /// <summary>
    /// Maps an enterType (as a string) to the gainList index of its row; EnterTypeClick reads it
    /// for the Mall case.
    /// </summary>
    private Dictionary<string, int> m_dataIndexWay;

    protected virtual void OnLaterStart()
    {
        base.OnLaterStart();
    }

    public override void destroy()
    {
        base.destroy();

        AppFacade.getInstance().RemoveMediator("GetWayMediator");

#region 恢复黑色背景
        // tipsBG is null when the parent has no "transparentBg" child, and then there is nothing
        // to restore.
        if (tipsBG != null)
        {
            tipsBG.GetComponent<UIPanel>().depth = blackBgDepth;
            tipsBG.transform.localPosition = blackBgp;
        }
#endregion

        instance = null;
        GameObject.Destroy(this.gameObject);   
    }

    private void InitUI()
    {
        // SetDepth(100) makes the static depth 100, so the title sprite below lands at 105 and its
        // label at 106.
        SetBGSize(300, 350);
        SetDepth(100);
        UISprite spr = UICreate.createUISprite(BlankWindow.bg.gameObject, "tipsj", 0, 160, null, null);
        spr.depth = depth + 5;
        spr.pivot = UIWidget.Pivot.Top;
        spr.transform.localPosition = new Vector2(0,162);
        UILabel label = UICreate.createLabel(spr.gameObject, LanUtil.getValue(310751), 0, 0, 100, 30, 20);
        label.depth = depth + 6;
        label.pivot = UIWidget.Pivot.Top;
        label.transform.localPosition = new Vector2(0, -11);

        #region 全屏幕关闭窗口
        // A 5000×5000 collider on a child covers the screen, so a click that no other widget takes
        // reaches onClick and closes the window.
        GameObject tmpObj = new GameObject();
        tmpObj.transform.parent = transform;

        tmpObj.name = "CloseCollider";
        BoxCollider tmpCollider = tmpObj.AddComponent<BoxCollider>();
        tmpCollider.size = new Vector2(5000, 5000);
        tmpObj.AddComponent<UIWidget>();
        tmpObj.transform.localPosition = Vector3.zero;
        tmpObj.transform.localScale = Vector3.one;
        listener = UIEventListener.Get(tmpObj);
        listener.onClick = onClick;
        #endregion
        // UpdateData clears m_dataIndexWay and reads dataGainWay, so it must not run before this
        // method.
        dataGainWay = ItemGainWayConfig.getConfig();
        m_dataIndexWay = new Dictionary<string, int>();
        // StrongCommand routes "sGetResTips" to StrongProxy.sGetResTips.
        AppFacade.getInstance().SendNotification("sGetResTips");//发送协议获得强化数据
    }

    /// <summary>
    /// Returns true as soon as one gain entry's config enterType is a type that isSendNotice
    /// accepts; a null gainList or a closed "Daily" function gives false. Example: entries with
    /// enterTypes 1 and 9 give true, because 9 is in the list.
    /// </summary>
    private bool CanSend()
    {
        object getway = null;
        if (m_tooldata.gainList != null)
        {
            for (int i = 0; i < m_tooldata.gainList.Count; i++)
            {
                getway = JsonUtil.getMiniObject(dataGainWay, m_tooldata.gainList[i][0]);
                if (isSendNotice(JsonUtil.getInt(getway, "enterType")))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns false at once if the function `type` is not open; otherwise returns true only if
    /// some gain entry's config enterType equals id.
    /// </summary>
    private bool isContenctQiYuan(string type,int id)
    {
        if(!FunctionManager.GetInstance().IsOpenedFunction(type))
        {
            return false;
        }
        object getway = null;
        if (m_tooldata.gainList != null)
        {
            for (int i = 0; i < m_tooldata.gainList.Count; i++)
            {
                getway = JsonUtil.getMiniObject(dataGainWay, m_tooldata.gainList[i][0]);
                if (JsonUtil.getInt(getway,"enterType") == id)
                {
                    return true;
                }
            }
        }
        return false;
    }

    //通过材料编号打开窗口
    public void ShowGetWindow(string itemId)
    {
        // A null id returns before any mediator is registered or any UI is built.
        if (itemId == null)
        {
            return;
        }
        getwayMediator = new GetWayMediator(this);
        AppFacade.getInstance().RegisterMediator(getwayMediator);   
        m_tooldata = MoreUtil.PackVo(itemId);
        // Invoke looks InitUI up by its name string, so renaming the method would stop it from
        // running.
        Invoke("InitUI", 0.1f);   
    }

    private void onClick(GameObject go)
    {
        // The handler is dropped first, so a second click during teardown cannot call destroy
        // again.
        listener.onClick = null;
        destroy(); 
    }

    public void UpdataMsg()
    {
        UpdateData();       
    }

    public void UpdateData()
    {
        // Every call also builds a new DragList on the frame.
        m_dataIndexWay.Clear();
        gain_list = new DragList(BlankWindow.bg.gameObject, new UnityEngine.Vector4(0, -85, BlankWindow.bg.width - 20, BlankWindow.bg.height - 60), DragList.Horizontal, "GainLiat");
        gain_list.depth = depth + 5;
        gain_list.setLocation(0, 65, 0);
        gain_list.getTileList.cellHeight = 85;
        gain_list.getTileList.cellWidth = BlankWindow.bg.width - 25;
        // One row per line, each 85 units tall and as wide as the frame minus 25.
        gain_list.getTileList.maxPerLine = 1;

        if (m_tooldata.gainList != null)
        {
            if (dataGainWay != null)
            {
                for (int i = 0; i < m_tooldata.gainList.Count; i++)
                {
                    // An entry whose key is missing from the config gets no row and no index.
                    object gainways = JsonUtil.getMiniObject(dataGainWay, m_tooldata.gainList[i][0]);
                    if (gainways != null)
                    {
                        UISprite sprWay = UICreate.createUISprite(gain_list.getTileList.gameObject, "tipsd1", 0, 0, EnterTypeClick, null);
                        sprWay.SetDimensions(BlankWindow.bg.width - 25, 80);
                        // The row name is the config key; EnterTypeClick switches on it and looks
                        // the config up by it.
                        sprWay.name = m_tooldata.gainList[i][0];//用索引的值当名字，过地图用          
                        string str = JsonUtil.getString(gainways, "open_icon");
                        UISprite UTSpr = UICreate.createUISprite(sprWay.gameObject, str, -100, -3, null, null);
                        UTSpr.SetDimensions(60, 70);
                        UTSpr.depth = 1;
                        string want = JsonUtil.getString(gainways, "info");
                        // The label starts with LanUtil text 310752 and keeps it unless a branch
                        // below assigns other text.
                        UILabel label = UICreate.createLabel(sprWay.gameObject, LanUtil.getValue(310752), -70, 0, 100, 30, 20);
                        label.overflowMethod = UILabel.Overflow.ShrinkContent;
                        label.SetDimensions(200, 70);
                        label.pivot = UIWidget.Pivot.Center;
                        sprWay.gameObject.AddComponent<UIDragPanelContents>();
                        // Dictionary.Add throws if two rows share an enterType, so each enterType
                        // can appear only once in a list.
                        m_dataIndexWay.Add(JsonUtil.getInt(gainways, "enterType").ToString(), i);
                        // limitNumber picks the text: 0 shows info as is, 1 formats info with
                        // gainList[i][1] as {0}, and 2 fills in the per-enterType counts below.
                        if (JsonUtil.getInt(gainways, "limitNumber") == 0)
                        {
                            label.text = want;
                        }
                        else if (JsonUtil.getInt(gainways, "limitNumber") == 1)
                        {
                            // With empty info the default label text stays.
                            if (want != "")
                            {
                                label.text = string.Format(JsonUtil.getString(gainways, "info"), m_tooldata.gainList[i][1]);
                            }
                        }
                        else if (JsonUtil.getInt(gainways, "limitNumber") == 2)
                        {
                            string fty = JsonUtil.getString(gainways, "FunctionType");
                            // When FunctionType names a function that is not open yet, the label
                            // shows its warning text and continue skips the count formatting; the
                            // row and its index already exist.
                            if (fty != "")
                            {
                                if (!FunctionManager.GetInstance().IsOpenedFunction(fty))
                                {
                                    string windowss = FunctionManager.GetInstance().GetWarn(fty);
                                    label.text = windowss;
                                    continue;
                                }                     
                            }                       
                            // Counts come from TipsData.m_getWayDic keyed by enterType; with no
                            // entry wayData stays null and most branches below keep the default
                            // text.
                            TipsData.GetWayData wayData = null;
                            if (TipsData.getInstance().m_getWayDic.ContainsKey(JsonUtil.getInt(gainways, "enterType")))
                            {
                                wayData = TipsData.getInstance().m_getWayDic[JsonUtil.getInt(gainways, "enterType")];
                            }
                            if(JsonUtil.getInt(gainways, "enterType")==1)
                            {
                                label.text = string.Format(JsonUtil.getString(gainways, "info"), m_tooldata.gainList[i][1]);
                            }
                            else if(JsonUtil.getInt(gainways, "enterType") == 2)
                            {
                                label.text = string.Format(want, m_tooldata.gainList[i][1]);
                            }
                            else if (JsonUtil.getInt(gainways, "enterType") == 8)//运镖活动
                            {
                                if(wayData!=null)
                                {
                                    // Example: want "{0}/{1}" with m_plusCount 2 and m_allCount 5
                                    // gives "2/5".
                                    label.text = string.Format(want, wayData.m_plusCount, wayData.m_allCount);
                                }
                                else
                                {
                                    // Without server counts, the value is the remaining count
                                    // copperTotal − copperUseTims; a total of 5 with 2 used shows
                                    // "3/5".
                                    int cz = TipsData.getInstance().SupCount.copperTotal -TipsData.getInstance().SupCount.copperUseTims;
                                    label.text = string.Format(want, cz, TipsData.getInstance().SupCount.copperTotal);
                                }
                            }
                            else if (JsonUtil.getInt(gainways, "enterType") == 9)//答题
                            {
                                if (wayData != null)
                                {
                                    label.text = string.Format(want, wayData.m_plusCount, wayData.m_allCount);
                                }
                                
                            }
                            else if (JsonUtil.getInt(gainways, "enterType") == 10)//镖车
                            {
                                if (wayData != null)
                                {
                                    label.text = string.Format(want, wayData.m_plusCount, wayData.m_allCount);
                                }                              
                                            
                            }
                            else if (JsonUtil.getInt(gainways, "enterType") == 11)//11：参与军团答题：今日已累计获得{0}/{1}次军资（当日军资上限）
                            {
                                if (wayData != null)
                                {
                                    label.text = string.Format(want, wayData.m_plusCount, wayData.m_allCount);
                                }

                            }
                            else if (JsonUtil.getInt(gainways, "enterType") == 12)//12：消耗体力抢夺副本奖：今日已累计获得{0}/{1}次战功（当日战功上限）
                            {
                                if (wayData != null)
                                {
                                    label.text = string.Format(want, wayData.m_plusCount, wayData.m_allCount);
                                }
                            }
                            // A separate if chain starts here, so 13 and 16 are tested after the
                            // chain above; a single enterType value matches at most one branch.
                            if (JsonUtil.getInt(gainways, "enterType") == 13)//13：双倍副本：今日已累计获得{0}/{1}双倍次数（当日双倍次数上限）
                            {
                                if (wayData != null)
                                {
                                    label.text = string.Format(want, wayData.m_plusCount, wayData.m_allCount);
                                }

                            }
                            else if (JsonUtil.getInt(gainways, "enterType") == 16)//成就：领取成就奖励
                            {
                                // Keeps any text already set and only turns null into an empty
                                // string.
                                label.text = label.text==null?"":label.text;
                            }
                        }
                      
                    }
                }
            }
        } 
    }

    /// <summary>
    /// 判断是否发送请求
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    bool isSendNotice(int type)
    {
        // Every type gives false while "Daily" is not open; otherwise only the listed types give
        // true.
        if (!FunctionManager.GetInstance().IsOpenedFunction("Daily"))
        {
            return false;
        }
        switch (type)
        {
            case 8://运镖活动
            case 9://答题
            case 10://镖车
            case 11://参与军团答题：
            case 12://消耗体力抢夺副本奖
            case 13://双倍副本
            case 14://青云志
            case 15://英雄会
            case 18://商业活动
            case 20://考场答题
                return true;
        }
        return false;
    }

    /// <summary>
    /// Saves the transparentBg sibling's depth and position, lifts it to d+1 and z −400, and puts
    /// the window panel and frame above it. With d = 100: mask 101, panel 102, frame 103. It needs
    /// a parent and the static panel from getInstance.
    /// </summary>
    public void SetDepth(int d)
    {
        depth = d;
        tipsBG = transform.parent.FindChild("transparentBg");
        if (tipsBG != null)
        {
            blackBgDepth = tipsBG.GetComponent<UIPanel>().depth;
            blackBgp = tipsBG.transform.localPosition;
            tipsBG.GetComponent<UIPanel>().depth = d + 1;
            tipsBG.transform.localPosition = new Vector3(blackBgp.x, blackBgp.y, -400);
        }

        panel.depth = d + 2;
        BlankWindow.bg.depth = d + 3;
    }

    /// <summary>
    /// Third argument passed to StrongToGo.ToGo; it is 0 only during a click on row "3" and is set
    /// back to 1 at the end.
    /// </summary>
    int typeN=1;//此是调用妖灵方法是否判断间接类型
    private void EnterTypeClick(GameObject go)
    {
        // Unity's Destroy removes the object at the end of the frame, so the fields read below
        // still hold their values.
        destroy();    
        if(go.name=="3")
        {
            typeN = 0;
        }
        switch (go.name)
        {
            case "1":
                // If "Map" is not open, GetWarn is called and the method returns without opening
                // anything.
                if(FunctionManager.GetInstance().IsOpenedFunction("Map"))//点击地图材料
                {
                    WorldMapManager.GetInstance().showRecommendHang = true;
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("mapWorld", 0, 0, null, null));
                }
                else
                {
                    FunctionManager.GetInstance().GetWarn("Map");
                    return;
                }
                
                break;
            case "3"://点击商店功能
                if(FunctionManager.GetInstance().IsOpenedFunction("Mall"))
                {
                    // Index of the row whose enterType is 3, recorded in UpdateData; its gainList
                    // value is the Mall's open data, and iconId parsed as a double is passed to
                    // OpenWindow.
                    int index=m_dataIndexWay["3"];
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 0, null, m_tooldata.gainList[index][1]));
                    MallWindow.instance.OpenWindow(double.Parse(m_tooldata.iconId));
                }
                else
                {
                    FunctionManager.GetInstance().GetWarn("Mall");
                    return;
                }
                
                break;
            // Other keys use the config: a non-empty FunctionType goes through StrongToGo.ToGo,
            // otherwise the module named by ModuleParam opens with openData.
            default://积分材料途径处理
                string functionType = JsonUtil.getString(JsonUtil.getMiniObject(dataGainWay, go.name), "FunctionType");
                if (functionType != "")
                {
                    StrongToGo.ToGo(functionType, null, typeN);
                }
                else
                {
                    string modele = JsonUtil.getString(JsonUtil.getMiniObject(dataGainWay, go.name), "ModuleParam");
                    string data = JsonUtil.getString(JsonUtil.getMiniObject(dataGainWay, go.name), "openData");
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(modele,0,0,null,data));
                }            
                
                break;
        }
        typeN = 1;
    }

    public static GetWayWindow getInstance()
    {
        if (instance == null)
        {
            // Built under the window anchor path, with a UIPanel added next to the component and
            // kept in the static panel.
            GameObject gobj = UICreate.createGameObject(GameObject.Find("UI Root (2D)/Camera/Anchor/window"), 0, 0, 0);
            instance = gobj.AddComponent<GetWayWindow>();
            panel = gobj.AddComponent<UIPanel>();
            gobj.name = "GetWayWindow";
        }
        return instance;
    }
}
