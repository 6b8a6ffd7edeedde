/*
 * Shows the creatures hatched from a box item and lets the player open another box. Static fields
 * carry state across the window: SetOpenData or ContinueUseBox set beastList, callers set boxData
 * and BoxCount, and isShow reports whether the window is open. After OnLaterStart, a coroutine
 * waits for the PackImage built in InitSubUI and then calls SetData, which reveals beastList
 * through the base animation and shows the remaining box count. The open button sends a use-item
 * notification. A new list arriving through ContinueUseBox is picked up in Update and replays the
 * reveal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;

public class TreasureBeastView : BaseTreasureGiveItem<List<BSingleItem>>
{
    public static bool isShow = false;
    public static Button btn;
    private PackImage img;
    public static ToolVO boxData;
    private bool isEnter = false;
    private static List<BSingleItem> beastList;
    public static int BoxCount = 0;

    /// <summary>
    /// Replaces the base layout instead of extending it, so the draw buttons, cost icons and
    /// confirm button are not created; only a box icon and an open button are.
    /// </summary>
    protected override void InitSubUI()
    {
        img = UICreate.createGameObject(gameObject, 0, -140, 0).AddComponent<PackImage>();
        img.showCountZero = true;
        img.showItemCount = true;

        btn = UICreate.createButton(gameObject, LanUtil.getValue("231112"), 0, -225, 154, 56, 28);
        btn.setDepth(2);
        btn.onClick = OpenBox;

        transform.localScale = Vector3.one;
    }

    private void OpenBox(GameObject go)
    {
        // Clicks are ignored until SetData has run; when no boxes are left, the button closes the
        // window instead.
        if (!isEnter)
        {
            return;
        }
        if (boxData.counts > 0)
        {
            useBoxOne();
        }
        else
        {
            destroy();
        }
    }

    /// <summary>
    /// 使用一次神兽蛋
    /// </summary>
    void useBoxOne()
    {
        // Free bag slots minus the slots one box needs. For example, 5 free and 3 needed gives 2,
        // so the use is sent; 2 free gives -1, so a message is shown instead.
        int BagOddCount = GodSoulManager.GetInstance().BagOddCount() - boxData.BoxItemCount;
        if (BagOddCount >= 0)
        {
            // BoxCount drops here before any reply; the next SetData copies it into
            // boxData.counts.
            BoxCount--;
            UseItem itme = new UseItem();
            itme.count = 1;
            itme.uuid = boxData.uuid;
            AppFacade.getInstance().SendNotification("sUsePackItem", itme);
        }
        else
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("105225"));
        }
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        isShow = true;
        StartCoroutine(OnBoxOne());
    }


    /// <summary>
    /// 这个动画是当前场景并没有加载出图片的前提下使用
    /// </summary>
    /// <returns>The box one.</returns>
    IEnumerator OnBoxOne()
    {
        while (img == null)
        {
            yield return new WaitForSeconds(0.001f);
        }
        EnterUI();
    }

    private void EnterUI()
    {
        SetData(beastList);
    }
    
    public override void SetData(List<BSingleItem> data)
    {
        base.SetData(data);
        // boxData must be set before this runs, because it is dereferenced here.
        boxData.counts = BoxCount;
        img.Value = boxData;
        isEnter = true;
        if (boxData.counts <= 0)
        {
            btn.setText(LanUtil.getValue("106040"));
        }
    }

    protected override void SetInlyUI()
    {
        base.SetInlyUI();
        reSetUi();
        PlayAnimation(beastList.Count);
    }

    protected override GameObject SetFlyItemData(int index,int count)
    {
        GameObject go = base.SetFlyItemData(index,count);
        BeastItemIcon imgBeast = go.AddComponent<BeastItemIcon>();
        imgBeast.Init(beastList[index].itemId.ToString(), 8,84,84,0,0,4,-1,-1,beastList[index].uuid);
        listGo.Add(go);
        return go;
    }

    public override void SetOpenData(object data)
    {
        if (data != null)
        {
            beastList = data as List<BSingleItem>;
        }
    }

    public override void destroy()
    {
        boxData = null;
        isShow = false;
        base.destroy();
    }

    private static bool isChangeData = false;

    void Update()
    {
        // Applies a list stored by ContinueUseBox during this window's own frame update, then
        // clears the flag so it is applied once.
        if (isChangeData)
        {
            SetData(beastList);
            isChangeData = false;
        }
    }


    /// <summary>
    /// Static entry point: it only stores the list and raises a flag, and the reveal restarts on
    /// the next Update.
    /// </summary>
    public static void ContinueUseBox(object body)
    {
        beastList = body as List<BSingleItem>;
        isChangeData = true;
    }
}
