/*
 * A drag-list cell for one item-gain route. Its data is an id, and the id's string form becomes
 * the GameObject name. The id also looks up an icon and a message in the gain-way config. A click
 * opens a set mall tab for four pairs of current activity id and route id; any other click goes to
 * GainWayUtil with the clicked object.
 */
using UnityEngine;
using AssemblyCSharp;

public class PunchGetUpCell : DragListCell {

    private UILabel MesLabel;
    private UISprite state;
    private UISprite boadSprite;
    private object data;

    private int id;
    
    protected override void createChildren()
    {
        this.transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();
		UISprite boadbg = UICreate.createUISprite(gameObject, "toolBG_Q_skill", 0, 0);
        boadbg.depth = -2;
        boadSprite = UICreate.createUISprite(gameObject, "icon_jiaoyisuo", 0, 0);
        boadSprite.name = "itemBg";

        MesLabel = UICreate.createLabelType(gameObject, "", 124018, 0, -47, 1, 1, 20);
        MesLabel.depth = 3;
    }

    /// <summary>
    /// go.name is compared to route ids, and initData names the cell after its id. So a mall
    /// shortcut fires only when both the activity id and the route id match; everything else falls
    /// through to GainWayUtil.
    /// </summary>
    public void onAllClick(GameObject go)
    {
        if (ActivityManager.GetInstance().CurPumchid == "100000005" && go.name == "16")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 0, null, "2"));
            MallWindow.instance.OpenWindow((long)Window.windowsType.Mall_普通);
        }
        else if (ActivityManager.GetInstance().CurPumchid == "100000006" && go.name == "3")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 0, null, "3"));
            MallWindow.instance.OpenWindow((long)Window.windowsType.Mall_VIP);   
        }
        else if (ActivityManager.GetInstance().CurPumchid == "100000008" && go.name == "3")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 0, null, "3"));
            MallWindow.instance.OpenWindow((long)Window.windowsType.Mall_积分兑换);  
        }
        else if (ActivityManager.GetInstance().CurPumchid == "100000014" && go.name == "3")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 0, null, "3"));
            MallWindow.instance.OpenWindow((long)Window.windowsType.Mall_成就兑换);  
        }
        else
        {
            GainWayUtil gainway = new GainWayUtil();
            gainway.EnterTypeClick(go);
        }

    }


    /// <summary>
    /// Stores the value and rebuilds the display at once, so createChildren must already have made
    /// the sprite and label.
    /// </summary>
    protected override void setData(object v)
    {
        data = v;
        initData();
    }

    private void initData()
    {
        this.name = data.ToString();
        // int.Parse throws if the data's string form is not a whole number. Config keys are the id
        // followed by .open_icon or .Mes, e.g. 16.open_icon.
        id = int.Parse(data.ToString());
        boadSprite.spriteName = JsonUtil.getString(ItemGainWayConfig.getConfig(), id + ".open_icon");
        MesLabel.text = JsonUtil.getString(ItemGainWayConfig.getConfig(), id + ".Mes");
    }

    public override void clean()
    {
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }

}
