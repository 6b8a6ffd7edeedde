/*
 * A WingPanel variant that renames its GameObject to its English title on start. It builds its
 * children and posts S_GetWingInfo on init, and takes its title from language entry 106520. The
 * other overrides defer to the base panel.
 */
using AssemblyCSharp;
using UnityEngine;

public class BaiShouWingPanel : WingPanel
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
        return LanUtil.getValue(106520);
    }

    public override string getEnglishTitle()
    {
        return "BaiShouWing";
    }

    internal void SetData()
    {
    }
}
