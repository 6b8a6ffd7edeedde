/*
 * Queues alert strings and shows up to four of them as a stacked, left-aligned list that drifts
 * upward and fades out. addText adds a string to the queue and reactivates the object. Update
 * turns the next string into a new label, but only while no label is still sliding. It then
 * destroys the oldest label if there are more than four and ticks every label's countdown in move.
 * When a countdown reaches zero that label is destroyed, and the labels below it slide up to their
 * new slots through updatePos. Once nothing is left to show, the object deactivates itself.
 */
using System.Collections.Generic;
using UnityEngine;
class LeftMultiAlert : MonoBehaviour
{
    /// <summary>
    /// Lifetime of each label in Update frames; move subtracts one per frame, so a label lasts
    /// about 150 frames.
    /// </summary>
    private const float DELAY = 150f;
    private const int MAX_COUNT = 4;

    private List<string> textList = new List<string>();

    private float flySpeed = 0.02f; //文本上升的速度

    private Dictionary<UIWidget, float> dic = new Dictionary<UIWidget, float>(); //字典(与列表相连，列表里的标签对应于该标签的数值)

    private List<UIWidget> txts = new List<UIWidget>(); //列表中的微件化标签

    /// <summary>
    /// Set by updatePos while any label is still below its slot; while it is true, Update holds
    /// back new labels so none enters during a slide.
    /// </summary>
    private bool isUpdatePos; //是否更新坐标

    /// <summary>
    /// Fixed x and z for every label; only y changes, by slot.
    /// </summary>
    private int initX = -300, initZ = -900;

    void Start()
    {
        init();
    }
    private void init()
    {
        UIPanel panel = gameObject.AddComponent<UIPanel>();
        panel.renderQueue = UIPanel.RenderQueue.StartAt;
        // StartAt makes the panel draw from this fixed render queue instead of one assigned after
        // the other panels.
        panel.startingRenderQueue = 3720;
        panel.sortingOrder = 1;
        panel.depth = 800;
    }
    void Update()
    {
        if (!isUpdatePos)
            next();
        // next can push the list to five labels; dropping the oldest here keeps at most four on
        // screen.
        if (txts.Count > MAX_COUNT)
        {
            UIWidget widget = txts[0];
            GameObject.Destroy(widget.gameObject);
            dic.Remove(widget);
            txts.RemoveAt(0);
        }
        // Stops all per-frame work once the queue and the list are both empty; addText turns the
        // object back on.
        if (txts.Count <= 0)
        {
            gameObject.SetActive(false);
            return;
        }
        move();
    }


    /// <summary>
    /// 所有显示的文字更新位置时候的变化
    /// </summary>
    private void move()
    {
        for (int i = 0; i < txts.Count; i++)
        {
            UIWidget txt = txts[i];
            float height = dic[txt];
            height--;

            // Fades over the last ten frames: a remaining 5 gives alpha 0.5, and 1 gives 0.1.
            if (height < 10)
            {
                txt.alpha = height * 0.1f;
            }

            dic[txt] = height;
            if (height <= 0)
            {
                GameObject.Destroy(txt.gameObject);
                dic.Remove(txt);
                // Stepping i back keeps the loop from skipping the label that has just shifted
                // into this index.
                txts.RemoveAt(i);
                i--;
                // Refills at once when fewer than three labels remain, without waiting for the
                // slide check in Update.
                if (txts.Count < 3)
                {
                    next();
                    if (txts.Count <= 0)
                        gameObject.SetActive(false);
                }
            }
            updatePos();
        }
    }

    /// <summary>
    /// 更新位置
    /// </summary>
    private void updatePos()
    {
        isUpdatePos = false;
        for (int i = 0; i < txts.Count; i++)
        {
            Transform txt = txts[i].gameObject.transform;
            int wantY = getInitY(i);
            // Labels only ever move up: after a removal, each later label's index drops by one and
            // its wanted y rises by 28.
            if (txt.localPosition.y < wantY)
            {
                isUpdatePos = true;
                txt.Translate(txt.up * flySpeed);
                if (txt.localPosition.y >= wantY)
                {
                    // Snaps the label to its exact slot, so a step of flySpeed past the target
                    // doesn't leave it above the slot.
                    txt.localPosition = new Vector3(initX, wantY, initZ);
                }
            }
        }
    }

    /// <summary>
    /// 初始化时候的坐标
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    private int getInitY(int index)
    {
        // Slot 0 sits at y 40 and each further slot is 28 lower: 12, -16, -44.
        return 40 - 28 * index;
    }
    /// <summary>
    /// 添加新的提示
    /// </summary>
    private void next()
    {
        if (textList.Count <= 0)
            return;
        string s = textList[0];
        textList.RemoveAt(0);

        UIWidget txt = createOperateAlert(gameObject, s, false);

        // A new label takes the first free slot below the current ones; with two labels shown it
        // starts at y -16.
        int initY = getInitY(txts.Count);
        txt.transform.localPosition = new Vector3(initX, initY, initZ);
        txt.transform.parent = gameObject.transform;
        dic[txt] = DELAY;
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
    /// Builds a child object that holds a container widget and a left-pivoted label under it; the
    /// container is returned, so alpha and destruction are applied to it.
    /// </summary>
    public UIWidget createOperateAlert(GameObject parent, string txtContent, bool isNeedBg = true)
    {
        GameObject gameObject = UICreate.createGameObject(parent, 0, 0, 0);
        gameObject.transform.parent = parent.transform;
        UIWidget widget = gameObject.AddComponent<UIWidget>();

        UILabel lable = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
        lable.width = Screen.width;
        lable.applyGradient = true;
        lable.gradientTop = new Color32(230, 255, 120, 255);
        lable.gradientBottom = new Color32(130, 230, 0, 255);
        lable.effectStyle = UILabel.Effect.Outline;
        lable.effectDistance = new Vector2(1, 1);
        lable.effectColor = new Color32(130, 230, 0, 255);
        lable.pivot = UIWidget.Pivot.Left;
        lable.text = txtContent;
        lable.effectStyle = UILabel.Effect.Outline;
        lable.effectColor = new Color32(30, 30, 30, 255);
        lable.fontSize = 18;
        lable.transform.localPosition = Vector3.zero;
        lable.depth = 2;
        // next passes false, so its labels get no background; when one is requested, the sprite is
        // 120 wider and 10 taller than the label.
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
