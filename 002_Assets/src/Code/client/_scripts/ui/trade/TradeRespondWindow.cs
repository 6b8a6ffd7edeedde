/*
 * A singleton popup that asks the player to accept or refuse a trade invitation. getInstance
 * creates the hosting GameObject on first use, showWindow stores the inviter's name before
 * showing, and OnStart builds the UI with that name in the request text. Accepting sends
 * sRespondTradeRequest with 1. The No button and the window's close button both go through reject,
 * which sends 0, so any dismissal counts as refusal.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 交易请求弹窗：收到他人发起交易时弹出，选择接受(确认)或拒绝
/// </summary>
public class TradeRespondWindow : Window {

    private static TradeRespondWindow instance;
    private string name = "";

    protected override void OnStart() {
        initUI();
    }

    private void initUI() {
        setSize(353, 220);

        UISprite bg = UICreate.createUISprite(content, "defaultBaseboard2", 177, -30);
        bg.SetDimensions(325, 125);

        UISprite titleBg = UICreate.createUISprite(content, "titleBg4", 177, 11);
        titleBg.SetDimensions(300, 30);
        titleBg.depth = 1;

        UILabel lblName = UICreate.createLabel(content, LanUtil.getValue(110105), 136, 11, 100, 30, 20);
        lblName.depth = 2;
        lblName.name = "lblTitle";
        lblName.effectStyle = UILabel.Effect.None;

        UILabel lblInfo = UICreate.createLabel(content, "", 38, -51, 100, 30, 20);
        lblInfo.name = "lblRequest";
        lblInfo.depth = 2;
        lblInfo.effectStyle = UILabel.Effect.None;
        lblInfo.color = Color.black;
        // The name is formatted into the label only here, when the UI is built; a later change to
        // name through showWindow does not update this text.
        lblInfo.text = string.Format(LanUtil.getValue(110106), name);
        lblInfo.spacingY = 10;
        lblInfo.overflowMethod = UILabel.Overflow.ShrinkContent;
        lblInfo.SetDimensions(274, 60);

        Button ok = UICreate.createButton(content, LanUtil.getValue(101023), 101, -128, 154, 56, 28);
        ok.setSize(105, 50);
        ok.name = "btnOK";
        ok.onClick = (evt) => {
            AppFacade.getInstance().SendNotification("sRespondTradeRequest", 1);
            base.onClose(null);
        };

        Button no = UICreate.createButton(content, LanUtil.getValue(101024), 254, -128, 154, 56, 28);
        no.setSize(105, 50);
        no.name = "btnNO";
        no.onClick = reject;

        btnClose.onClick = reject;
    }

    private void reject(GameObject go) {
        AppFacade.getInstance().SendNotification("sRespondTradeRequest", 0);
        base.onClose(go);
    }

    /// <summary>
    /// 显示交易请求窗口
    /// </summary>
    public void showWindow(string name) {
        this.name = name;
        show();
    }

    public override void destroy() {
        base.destroy();
    }

    /// <summary>
    /// 获取窗口实例（单例）
    /// </summary>
    public static TradeRespondWindow getInstance() {
        // Unity's overloaded equality makes a destroyed component compare equal to null, so a
        // destroyed instance is replaced here by a new GameObject.
        if (instance == null) {
            GameObject obj = new GameObject();
            instance = obj.AddComponent<TradeRespondWindow>();
            obj.name = "TradeRespondWindow";
        }
        return instance;
    }
}
