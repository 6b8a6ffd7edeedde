/*
 * Cycles the UISprite on the same object through a series of sprite names, holding each one for
 * its own number of seconds, like a small frame animation. Awake loads the "Expression" config and
 * finds the sprite. InitExPic then reads one entry of that config into three tables: key to sprite
 * name, key to hold time, and play order. Update steps through the play order by elapsed time.
 * InitExPic must run after Awake, and nothing plays until it has filled the order list.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 表情包的图片切换
/// </summary>
/// <remarks>
///已知的问题: 
///一、Awake要早于Start执行
///二、初始化前，UISprite为空，SetActive(false)、SetActive(true)都需要重新初始化UI
/// </remarks>
public class ChatExpressionPicture : MonoBehaviour
{
    // 数据存储结构 
    // <summary>
    // sprite路径
    // </summary>
    private Dictionary<string, string> spriteName = new Dictionary<string, string>();

    // <summary>
    // sprite显示时间
    // </summary>
    private Dictionary<string, float> changeTime = new Dictionary<string, float>();

    // <summary>
    // 执行切换顺序
    // </summary>
    private List<string> changeOrder = new List<string>();

    // <summary>
    // sprite数量
    // </summary>
    private int exPicSprNum = 0;

    // <summary>
    // 当前序号
    // </summary>
    private int inUesNum = 0;

    // <summary>
    // 判断时间
    // </summary>
    private float pastTime = 0;
    // <summary>
    // 配置文件
    // </summary>
    private Dictionary<string, object> config;

    //子文件<key, value>
    private Dictionary<string, object> exConfig;

    private UISprite exPicUiSprite;

    void Awake()
    {
        config = AssemblyCSharp.ConfigManager.getInstance().getMiniJson("Expression") as Dictionary<string, object>;
        exPicUiSprite = this.gameObject.GetComponent<UISprite>();
    }

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Without a UISprite there is nothing to show, so the whole step is skipped.
        if (exPicUiSprite == null || changeOrder.Count < 0) return;
        pastTime += Time.deltaTime;

        // An empty order list also lands here (0 >= 0), so Update does nothing until InitExPic has
        // run.
        if (inUesNum < 0 || inUesNum >= changeOrder.Count)
        {
            inUesNum = 0;
            return;
        }

        string tmp = changeOrder[inUesNum];
        if (changeTime.ContainsKey(tmp))
        {
            // Time is counted from the last switch. Once the current key's hold time is reached,
            // the clock restarts and the next key is shown. A key missing from changeTime is never
            // left.
            if (changeTime[tmp] <= pastTime)
            {
                pastTime = 0;
                inUesNum += 1;
                // Wraps at the count gathered in InitExPic. With the order "a,b", the index goes 0
                // → 1 and shows b, then 1 → 2 wraps to 0 and shows a.
                if (!(inUesNum < exPicSprNum)) inUesNum = 0;
                tmp = changeOrder[inUesNum];
                // Every key in the order must exist in spriteName, or this lookup throws
                // KeyNotFoundException.
                exPicUiSprite.spriteName = spriteName[tmp];
            }
        }
    }

    //初始化
    public void InitExPic(string key)
    {
        if (config == null) return;
        exConfig = JsonUtil.getMiniObject(config, key) as Dictionary<string, object>;
        if (exConfig == null) return;

        //初始化存储结构
        int num = exConfig.Count - 1;
        int index = 0;
        string spriteName = "";
        // Entries are read by position. All but the last alternate: an even position is a sprite
        // entry (key to sprite name), and an odd position is a time stored under the preceding
        // sprite's key, with its own key unused. The last entry is the comma-separated play order.
        // Example: a:"s1", t1:"0.5", b:"s2", t2:"1", order:"a,b" gives spriteName {a:s1, b:s2},
        // changeTime {a:0.5, b:1} and changeOrder [a, b].
        foreach (KeyValuePair<string, object> item in exConfig)
        {
            if (index == num)
            {
                string[] changeOrder = item.Value.ToString().Split(',');
                for (int i = 0; i < changeOrder.Length; i++)
                {
                    this.changeOrder.Add(changeOrder[i]);
                    exPicSprNum += 1;
                }
            }
            else
            {
                int indeOdd = index % 2;
                if (indeOdd == 0)
                {
                    // Dictionary.Add throws if the key is already present, so each sprite key may
                    // appear only once.
                    this.spriteName.Add(item.Key, item.Value.ToString());
                    spriteName = item.Key;
                }
                else
                {
                    // float.Parse throws FormatException when the value is not a number.
                    this.changeTime.Add(spriteName, float.Parse(item.Value.ToString()));
                }
                index += 1;
            }
        }
    }
}
