/*
 * A list row for one honor reward tier. createChildren builds the background, the completion mark
 * and the claim button. setData creates the title on the first call only, but rebuilds the reward
 * icons on every call. It then chooses locked, claimed or claimable by comparing
 * SkyStairMgr.honorScore with the tier's "value" and checking whether the tier id was already
 * claimed. Clicking sends sSkyStairGetHonorReward with the tier id.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class SkyStairRewardItem : DragListCell
{
    private Dictionary<string, object> info;

    private UILabel lblTitle;
    private FinishLabel spComplete;
    private Button btn;

    private UISprite spBg;


    protected override void createChildren()
    {
        base.createChildren();

        transform.localScale = Vector3.one;

        createUI();

        onClick = onItemClick;
    }

    private void onItemClick(GameObject go)
    {
        
    }

    private void createUI()
    {
        spBg = UICreate.createUISprite(gameObject, "board5_1", 0, 0);
        spBg.SetDimensions(760, 146);

        spComplete = UICreate.createfinishlabel(gameObject, 3, 300, -20, 0.0f);
		spComplete.setDepth(3);
        spComplete.gameObject.SetActive(false);
        
        btn = UICreate.createButton(spBg.gameObject, LanUtil.getValue(109307), 284, -24, 154, 56, 28);
        btn.name = "btn";
        btn.styleName = "ButtonOrange";
        btn.setDepth(2);
        btn.onClick = onButton;
    }
    /// <summary>
    /// The row is marked complete locally right after the notification is sent, without waiting for
    /// any result.
    /// </summary>
    private void onButton(GameObject go)
    {
        AppFacade.getInstance().SendNotification("sSkyStairGetHonorReward", JsonUtil.getInt(info, "id"));
        setComplete();
    }

    private bool isInit = false;
    private List<ToolImage> lsToolItem = new List<ToolImage>();
    protected override void setData(object data)
    {
        info = data as Dictionary<string, object>;

        int rankValue = JsonUtil.getInt(info, "value");
        // The title is created once; the line after this block refreshes its text on every call.
        if (!isInit)
        {
            isInit = true;

            lblTitle = UICreate.createLabelType(gameObject, string.Format(LanUtil.getValue(288013), rankValue), 101, 0 ,0, 1, 1, fontSize: 20);
            lblTitle.pivot = UIWidget.Pivot.Left;
            lblTitle.transform.localPosition = new Vector3(-352, 45 + 1);
        }
        lblTitle.text = string.Format(LanUtil.getValue(288013), rankValue);

        // Destroys the icons made for the previous data, so a recycled cell does not pile up icons
        // across entries.
        for (int i = 0; i < lsToolItem.Count; i++)
        {
            Object.Destroy(lsToolItem[i].gameObject);
        }
        lsToolItem.Clear();

        {
            List<object> lsItem = JsonUtil.getMiniObject(info, "itemList") as List<object>;

            // Each itemList element is [itemId, count], and x = -314 + i*90, so the second icon
            // sits at -224.
            for (int i = 0; i < lsItem.Count; i++)
            {
                createItem(gameObject, (lsItem[i] as List<object>)[0].ToString(), -314 + i * 90, (lsItem[i] as List<object>)[1].ToString());
            }

            // Score below value shows the locked state (finish style 3, grey title, board5_1); for
            // example, honorScore 80 against value 100 is locked. Reached and already claimed
            // shows style 14 on board5_3. Reached but unclaimed shows the button on board5_2.
            if (SkyStairMgr.getInstance().honorScore < rankValue)
            {
                spComplete.gameObject.SetActive(true);
                btn.gameObject.SetActive(false);
                spComplete.changefinish(3);
                spBg.spriteName = "board5_1";
                lblTitle.color = new Color(0.509804f, 0.509804f, 0.509804f, 1f);
            }
            else if (SkyStairMgr.getInstance().isHonorGet(JsonUtil.getInt(info, "id")))
            {
                setComplete();
                spBg.spriteName = "board5_3";
                lblTitle.color = new Color(0.509804f, 0.27451f, 0.0392157f, 1f);
            }
            else
            {
                spComplete.gameObject.SetActive(false);
                btn.gameObject.SetActive(true);
                spBg.spriteName = "board5_2";
                lblTitle.color = new Color(0.2352941f, 0.3921569f, 0.4313726f, 1f);
            }
        }
    }

    /// <summary>
    /// Shared by the click handler and the already-claimed state: hides the button and shows finish
    /// style 14.
    /// </summary>
    private void setComplete()
    {
        spComplete.gameObject.SetActive(true);
        btn.gameObject.SetActive(false);
        spComplete.changefinish(14);
    }

    private void createItem(GameObject parent, string id,float x,  string count)
    {
        ToolImage item = UICreate.create<ToolImage>(parent);
        // Recorded so the next setData call can destroy it.
        lsToolItem.Add(item);
        item.Value = MoreUtil.PackVo(id);
        item.cellType = PackConfig.cellClickType.DEFAULT;
        item.isCountLabelShow = false;
        item.setPackImageDepth(3);
        item.setLocation(x, -20, 0);
        item.setDepth(2);
        item.setCountByText(NumberUtil.FormatCount(long.Parse(count)));
    }
}
