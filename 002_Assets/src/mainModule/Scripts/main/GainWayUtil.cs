/*
 * Builds one "way to obtain" row inside a parent sprite and makes it clickable. DelayData stores
 * the gain parameters, item id and config object, then creates the icon and label. It hooks clicks
 * to EnterTypeClick and starts the SetData coroutine, so it must run before either of those reads
 * the fields. SetData waits until TipsData reports its update is over, then fills the label by
 * limitNumber; for case 2 it first checks whether the function is open and may hand over to
 * SetOpenData for remaining/total counts by enterType. EnterTypeClick dispatches on the clicked
 * object's name and opens a module through a "menuOpen" notification.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 获取途径面板
/// </summary>
public class GainWayUtil : MonoBehaviour
{
    /// <summary>
    /// Index 1 is the value used later: it is the format argument when limitNumber is 1, and the
    /// extra open parameter for the Mall case.
    /// </summary>
    private string[] gainArr = { "-1", "-1" };         //传入额外参数 用于goto创建弟弟窗口，第0个参数表示第1个模块需要哪个编号，第1个参数也是如此
    private string itemId = "";
    /// <summary>
    /// Config object read only through JsonUtil keys such as "open_icon", "info", "limitNumber",
    /// "FunctionType" and "enterType".
    /// </summary>
    private object dataWayInfo;
    private UILabel label;
    public static bool isBack = false;


    // Use this for initialization
	void Start () {
	
	}

    /// <summary>
    /// 设置数据 用于奇怪的文本节点
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="data"></param>
    public void DelayData(UISprite parent, object data, string[] gainList, string iconId)
    {
        // The passed array replaces the default, so it needs at least two entries because
        // gainArr[1] is indexed later.
        gainArr = gainList;
        dataWayInfo = data;
        itemId = iconId;
        // Clicks go to EnterTypeClick, which switches on the parent's GameObject name, so the
        // parent must be named after its gain-way id.
        UIEventListener.Get(parent.gameObject).onClick = EnterTypeClick;
        UISprite hintSprite = UICreate.createUISprite(parent.gameObject, JsonUtil.getString(data,"open_icon"), -130, 3, null, null);
        hintSprite.MakePixelPerfect();
        hintSprite.depth = 1;
        // Text 110086 stays as the label whenever SetData or SetOpenData finds nothing to write,
        // such as an empty info or an unhandled limitNumber or enterType.
        label = UICreate.createLabelType(parent.gameObject, LanUtil.getValue(110086), 139, 0, 0, 1, 1, 20);
        label.overflowMethod = UILabel.Overflow.ShrinkContent;
        label.SetDimensions(200, 70);
        label.pivot = UIWidget.Pivot.Center;
        // The pivot is set to Center and the position is then zeroed, so the label sits centred on
        // the parent instead of at the x 139 given at creation.
        label.transform.localPosition = Vector2.zero;
        parent.gameObject.AddComponent< UIDragScrollView>();
        // The collider covers the whole parent sprite, so clicks and drags register anywhere on
        // the row; the Vector2 size becomes a Vector3 with z 0.
        parent.gameObject.AddComponent<BoxCollider>().size = new Vector2(parent.width, parent.height);
        // Started last so the label exists before the coroutine writes to it.
        StartCoroutine(SetData());
    }

    public IEnumerator SetData()
    {
        while (!TipsData.getInstance().UpdateOver)
        {
            // WaitForSeconds cannot resume faster than one frame, so this effectively polls once
            // per frame until UpdateOver is true.
            yield return new WaitForSeconds(.001f);
        }
        string info = JsonUtil.getString(dataWayInfo, "info");
        if (JsonUtil.getInt(dataWayInfo, "limitNumber") == 0)
        {
            if (info != "")
            {
                label.text = info;
            }
        }
        else if (JsonUtil.getInt(dataWayInfo, "limitNumber") == 1)
        {
            if (info != "")
            {
                // Example: gainArr {"-1","5"} with info "Left {0}" shows "Left 5".
                label.text = string.Format(info, gainArr[1]);
            }
        }
        else if (JsonUtil.getInt(dataWayInfo, "limitNumber") == 2)
        {
            string fun = JsonUtil.getString(dataWayInfo, "FunctionType");
            if (fun != "")
            {
                string funName = fun;
                // When the named function is closed, the label shows FunctionManager's warning
                // instead of the info text.
                if (!FunctionManager.GetInstance().IsOpenedFunction(funName))
                {
                    string str = FunctionManager.GetInstance().GetWarn(funName);
                    label.text = str;
                }
                else
                {
                    //当功能开启时
                    SetOpenData(info);
                }
            }
            else
            {
                // With no FunctionType the entry counts as open.
                SetOpenData(info);
            }
        }
    }

    public void SetOpenData(string info)
    {
        // dataGet stays null when enterType is not a key in m_getWayDic; the branches for 9 to 14
        // then leave the label unchanged.
        TipsData.GetWayData dataGet = null;
        if (TipsData.getInstance().m_getWayDic .ContainsKey(JsonUtil.getInt(dataWayInfo, "enterType")))
         {
             dataGet = TipsData.getInstance().m_getWayDic[JsonUtil.getInt(dataWayInfo, "enterType")];
         }
        int showCount;
        if (JsonUtil.getInt(dataWayInfo, "enterType") == 8)
        {
            if (info != "")
            {
                // Remaining copper uses, e.g. total 10 and used 3 give {0}=7 and {1}=10.
                showCount = TipsData.getInstance().SupCount.copperTotal - TipsData.getInstance().SupCount.copperUseTims;
                label.text = string.Format(info, showCount, TipsData.getInstance().SupCount.copperTotal); 
            }
        }
        if (JsonUtil.getInt(dataWayInfo, "enterType") == 9)
        {
            if (info != "" && dataGet!=null)
            {
                showCount = dataGet.m_plusCount;
                label.text = string.Format(info, showCount, dataGet.m_allCount); 
            }
        }
        if (JsonUtil.getInt(dataWayInfo, "enterType") == 10)
        {
            if (info != "" && dataGet!=null)
            {
                showCount = dataGet.m_plusCount;
                label.text = string.Format(info, showCount, dataGet.m_allCount); 
            }
        }
        else if (JsonUtil.getInt(dataWayInfo, "enterType") == 11)
        {
            if (info != "" && dataGet != null)
            {
                showCount = dataGet.m_plusCount;
                label.text = string.Format(info, showCount, dataGet.m_allCount); 
            }
        }
        else if (JsonUtil.getInt(dataWayInfo, "enterType") == 12)
        {
            if (dataGet != null && info != "")
            {
                showCount = dataGet.m_plusCount;
                label.text = string.Format(info, showCount, dataGet.m_allCount); 
            }
        }


        if (JsonUtil.getInt(dataWayInfo, "enterType") == 13)
        {
            if (dataGet != null && info != "")
            {
                showCount = dataGet.m_plusCount;
                label.text = string.Format(info, showCount, dataGet.m_allCount); 
            }
        }
        else if (JsonUtil.getInt(dataWayInfo, "enterType") == 14)
        {
            if (dataGet != null && info != "")
            {
                showCount = dataGet.m_plusCount;
                label.text = string.Format(info, showCount, dataGet.m_allCount); 
            }
        }
        if (JsonUtil.getInt(dataWayInfo, "enterType") == 15)
        {
            // Remaining uses from XuwuResCount, e.g. total 5 and used 2 give {0}=3 and {1}=5; this
            // branch formats even when info is empty.
            showCount = TipsData.getInstance().XuwuResCount.totalCount - TipsData.getInstance().XuwuResCount.useTimes;
            label.text = string.Format(info, showCount, TipsData.getInstance().XuwuResCount.totalCount);
        }
        if (JsonUtil.getInt(dataWayInfo, "enterType") == 19)
        {
            if (info != "")
            {
                label.text = info;
            }
        }
    }

    public void EnterTypeClick(GameObject go)
    {
        string ModuleName = "";
        string openData = "";
        // go is the parent sprite set up in DelayData, so its name selects the destination.
        switch (go.name)
        {
            case "1":
                // When the map is closed, a warning is shown and the method returns without
                // opening anything.
                if (!FunctionManager.GetInstance().IsOpenedFunction("Map"))
                {
                    FunctionManager.GetInstance().ShowWarn("Map");
                    return ;
                }
                WorldMapManager.GetInstance().showRecommendHang = true;
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("mapWorld", 0, 0, null, null));
                break;
            case "3":
                if (!FunctionManager.GetInstance().IsOpenedFunction("Mall"))
                {
                    FunctionManager.GetInstance().ShowWarn("Mall");
                    return ;
                }
                // The Mall module receives gainArr[1] as open data; when an item id was given, the
                // mall window is then pointed at it.
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 0, null, gainArr[1]));
                if (itemId != "")
                {
                    // double.Parse throws FormatException if itemId is not numeric.
                    MallWindow.instance.OpenWindow(double.Parse(itemId));
                }
                break;
			case "26":
				// Opens only while ActivityKFCB is non-null; otherwise the click does nothing.
				if(ActivityManager.GetInstance().ActivityKFCB != null)
				{
					AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("RestrictedgiftWindow", 0, 0, null, null));
				}
				break;
            default:
                // Config keys are built from the name, e.g. an object named "7" reads
                // "7.FunctionType".
                string fun = JsonUtil.getString(ItemGainWayConfig.getConfig(), go.name + ".FunctionType");
                if (fun != "")
                {
                    string funName = fun;
                    if (!FunctionManager.GetInstance().IsOpenedFunction(funName))
                    {
                        // Either way the method returns: a non-empty Mes shows FunctionManager's
                        // warning, and otherwise text 110086 floats in the centre.
                        string str = JsonUtil.getString(ItemGainWayConfig.getConfig(), go.name + ".Mes");
                        if (str != "")
                        {
                            FunctionManager.GetInstance().ShowWarn(funName);
                        }
                        else
                        {
                            FloatTextControl.addCenterMulti(LanUtil.getValue("110086"));
                        }
                        return;
                    }
                }
                // Opens the module named by the ModuleParam key and passes the openData string.
                ModuleName = JsonUtil.getString(ItemGainWayConfig.getConfig(), go.name + ".ModuleParam");
                openData = JsonUtil.getString(ItemGainWayConfig.getConfig(), go.name + ".openData");
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(ModuleName, 0, 0, null, openData));
                break;
        }
    }
}
