/*
 * Scrolls queued messages right to left across a clipped label. On first use AddBroadcast finds
 * the label, the clip width and the effect, then shows the object and queues the item. When idle,
 * Update takes the next item and moves the label by speed*deltaTime each frame. It restarts from
 * startX until times runs out, then calls onEnd. With an empty queue the object deactivates
 * itself, which stops Update until the next AddBroadcast.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 走马灯: 消息按序从右向左滚过裁剪区, 每条滚 times 遍 (滚完调 onEnd); 没有消息时隐藏
/// </summary>
public class Broadcast : MonoBehaviour
{
    protected class BroadcastItem
    {
        public string text;
        public int times;
        public VoidCallback onEnd;
    }

    public float speed = 100f;//滚动速度 像素/秒
    protected List<BroadcastItem> textList = new List<BroadcastItem>();
    protected BroadcastItem cur;
    protected UILabel label;
    protected float width;//裁剪区宽度
    protected float labelX;//文字原本的位置
    UIEffect effect;

    public void AddBroadcast(string text, int times = 1, VoidCallback onEnd = null, bool iseffect = false)
    {
        if (label == null)
            init();
        gameObject.SetActive(true);
        if (effect != null)
            effect.gameObject.SetActive(iseffect);
        textList.Add(new BroadcastItem { text = text, times = times, onEnd = onEnd });
    }

    void init()
    {
        label = GetComponentInChildren<UILabel>();
        labelX = label.transform.localPosition.x;
        width = NGUITools.FindInParents<UIPanel>(label.gameObject).clipRange.z;
        effect = GetComponentInChildren<UIEffect>();
    }

    /// <summary>
    /// 每遍滚动的起点
    /// </summary>
    protected virtual float startX()
    {
        return width / 2;
    }

    void Update()
    {
        if (cur == null)
        {
            if (textList.Count == 0)
            {
                gameObject.SetActive(false);
                return;
            }
            cur = textList[0];
            textList.RemoveAt(0);
            label.text = cur.text;
            setX(startX());
        }
        setX(label.transform.localPosition.x - speed * Time.deltaTime);
        // With a clip 600 wide and text 200 wide, a pass ends once x falls below -500.
        if (label.transform.localPosition.x >= -width / 2 - label.printedSize.x)
            return;
        // A times value of 1 or less gives a single pass.
        cur.times--;
        if (cur.times > 0)
        {
            setX(startX());
            return;
        }
        if (cur.onEnd != null)
            cur.onEnd();
        cur = null;
    }

    void setX(float x)
    {
        Vector3 pos = label.transform.localPosition;
        label.transform.localPosition = new Vector3(x, pos.y, pos.z);
    }
}
