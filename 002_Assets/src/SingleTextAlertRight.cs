/*
 * Shows queued messages one at a time as a centred white label on a background, which creeps
 * upward and fades out. Update creates the next label only when none is on screen, and deactivates
 * the object when the queue is also empty. move counts down a single shared lifetime, and
 * isTextContain reports whether a string is waiting or currently shown.
 */
using System.Collections.Generic;
using UnityEngine;
// 透明度 平移
class SingleTextAlertRight : MonoBehaviour
{
    /// <summary>
    /// Lifetime of the shown label in frames, counted down in left.
    /// </summary>
    private const float DELAY = 50f;

    private List<string> textList = new List<string>();

    private float flySpeed = 0.005f;

    private List<UIWidget> txts = new List<UIWidget>(); //列表中的微件化标签

    /// <summary>
    /// Text of the label now showing; next clears it before dequeuing, so it is empty once the
    /// queue has run dry.
    /// </summary>
    private string curMsg = "";

    private float left;

    void Start()
    {
        init();
    }
    private void init()
    {
        UIPanel panel = gameObject.AddComponent<UIPanel>();
        panel.depth = 600;
    }
    void Update()
    {
        if (txts.Count == 0)
        {
            next();
        }
        if (txts.Count == 0)
        {
            gameObject.SetActive(false);
            return;
        }
        move();
    }


    /// <summary>
    /// 所有显示的文字更新位置
    /// </summary>
    private void move()
    {
        for (int i = 0; i < txts.Count; i++)
        {
            UIWidget txt = txts[i];
            left--;
            // left only takes whole values from 49 downward, so the label rises on even counts,
            // that is every other frame.
            if (left % 2 == 0)
                txt.transform.Translate(txt.transform.up * flySpeed);

            // Fades over the last ten frames; for example, left 4 gives alpha 0.4.
            if (left < 10)
            {
                txt.alpha = left * 0.1f;
            }
            if (left <= 0)
            {
                GameObject.Destroy(txt.gameObject);
                txts.RemoveAt(i);
                i--;
            }
        }
    }

    /// <summary>
    /// 添加一个新的提示
    /// </summary>
    private void next()
    {
        curMsg = "";
        if (textList.Count == 0)
            return;
        curMsg = textList[0];
        textList.RemoveAt(0);
        UIWidget txt = createOperateAlert(gameObject, curMsg);
        txt.transform.localPosition = new Vector3(0, 0);
        txt.transform.parent = gameObject.transform;
        // One shared counter is enough because Update calls next only when no label is shown.
        left = DELAY;
        txts.Add(txt);
    }

    /// <summary>
    /// 添加需要显示的文字
    /// </summary>
    /// <param name="text"></param>
    public void addText(string text)
    {
        gameObject.SetActive(true);
        textList.Add(text);
    }
    /// <summary>
    /// 是否包含某文字
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public bool isTextContain(string text)
    {
        // True when the text is waiting in the queue or equals the message now on screen.
        return textList == null ? false : textList.Contains(text) || curMsg.Equals(text);
    }
    public UIWidget createOperateAlert(GameObject parent, string txtContent, bool isNeedBg = true)
    {
        GameObject gameObject = UICreate.createGameObject(parent, 0, 0, 0);
        gameObject.transform.parent = parent.transform;
        UIWidget widget = gameObject.AddComponent<UIWidget>();

        UILabel lable = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
        lable.width = Screen.width;
        lable.pivot = UIWidget.Pivot.Center;
        // NGUI colour tags force the message text to white, whatever colour the label has.
        lable.text = string.Format("[ffffff]{0}[-]", txtContent);
        lable.fontSize = 18;
        lable.transform.localPosition = Vector3.zero;
        lable.depth = 2;
        if (isNeedBg)
        {
            UISprite spriteBg = UICreate.createUISprite(gameObject, "piao_bg", 0, 0);
            spriteBg.pivot = UIWidget.Pivot.Center;
            spriteBg.name = "txtBG";
            spriteBg.SetDimensions(lable.width + 120, lable.height + 10);
            spriteBg.depth = 1;
        }
        return widget;
    }
}
