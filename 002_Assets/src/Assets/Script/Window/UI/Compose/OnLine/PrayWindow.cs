/*
 * A window with two labels and two buttons whose text and click handling come from PrayPanel.
 * Opening registers the mediator, fills the labels from data already held, and requests fresh data
 * with "sgetSupplicate"; Initdata refills the labels when that data arrives. PlayEffe shows a
 * two-second effect over the matching column and requests the data again.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 祈愿窗口: 铜钱祈愿 (有免费时间) 和经验祈愿, 次数和花费来自 WelfareManager._SupplicateInfo
/// </summary>
public class PrayWindow : Window
{
    private PrayMediator mediator;
    private UILabel copperLabel;
    private UILabel expLabel;

    protected override void OnStart()
    {
        setSize(700, 400);
        gameObject.name = "PrayWindow";
        mediator = new PrayMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        copperLabel = UICreate.createLabel(content, "", 40, -100, 300, 120, 20);
        expLabel = UICreate.createLabel(content, "", 380, -100, 300, 120, 20);
        UICreate.createUISprite(content, "btn6", 180, -300, PrayPanel.onCopper);
        UICreate.createUISprite(content, "btn6", 520, -300, PrayPanel.onExp);
        Initdata();
        AppFacade.getInstance().SendNotification("sgetSupplicate");
    }

    /// <summary>祈愿信息到了</summary>
    public void Initdata()
    {
        PrayPanel.fill(copperLabel, expLabel);
    }

    /// <summary>祈愿成功的特效: 1 铜钱, 2 经验</summary>
    public void PlayEffe(int type)
    {
        // Type 1 puts the effect at x 180, over the copper button; any other value uses 520, the
        // exp column.
        UIEffect effect = UICreate.createEffect(content, UrlManager.ModelPath("GUI_kuangbao", "effects/mainUI"), type == 1 ? 180 : 520, -200, 0);
        GameObject.Destroy(effect.gameObject, 2);
        AppFacade.getInstance().SendNotification("sgetSupplicate");
    }

    public override void destroy()
    {
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        base.destroy();
    }
}
