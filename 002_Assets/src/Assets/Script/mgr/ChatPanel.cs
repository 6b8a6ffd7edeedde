/*
 * Builds the chat settings tab of the settings window and binds each control directly to static
 * arrays and fields in SettingVO. The controls share one background board and sit in four rows
 * split by separator lines. The first row holds six channel-visibility checkboxes, the second a
 * three-dot group that picks the Sounds mode, and the last two hold four Wi-Fi and four 4G
 * auto-play checkboxes. Every change is written to SettingVO at once. SettingWindow.destroy later
 * saves it through SaveSysSetting, so dispose has no values to copy back. After building the
 * controls, OnStart asks for the announcement content.
 */
using UnityEngine;
using AssemblyCSharp;

public class ChatPanel : BasePanel
{
    /// <summary>
    /// The background board, which is the parent of every control, label and line in this panel.
    /// </summary>
    private UISprite tittleGuajiBG_1;

    private string _panelName = "ChatPanel";
    public override string panelName
    {
        get { return _panelName; }
        set { _panelName = value; }
    }

    protected override void OnStart()
    {
        InitUI();
        AppFacade.getInstance().SendNotification("sGetAnnouncement");//请求公告内容
    }

    void InitUI()
    {
        tittleGuajiBG_1 = UICreate.createUISprite(this.gameObject, "board2");
        // A negative depth keeps the board drawn behind the controls placed on it.
        tittleGuajiBG_1.depth = -3;
        tittleGuajiBG_1.SetDimensions(840, 440);
        // With a TopLeft pivot, the board's top-left corner sits at (15, -15), and child offsets
        // count from that corner, with y growing more negative downward.
        tittleGuajiBG_1.pivot = UIWidget.Pivot.TopLeft;
        tittleGuajiBG_1.transform.localPosition = new Vector2(15, -15);
        UILabel labNam = UICreate.createLabel(tittleGuajiBG_1.gameObject, LanUtil.getValue(107402), 42, -65, 100, 30, 22);
        CheckBox chekTwo = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107403), 210, -35);
        chekTwo.setDepth(100);
        // channelShow uses 0 for "shown": the box is checked when the entry is 0, and the callback
        // writes 0 when checked and 1 when unchecked.
        chekTwo.Selected = SettingVO.channelShow[0] == 0 ? true : false;
        chekTwo.onStateChange = delegate(bool b) { SettingVO.channelShow[0] = b ? 0 : 1; };
        // The indices do not follow creation order: with columns at x 210, 420 and 620, the top
        // row (y -35) edits entries 0, 1, 2 and the bottom row (y -95) edits 3, 4, 5.
        CheckBox chekThree = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107404), 210, -95);
        chekThree.setDepth(100);
        chekThree.Selected = SettingVO.channelShow[3] == 0 ? true : false;
        chekThree.onStateChange = delegate(bool b) { SettingVO.channelShow[3] = b ? 0 : 1; };
        CheckBox chekFour = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107405), 420, -35);
        chekFour.setDepth(100);
        chekFour.Selected = SettingVO.channelShow[1] == 0 ? true : false;
        chekFour.onStateChange = delegate(bool b) { SettingVO.channelShow[1] = b ? 0 : 1; };
        CheckBox chekFive = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107406), 420, -95);
        chekFive.setDepth(100);
        chekFive.Selected = SettingVO.channelShow[4] == 0 ? true : false;
        chekFive.onStateChange = delegate(bool b) { SettingVO.channelShow[4] = b ? 0 : 1; };
        CheckBox chekSix = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107407), 620, -35);
        chekSix.setDepth(100);
        chekSix.Selected = SettingVO.channelShow[2] == 0 ? true : false;
        chekSix.onStateChange = delegate(bool b) { SettingVO.channelShow[2] = b ? 0 : 1; };
        CheckBox chekSeven = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107408), 620, -95);
        chekSeven.setDepth(100);
        chekSeven.Selected = SettingVO.channelShow[5] == 0 ? true : false;
        chekSeven.onStateChange = delegate(bool b) { SettingVO.channelShow[5] = b ? 0 : 1; };

        UISprite peizhi_2_line = UICreate.createUISprite(tittleGuajiBG_1.gameObject, "line2", 420, -130);
        peizhi_2_line.SetDimensions(840, 2);

        UILabel labNam_2 = UICreate.createLabel(tittleGuajiBG_1.gameObject, LanUtil.getValue(107409), 42, -180, 100, 30, 22);

        CheckDots chekTwo_1 = UICreate.createCheckDots(tittleGuajiBG_1.gameObject, LanUtil.getValue(107410), 220, -180);
        // The shared groupName ties the three dots together, and Sounds holds the index of the
        // chosen one (0, 1 or 2).
        chekTwo_1.groupName = "chat";
        chekTwo_1.Selected = SettingVO.Sounds == 0 ? true : false;
        // Only the selected dot writes, so the false event from the dot being cleared cannot
        // overwrite the value; picking the middle dot sets Sounds to 1.
        chekTwo_1.onStateChange = delegate(bool b) { if (b) SettingVO.Sounds = 0; };
        CheckDots chekThree_1 = UICreate.createCheckDots(tittleGuajiBG_1.gameObject, LanUtil.getValue(107411), 420, -180);
        chekThree_1.groupName = "chat";
        chekThree_1.Selected = SettingVO.Sounds == 1 ? true : false;
        chekThree_1.onStateChange = delegate(bool b) { if (b) SettingVO.Sounds = 1; };
        CheckDots chekFour_1 = UICreate.createCheckDots(tittleGuajiBG_1.gameObject, LanUtil.getValue(107412), 620, -180);
        chekFour_1.groupName = "chat";
        chekFour_1.Selected = SettingVO.Sounds == 2 ? true : false;
        chekFour_1.onStateChange = delegate(bool b) { if (b) SettingVO.Sounds = 2; };

        UISprite peizhi_3_line = UICreate.createUISprite(tittleGuajiBG_1.gameObject, "line2", 420, -230);
        peizhi_3_line.SetDimensions(840, 2);

        UILabel labNam_3 = UICreate.createLabel(tittleGuajiBG_1.gameObject, LanUtil.getValue(107413), 42, -290, 100, 30, 22);
        // Multi-line and centred so a longer caption can wrap inside the 100-wide label box.
        labNam_3.multiLine = true;
        labNam_3.alignment = NGUIText.Alignment.Center;

        CheckBox chekTwo_2 = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107414), 210, -290);
        chekTwo_2.setDepth(100);
        // autoPlay_wifi holds four flags with the same 0-means-checked rule, laid out at x 210,
        // 370, 540 and 700.
        chekTwo_2.Selected = SettingVO.autoPlay_wifi[0] == 0 ? true : false;
        chekTwo_2.onStateChange = delegate(bool b) { SettingVO.autoPlay_wifi[0] = b ? 0 : 1; };
        CheckBox chekThree_2 = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107415), 370, -290);
        chekThree_2.setDepth(100);
        chekThree_2.Selected = SettingVO.autoPlay_wifi[1] == 0 ? true : false;
        chekThree_2.onStateChange = delegate(bool b) { SettingVO.autoPlay_wifi[1] = b ? 0 : 1; };
        CheckBox chekFour_2 = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107416), 540, -290);
        chekFour_2.setDepth(100);
        chekFour_2.Selected = SettingVO.autoPlay_wifi[2] == 0 ? true : false;
        chekFour_2.onStateChange = delegate(bool b) { SettingVO.autoPlay_wifi[2] = b ? 0 : 1; };
        CheckBox chekFive_2 = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107417), 700, -290);
        chekFive_2.setDepth(100);
        chekFive_2.Selected = SettingVO.autoPlay_wifi[3] == 0 ? true : false;
        chekFive_2.onStateChange = delegate(bool b) { SettingVO.autoPlay_wifi[3] = b ? 0 : 1; };

        UISprite peizhi_4_line = UICreate.createUISprite(tittleGuajiBG_1.gameObject, "line2", 420, -340);
        peizhi_4_line.SetDimensions(840, 2);

        UILabel labNam_4 = UICreate.createLabel(tittleGuajiBG_1.gameObject, LanUtil.getValue(107418), 42, -390, 100, 30, 22);
        labNam_4.multiLine = true;
        labNam_4.alignment = NGUIText.Alignment.Center;

        CheckBox chekTwo_3 = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107419), 210, -390);
        chekTwo_3.setDepth(100);
        // The 4G row repeats the Wi-Fi row's layout and rule against autoPlay_4G.
        chekTwo_3.Selected = SettingVO.autoPlay_4G[0] == 0 ? true : false;
        chekTwo_3.onStateChange = delegate(bool b) { SettingVO.autoPlay_4G[0] = b ? 0 : 1; };
        CheckBox chekThree_3 = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107420), 370, -390);
        chekThree_3.setDepth(100);
        chekThree_3.Selected = SettingVO.autoPlay_4G[1] == 0 ? true : false;
        chekThree_3.onStateChange = delegate(bool b) { SettingVO.autoPlay_4G[1] = b ? 0 : 1; };
        CheckBox chekFour_3 = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107421), 540, -390);
        chekFour_3.setDepth(100);
        chekFour_3.Selected = SettingVO.autoPlay_4G[2] == 0 ? true : false;
        chekFour_3.onStateChange = delegate(bool b) { SettingVO.autoPlay_4G[2] = b ? 0 : 1; };
        CheckBox chekFive_3 = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107422), 700, -390);
        chekFive_3.setDepth(100);
        chekFive_3.Selected = SettingVO.autoPlay_4G[3] == 0 ? true : false;
        chekFive_3.onStateChange = delegate(bool b) { SettingVO.autoPlay_4G[3] = b ? 0 : 1; };
    }
  
	/// <summary>
	/// Has no cleanup of its own, because every control has already written its value into
	/// SettingVO.
	/// </summary>
	public override void dispose()
    {
        
        base.dispose();
    }
}
