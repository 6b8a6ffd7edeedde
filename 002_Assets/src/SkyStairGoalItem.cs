/*
 * A list cell for one season-target entry. createChildren draws a fixed background and wires an
 * empty click handler. The first setData call builds the name label, one reward icon per itemList
 * pair, a rank-color badge and a tips icon. Later setData calls only replace info, so visuals and
 * lv keep the first entry's values.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class SkyStairGoalItem : DragListCell
{
    private Dictionary<string, object> info;
    private int lv;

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
        UISprite bg = UICreate.createUISprite(gameObject, "board6", 0, 0);
        bg.SetDimensions(772, 100);
    }

    private bool isInit = false;
    protected override void setData(object data)
    {
        info = data as Dictionary<string, object>;

        // The isInit guard keeps recycled calls from stacking duplicate labels and icons.
        if (!isInit)
        {
            isInit = true;
            lv = JsonUtil.getInt(info, "baizeLevel");
            UILabel lblLvl = UICreate.createLabelType(gameObject, JsonUtil.getString(info, "name"), 107024, -368,0, 260, 24, fontSize: 20);
            lblLvl.depth = 3;
            lblLvl.pivot = UIWidget.Pivot.Left;

            List<object> lsItem = JsonUtil.getMiniObject(info, "itemList") as List<object>;

            // Each itemList element is a two-element list [itemId, count]; icons step 90 units
            // from x = 75, so the third sits at 255.
            for (int i = 0; i < lsItem.Count; i++)
            {
                createItem(gameObject, (lsItem[i] as List<object>)[0].ToString(),75 + i*90, (lsItem[i] as List<object>)[1].ToString());
            }

            UISprite sp = UICreate.createUISprite(gameObject, "single_grid", -15, 0,null, SkyStairMgr.atlas);
            sp.depth = 2;

            UISprite spBg = UICreate.createUISprite(sp.gameObject, "toolBG_" + JsonUtil.getString(info, "rankColor"), 0, 0, null, SkyStairMgr.atlas);
            spBg.depth = 3;

            UISprite spTips = UICreate.createUISprite(sp.gameObject, "baizeicon_2", 0, 0, OpenTips, SkyStairMgr.atlas);
            spTips.depth = 4;


        }
    }

    private void OpenTips(GameObject go)
    {
        // The tip is parented to SkyStairWindow.instance, so that window must exist when the icon
        // is clicked, and it shows the baizeLevel stored in lv.
        LeapoverServerItemTips tip =  UICreate.create<LeapoverServerItemTips>(SkyStairWindow.instance.gameObject, 500f, -310f, 0f);
        tip.SetUIData(lv);
    }

    private void createItem(GameObject parent, string id, float x , string count)
    {
        ToolImage item = UICreate.create<ToolImage>(parent);
        item.Value = MoreUtil.PackVo(id);
        item.cellType = PackConfig.cellClickType.DEFAULT;
        item.isCountLabelShow = false;
        item.setPackImageDepth(3);
        item.setLocation(x, 0, 0);
        item.setDepth(2);
        item.setCountByText(NumberUtil.FormatCount(long.Parse(count)));
    }
}
