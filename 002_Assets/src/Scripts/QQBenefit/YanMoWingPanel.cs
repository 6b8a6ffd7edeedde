/*
 * A WingPanel variant with language title 106522 that renames its GameObject to its English title
 * on start. On init it builds its children and requests wing info. Button clicks become level-up
 * or change-wing notifications.
 */
using AssemblyCSharp;
using UnityEngine;

public class YanMoWingPanel : WingPanel
{

    protected override void OnStart()
    {
        name = getEnglishTitle();
    }

    public override void init()
    {
        CreateChildren();
        AppFacade.getInstance().SendNotification("S_GetWingInfo");
    }

    /// <summary>
    /// Dispatches on the clicked object's name. activityBtn and lvlUpBtn request a level-up,
    /// hideBtn sends wing id 0, and equipBtn sends this wing's id; other names are ignored. The
    /// inherited data must be set.
    /// </summary>
    private void OnBtnClick(GameObject go)
    {
        switch (go.name)
        {
            case "activityBtn":
            case "lvlUpBtn":
                AppFacade.getInstance().SendNotification("S_LvlUpWing", data.wingId);
                break;
            case "hideBtn":
                AppFacade.getInstance().SendNotification("S_ChangeWing", 0);
                break;
            case "equipBtn":
                AppFacade.getInstance().SendNotification("S_ChangeWing", data.wingId);
                break;
        }
    }

    public override void SetData(WingInfo data)
    {
        base.SetData(data);
    }

    public override void rChangeWing()
    {
        base.rChangeWing();
    }

    public override void dispose()
    {
        base.dispose();
    }

    public override bool isCreated()
    {
        return true;
    }

    public override string getTitle()
    {
        return LanUtil.getValue(106522);
    }

    public override string getEnglishTitle()
    {
        return "YanMoWing";
    }
}
