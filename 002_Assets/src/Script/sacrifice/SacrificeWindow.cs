/*
 * Builds the ball and info panels, registers SacrificeMediator and then picks the starting ball,
 * so ball-info replies reach UpdateInfo. The info panel learns the selected ball through
 * getCurrentIndex instead of keeping its own copy. destroy tears both panels down and removes the
 * mediator.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 祭坛祭祀窗口: 上面五个球 (SacrificeBallPanel), 下面祭祀信息和按钮 (SacrificeInfoPanel);
/// 打开时选中 SacrificeUtil.ballTypeWhenOpen 指定的球 (选球会向服务器要它的信息)
/// </summary>
public class SacrificeWindow : Window
{
    private SacrificeBallPanel ballPanel;
    private SacrificeInfoPanel infoPanel;

    protected override void OnStart()
    {
        setSize(1000, 570);
        ballPanel = UICreate.create<SacrificeBallPanel>(content);
        ballPanel.CreateSubviews();
        infoPanel = UICreate.create<SacrificeInfoPanel>(content);
        // The delegate is assigned before CreateSubviews, so it is already in place while the
        // panel builds.
        infoPanel.GetCurrentIndexDelegate = getCurrentIndex;
        infoPanel.CreateSubviews();
        AppFacade.getInstance().RegisterMediator(new SacrificeMediator(this));
        ballPanel.currentIndex = SacrificeUtil.GetIndexWithOpenType();
    }

    public void UpdateInfo()
    {
        infoPanel.UpdateInfoPanel();
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        infoPanel.UpdateInfoPanel();
    }

    private int getCurrentIndex()
    {
        return ballPanel.currentIndex;
    }

    public override void destroy()
    {
        ballPanel.DestroySubviews();
        infoPanel.DestroySubviews();
        // The mediator isn't kept in a field, so it is removed by its constant NAME.
        AppFacade.getInstance().RemoveMediator(SacrificeMediator.NAME);
        base.destroy();
    }
}
