/*
 * Builds a tip popup for one daily reward from a dictionary: the "score" value followed by a
 * localized suffix, the item's description text and, when the item has an itemId, an item image.
 * closeUI destroys the popup's GameObject.
 */
using System;

using UnityEngine;


using System.Collections.Generic; 

public class TaskDailyRewardTips : Popup
{

    public void initUI(System.Object Jconfig)
    {
        // A config that isn't a string-keyed dictionary returns before anything is built. "item"
        // must be present, because the indexer throws on a missing key.
        config = Jconfig as Dictionary<string, System.Object>;
        if (config == null) return;
        data = config["item"] as Dictionary<string, System.Object>;

        // Gives the tip its own UIPanel at depth 26, so it draws above panels with lower depth.
        gameObject.AddComponent<UIPanel>().depth = 26;

        UISprite bg = UICreate.createUISprite(gameObject, "tips");
        bg.pivot = UIWidget.Pivot.Top;
        bg.SetDimensions(362, 188);

        UICreate.createUISprite(bg.gameObject, "tipsj", 0, -26);
        UILabel  tt = UICreate.createLabelType(bg.gameObject, JsonUtil.getString(config, "score") + LanUtil.getValue(102136), 107, 0, -26, 1, 1, 20);
        UILabel label = UICreate.createLabelType(bg.gameObject, JsonUtil.getString(data, "description"), 101, 0, -162, 1, 1, 20);
        if (data.ContainsKey("itemId"))
        {
            string id = data["itemId"].ToString();
            ToolImage a = UICreate.create<ToolImage>(this.gameObject);
            ToolVO vo = MoreUtil.PackVo(id);
            a.Value = vo;
            a.setPackImageDepth(2);
            a.transform.localPosition = new Vector3(0, -50);
            a.usePackSize = false;
            a.isCountLabelShow = false;
            a.isBindImageShow = false;   
            a.cellType= PackConfig.cellClickType.DEFAULT;
        }  
    }

    public void closeUI()
    {
        Destroy(gameObject);
    }

    Dictionary<string, System.Object> config;
    Dictionary<string, System.Object> data;
}
