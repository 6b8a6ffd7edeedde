/*
 * Builds and drives the bottom strip of the daily-recharge window: a title bar, a background
 * panel, captions, a green progress bar and a recharge button, all parented to this GameObject.
 * CreateSubviews must run before UpdateProgressBar, which DayRechargeMediator calls with today's
 * amount and the bar's maximum. Clicking the button either opens the pay window through the facade
 * and then asks for this window to close, or shows an alert when charging is unavailable.
 * DestroySubviews drops the references and cleans the button.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 底部栏
/// </summary>
public class DR_BottomBar : MonoBehaviour
{
    #region proprety

    /// <summary>
    /// 标题栏背景-精灵
    /// </summary>
    private UISprite titleSprite;

    /// <summary>
    /// 背景-精灵
    /// </summary>
    private UISprite bgSprite;

    /// <summary>
    /// 标题-标签
    /// </summary>
    private UILabel titleLabel;

    /// <summary>
    /// 进度-标签
    /// </summary>
    private UILabel progressLabel;

    /// <summary>
    /// 提示-标签
    /// </summary>
    private UILabel tipsLabel;

    /// <summary>
    /// 进度条
    /// </summary>
    private ProgressBar progressBar;

    /// <summary>
    /// 充值-按钮
    /// </summary>
    private AtlasButton rechargeButton;

    #endregion proprety

    #region init

    /// <summary>
    /// 创建子视图
    /// </summary>
    public void CreateSubviews()
    {
        // titleSprite
        titleSprite = UICreate.createUISprite(gameObject, "titleBg4",410f,-35f);
        titleSprite.name = "TitleSprite";
        titleSprite.SetDimensions(740  + 20 , 40);
        // CalculateNextDepth returns a depth above every widget already under this GameObject, so
        // the order of creation sets the drawing order and each later widget draws over the
        // earlier ones.
        titleSprite.depth = NGUITools.CalculateNextDepth(gameObject);

        // bgSprite
        bgSprite = UICreate.createUISprite(gameObject, "defaultBaseboard2", 410f, -260);
        bgSprite.name = "BgSprite";
        bgSprite.SetDimensions(730+ 20, 405);
        // The background is pinned to depth 0, the lowest value used here, so it stays under the
        // title sprite and the widgets that follow, which all receive computed depths.
        bgSprite.depth = 0;

        // titleLabel
        titleLabel = UICreate.createColorLabel(gameObject, LanUtil.getValue(101900), 340, -35, 100, 30, 20);
        titleLabel.name = "TitleLabel";
        titleLabel.fontSize = 24;
        titleLabel.depth = NGUITools.CalculateNextDepth(gameObject);

        // progressLabel
        progressLabel = UICreate.createColorLabel(gameObject, LanUtil.getValue(101901), 60, -410, 100, 30, 20);
        progressLabel.name = "ProgressLabel";
        progressLabel.depth = NGUITools.CalculateNextDepth(gameObject);

        // tipsLabel
        tipsLabel = UICreate.createLabel(gameObject, "[044d83]" + LanUtil.getValue(101902) + "[-]", 215, -440, 100, 30, 20);
        tipsLabel.name = "TipsLabel";
        tipsLabel.depth = NGUITools.CalculateNextDepth(gameObject);

        // progressBar
        progressBar = UICreate.createProgressBar(gameObject);
        progressBar.styleName = "ProgressBarGreen";
        progressBar.setDepth(NGUITools.CalculateNextDepth(gameObject));
        progressBar.setLocation(180, -410);
        progressBar.setSize(420, 25);

        // rechargeButton
        rechargeButton = UICreate.createAtlasBtn(gameObject,UrlManager.ModuleAtlasPath("DayRecharge","chargeBtn"), LanUtil.getValue(101913), 700F, -420F, 141, 46);
        rechargeButton.onClick = OnRechargeButtonClick;
        rechargeButton.name = "RechargeButton";
        rechargeButton.SelectedUrl = UrlManager.ModuleAtlasPath("firstCharge","btn_select");
        rechargeButton.SetDepth(NGUITools.CalculateNextDepth(gameObject));
    }

    /// <summary>
    /// 销毁子视图
    /// </summary>
    public void DestroySubviews()
    {
        titleSprite = null;
        bgSprite = null;
        titleLabel = null;
        progressLabel = null;
        tipsLabel = null;
        if (progressBar != null)
        {
            progressBar = null;
        }
        if (rechargeButton != null)
        {
            // Only the button gets a Clean call before its reference is dropped; the other widgets
            // are just unreferenced and stay as children of this GameObject.
            rechargeButton.Clean();
            rechargeButton = null;
        }
    }

    /// <summary>
    /// 点击充值
    /// </summary>
    /// <param name="sender"></param>
    public void OnRechargeButtonClick(GameObject sender)
    {
        AudioUtil.playClickBtnSound();
		// isOpenCharge gates the flow: when it is set, a menuOpen notification carrying a
		// PayWindow ModuleParam is sent, followed by DRLCloseWindow, which DayRechargeMediator
		// handles by destroying the window; otherwise only an alert with text 102219 is shown.
		if (MainWinUtil.isOpenCharge)
		{
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PayWindow", 0, 0, null, null));
			AppFacade.getInstance().SendNotification("DRLCloseWindow");
		}
		else
		{
			OperateAlert.getInstance().show(LanUtil.getValue(102219));
		}
       
    }
    #endregion init

    #region update

    /// <summary>
    /// 更新进度条信息
    /// </summary>
    public void  UpdateProgressBar(int todayAccount, int maxAccount)
    {
        progressBar.setMax(maxAccount);
        progressBar.setValue(todayAccount);
        // The caption is built from the same two numbers as the bar, so todayAccount 300 and
        // maxAccount 1000 give "300 / 1000".
        progressBar.setText(todayAccount.ToString() + " / " + maxAccount.ToString());
    }
    #endregion update
}
