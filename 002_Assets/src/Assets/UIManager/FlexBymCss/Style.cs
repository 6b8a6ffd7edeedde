/*
 * Holds one shared table of named UI style settings. Each entry maps a style name plus a property
 * key, such as a state skin, font type or label color, to a string value. init fills the table
 * once with a fixed set of entries. push adds single entries and getValue reads them; both call
 * init first if the table is not built yet, so callers need no set-up order. Both pass the name
 * and key through getKey, the only place the dictionary key is formed, so writes and reads stay
 * consistent.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every member shown is static, so all callers share the single table held in dicCss rather than
/// having one per instance.
/// </summary>
public class Style
{
    /// <summary>
    /// The shared lookup table, keyed by the string getKey builds from a style name and a property
    /// key. Null means it is not built yet. init is the only method that assigns it, and nothing
    /// shown clears it, so once built it stays for the life of the process.
    /// </summary>
    private static Dictionary<string, string> dicCss = null;
    /// <summary>
    /// Separator passed between the name and the key when getKey forms the dictionary key. Every
    /// entry is both stored and looked up through getKey, so the value only has to be the same on
    /// both paths, not any particular character.
    /// </summary>
    private static string FIX_CLONE = ".";

    /// <summary>
    /// Builds the table once with the fixed style entries. Calling it again does nothing, because
    /// of the guard below.
    /// </summary>
    public static void init()
    {
        // Makes later calls no-ops. Without this check, a second call would replace the table and
        // drop any entries added through push after the first build.
        if (dicCss != null) return;
        // The dictionary must exist before the first push below. push calls init whenever dicCss
        // is null, so creating it after the pushes would make push re-enter init, which would
        // again see null and recurse until the stack overflows.
        dicCss = new Dictionary<string, string>();
        //文字 按钮类
        //普通按钮
        push("ButtonAuto", "upSkin", "btn3");
        // For ButtonAuto every state key stores the same value, so getValue returns an identical
        // result for up, down, disabled, over and selectedUp.
        push("ButtonAuto", "downSkin", "btn3");
        push("ButtonAuto", "disabledSkin", "btn3");
        push("ButtonAuto", "overSkin", "btn3");
        push("ButtonAuto", "selectedUpSkin", "btn3");
        //聊天窗口按钮
        push("ButtonAutono", "upSkin", "btn4");
        push("ButtonAutono", "downSkin", "btn4");
        push("ButtonAutono", "disabledSkin", "btn4");
        push("ButtonAutono", "overSkin", "btn4");
        push("ButtonAutono", "selectedUpSkin", "btn4");
        // fontType, like the label color and titleType keys further down, stores a number as a
        // string. getValue hands it back unparsed, so any conversion is left to the caller.
        push("ButtonAutono", "fontType", "124");
        //聊天TIP窗口小按钮 
        push("ButtonAutoTipno", "upSkin", "btn4");
        push("ButtonAutoTipno", "downSkin", "btn4");
        push("ButtonAutoTipno", "disabledSkin", "btn4");
        push("ButtonAutoTipno", "overSkin", "btn4");
        push("ButtonAutoTipno", "selectedUpSkin", "btn4");

        //正常按钮
        push("Button", "upSkin", "btn3");
        push("Button", "downSkin", "btn3");
        push("Button", "disabledSkin", "btn3");
        push("Button", "overSkin", "btn3");
        push("Button", "selectedUpSkin", "btn3");

        //tips按钮
        push("ButtonTips", "upSkin", "btn2");
        // Here the states differ: upSkin and disabledSkin share one value while downSkin and
        // overSkin share another. A lookup for the pressed state therefore gives a different
        // result from the resting state.
        push("ButtonTips", "downSkin", "btn4");
        push("ButtonTips", "disabledSkin", "btn2");
        push("ButtonTips", "overSkin", "btn4");
        //快捷按钮
        push("ButtonQuilk", "upSkin", "btn2");
        push("ButtonQuilk", "downSkin", "btn2");
        push("ButtonQuilk", "disabledSkin", "btn2");
        push("ButtonQuilk", "overSkin", "btn2");
        //商城按钮
        push("ButtonShop", "upSkin", "btn3");
        // ButtonShop has no disabledSkin entry, so getValue("ButtonShop", "disabledSkin") misses
        // and returns null. There is no fallback to another state or to a base style like Button;
        // style names here do not inherit from each other.
        push("ButtonShop", "downSkin", "btn3");
        push("ButtonShop", "overSkin", "btn3");
        push("ButtonShop", "selectedUpSkin", "btn3");
        push("ButtonShop", "fontType", "126");

        //Yellow按钮
        push("Button_yellow", "upSkin", "btn_yellow_default");
        push("Button_yellow", "downSkin", "btn_yellow_select");
        push("Button_yellow", "disabledSkin", "btn_yellow_enabled");
        push("Button_yellow", "overSkin", "btn_yellow_default");
        push("Button_yellow", "selectedUpSkin", "btn_yellow_select");

        //装备按钮
        push("ButtonEquip", "upSkin", "chatInput");
        push("ButtonEquip", "downSkin", "chatInput");
        push("ButtonEquip", "disabledSkin", "chatInput");
        push("ButtonEquip", "overSkin", "chatInput");
        push("ButtonEquip", "selectedUpSkin", "chatInput");
        //tab按钮
        push("TabButton", "tabUpSkin", "tab_normal");
        // TabButton uses tabUpSkin and tabDownSkin instead of upSkin and downSkin. A caller asking
        // this style for upSkin gets null, because the key names must match what was pushed.
        push("TabButton", "tabDownSkin", "tab_selected");

        //登陆按钮
        push("Button_login", "upSkin", "btnBlue_bg");
        push("Button_login", "downSkin", "btnGreen_bg");
        push("Button_login", "disabledSkin", "btnGreen_bg");
        push("Button_login", "overSkin", "btnGreen_bg");
        push("Button_login", "selectedUpSkin", "btnGreen_bg");

        //红色按钮
        push("Button_red", "upSkin", "button_bg_red");
        push("Button_red", "downSkin", "button_bg_red");
        push("Button_red", "disabledSkin", "button_bg_red");
        push("Button_red", "overSkin", "button_bg_red");
        push("Button_red", "selectedUpSkin", "button_bg_red");

        //TAB切换按钮
        push("ButtonSwitch", "upSkin", "window_bgBtn");
        push("ButtonSwitch", "downSkin", "window_bgBtn");
        push("ButtonSwitch", "selectedUpSkin", "tab1_2");
        push("ButtonSwitch", "disabledSkin", "window_bgBtn");
        push("ButtonSwitch", "overSkin", "window_bgBtn");
        // The two label color keys appear only on some selectable styles. Their values are plain
        // number strings passed back as-is.
        push("ButtonSwitch", "selectedLabelColor", "106");
        push("ButtonSwitch", "unselectLabelColor", "123");

        //属性加减按钮
        push("ButtonProperty", "upSkin", "btn8");
        push("ButtonProperty", "downSkin", "btn8");
        push("ButtonProperty", "selectedUpSkin", "btn7");
        push("ButtonProperty", "disabledSkin", "btn8");
        push("ButtonProperty", "overSkin", "btn8");
        push("ButtonProperty", "selectedLabelColor", "106");
        push("ButtonProperty", "unselectLabelColor", "109");
        push("ButtonProperty", "fontType", "126");

        //橘黄色提交按钮
        push("ButtonOrange", "upSkin", "btn3");
        push("ButtonOrange", "downSkin", "btn3");
        push("ButtonOrange", "selectedUpSkin", "btn3");
        // ButtonOrange, ButtonOrangesale and ButtonSure hold identical entries, but each is a
        // separate name, so editing one leaves the others unchanged.
        push("ButtonOrange", "disabledSkin", "btn3");
        push("ButtonOrange", "overSkin", "btn3");
        push("ButtonOrange", "fontType", "126");

        //橘黄色取消按钮
        push("ButtonOrangesale", "upSkin", "btn3");
        push("ButtonOrangesale", "downSkin", "btn3");
        push("ButtonOrangesale", "selectedUpSkin", "btn3");
        push("ButtonOrangesale", "disabledSkin", "btn3");
        push("ButtonOrangesale", "overSkin", "btn3");
        push("ButtonOrangesale", "fontType", "126");

        //职业切换按钮
        push("ButtonChangeOcc", "upSkin", "tab02");
        push("ButtonChangeOcc", "downSkin", "tab02");
        push("ButtonChangeOcc", "selectedUpSkin", "tab02");
        push("ButtonChangeOcc", "disabledSkin", "tab02");
        push("ButtonChangeOcc", "overSkin", "tab02");

        //查看按钮
        push("ButtonCheng", "upSkin", "btn6");
        push("ButtonCheng", "downSkin", "btn6");
        push("ButtonCheng", "selectedUpSkin", "btn6");
        push("ButtonCheng", "disabledSkin", "btn6");
        push("ButtonCheng", "overSkin", "btn6");
        push("ButtonCheng", "fontType", "124");

        //输入框后按钮
        push("ButtonInputOK", "upSkin", "btn6");
        push("ButtonInputOK", "downSkin", "btn6");
        push("ButtonInputOK", "selectedUpSkin", "btn6");
        push("ButtonInputOK", "disabledSkin", "btn6");
        push("ButtonInputOK", "overSkin", "btn6");
        push("ButtonInputOK", "fontType", "129");

        //宠物进阶按钮
        push("ButtonPetGrowUp", "upSkin", "petPromote");
        push("ButtonPetGrowUp", "downSkin", "petPromotePress");
        push("ButtonPetGrowUp", "selectedUpSkin", "petPromote");
        push("ButtonPetGrowUp", "disabledSkin", "petPromoteDisable");
        push("ButtonPetGrowUp", "overSkin", "petPromote");

        //聊天窗TAB切换按钮
        push("ButtonChatTab", "upSkin", "tab01");
        push("ButtonChatTab", "downSkin", "tab01");
        push("ButtonChatTab", "disabledSkin", "rab01");
        push("ButtonChatTab", "overSkin", "tab01");
        push("ButtonChatTab", "selectedUpSkin", "tab02");

        //方向按钮
        push("ButtonDirection", "upSkin", "btn11");
        push("ButtonDirection", "downSkin", "btn12");
        push("ButtonDirection", "selectedUpSkin", "btn12");
        push("ButtonDirection", "disabledSkin", "btn11");
        push("ButtonDirection", "overSkin", "btn11");
        push("ButtonDirection", "unselectLabelColor", "127");
        push("ButtonDirection", "selectedLabelColor", "124");

        //区分按钮
        push("ButtonMiddle", "upSkin", "btn13");
        push("ButtonMiddle", "downSkin", "btn14");
        push("ButtonMiddle", "selectedUpSkin", "btn14");
        push("ButtonMiddle", "disabledSkin", "btn13");
        push("ButtonMiddle", "overSkin", "btn13");
        push("ButtonMiddle", "fontType", "124");
        push("ButtonMiddle", "unselectLabelColor", "127");
        push("ButtonMiddle", "selectedLabelColor", "124");

        //设置界面 单选按钮
        push("ButtonDot", "upSkin", "Set_danxuanbg");
        push("ButtonDot", "downSkin", "Set_danxuanbg");
        push("ButtonDot", "selectedUpSkin", "Set_danxuan");
        push("ButtonDot", "disabledSkin", "Set_danxuanbg");
        push("ButtonDot", "overSkin", "Set_danxuanbg");

        //任务追踪详细（方形按钮）
        push("ButtonTask", "upSkin", "btn6");
        push("ButtonTask", "downSkin", "btn6");
        push("ButtonTask", "selectedUpSkin", "btn6");
        push("ButtonTask", "disabledSkin", "btn6");
        push("ButtonTask", "overSkin", "btn6");

        //关闭按钮
        push("closeButton", "upSkin", "btn_close");
        push("closeButton", "downSkin", "btn_close");
        push("closeButton", "overSkin", "btn_close");

        //活动基础关闭按钮
        push("ActvityBasecloseButton", "upSkin", "bghd_2");
        push("ActvityBasecloseButton", "downSkin", "bghd_2");
        push("ActvityBasecloseButton", "overSkin", "bghd_2");

        //活动关闭按钮
        push("closeButtonActivity", "upSkin", "btn_close_cheng");
        push("closeButtonActivity", "downSkin", "btn_close_cheng");
        push("closeButtonActivity", "overSkin", "btn_close_cheng");

        // closeBtn is a different name from closeButton. The window styles below refer to
        // closeButton or closeButtonActivity, not to this one.
        push("closeBtn", "upSkin", "closebtn_up");
        push("closeBtn", "downSkin", "closebtn_press");
        push("closeBtn", "overSkin", "closebtn_up");

        //活动关闭按钮
        push("hdCloseBtn", "upSkin", "btn_close_cheng");
        push("hdCloseBtn", "downSkin", "btn_close_cheng");
        push("hdCloseBtn", "overSkin", "btn_close_cheng");

        //剧情跳过按钮
        push("skipButton", "upSkin", "icon_tiaoguo");
        push("skipButton", "downSkin", "icon_tiaoguo");
        push("skipButton", "overSkin", "icon_tiaoguo");

        // moneyLabel uses currency names as keys instead of state names; for example
        // getValue("moneyLabel", "gold") returns "money_3".
        push("moneyLabel", "gold", "money_3");
        push("moneyLabel", "copper", "money_1");
        push("moneyLabel", "bindgold", "money_2");
        push("moneyLabel", "bindcopper", "money_0");

        //复选按钮
        push("ToggleButton", "upSkin", "TabbedPane_top_tab_defaultImage");
        push("ToggleButton", "downSkin", "TabbedPane_top_tab_pressedImage");
        push("ToggleButton", "overSkin", "TabbedPane_top_tab_rolloverImage");
        push("ToggleButton", "selectedSkin", "TabbedPane_top_tab_pressedImage");

        //TAB标签页
        push("TabbedPane", "tabGap", "5");
        // tabGap is stored as the string "5". Callers that need a number must parse it themselves.
        push("TabbedPane", "contentRoundImage", "defaultBaseboard2");
        push("TabbedPane", "upSkin", "Button_defaultImage");
        push("TabbedPane", "downSkin", "Button_pressedImage");
        push("TabbedPane", "overSkin", "Button_defaultImage");
        push("TabbedPane", "selectedSkin", "Button_pressedImage");

        //check
        push("CheckBox", "upSkin", "CheckBox_defaultImage");
        push("CheckBox", "downSkin", "CheckBox_pressedImage");
        push("CheckBox", "overSkin", "CheckBox_rolloverImage");
        push("CheckBox", "disabledSkin", "CheckBox_disabledImage");

        // The selected* keys form a second set of four on top of the plain states. CheckBox,
        // CheckBoxquan, CheckBox1 and CheckBox_cheng each define the same eight keys.
        push("CheckBox", "selectedUpSkin", "CheckBox_selectedImage");
        push("CheckBox", "selectedDownSkin", "CheckBox_pressedSelectedImage");
        push("CheckBox", "selectedOverSkin", "CheckBox_rolloverSelectedImage");
        push("CheckBox", "selectedDisabledSkin", "CheckBox_disabledSelectedImage");

        //checkBox(全服聊天)
        push("CheckBoxquan", "upSkin", "chongzhizixuan_icon");
        // CheckBoxquan differs from CheckBox only in its upSkin value; the other seven entries are
        // the same.
        push("CheckBoxquan", "downSkin", "CheckBox_pressedImage");
        push("CheckBoxquan", "overSkin", "CheckBox_rolloverImage");
        push("CheckBoxquan", "disabledSkin", "CheckBox_disabledImage");

        push("CheckBoxquan", "selectedUpSkin", "CheckBox_selectedImage");
        push("CheckBoxquan", "selectedDownSkin", "CheckBox_pressedSelectedImage");
        push("CheckBoxquan", "selectedOverSkin", "CheckBox_rolloverSelectedImage");
        push("CheckBoxquan", "selectedDisabledSkin", "CheckBox_disabledSelectedImage");

        //check1
        push("CheckBox1", "upSkin", "CheckBox_defaultImage1");
        push("CheckBox1", "downSkin", "CheckBox_pressedImage");
        push("CheckBox1", "overSkin", "CheckBox_rolloverImage");
        push("CheckBox1", "disabledSkin", "CheckBox_disabledImage");

        push("CheckBox1", "selectedUpSkin", "CheckBox_selectedImage");
        push("CheckBox1", "selectedDownSkin", "CheckBox_pressedSelectedImage");
        push("CheckBox1", "selectedOverSkin", "CheckBox_rolloverSelectedImage");
        push("CheckBox1", "selectedDisabledSkin", "CheckBox_disabledSelectedImage");

        //CheckBox_黄(寻宝双倍活动界面用)
        push("CheckBox_cheng", "upSkin", "xydcj_xk");
        push("CheckBox_cheng", "downSkin", "CheckBox_pressedImage");
        push("CheckBox_cheng", "overSkin", "CheckBox_rolloverImage");
        push("CheckBox_cheng", "disabledSkin", "CheckBox_disabledImage");

        push("CheckBox_cheng", "selectedUpSkin", "xydcj_xg");
        push("CheckBox_cheng", "selectedDownSkin", "CheckBox_pressedSelectedImage");
        push("CheckBox_cheng", "selectedOverSkin", "CheckBox_rolloverSelectedImage");
        push("CheckBox_cheng", "selectedDisabledSkin", "CheckBox_disabledSelectedImage");

        //单选组件
        push("CheckDots", "normal", "Set_danxuanbg");
        // CheckDots uses normal and selected as keys, while RadioButton below stores the same two
        // values under upSkin and selectedUpSkin. A caller must use the key set that belongs to
        // the style name it asks for.
        push("CheckDots", "selected", "Set_danxuan");

        //单选组件
        push("CheckDots_huang", "normal", "kuang2_huang");
        push("CheckDots_huang", "selected", "kuang2xz_huang");

        //单选组件
        push("RadioButton", "upSkin", "Set_danxuanbg");
        push("RadioButton", "selectedUpSkin", "Set_danxuan");

        //进度条
        push("ProgressBar", "trackSkin", "jinducao");
        // Progress bar styles here use only trackSkin and barSkin, so asking them for a button
        // state key returns null.
        push("ProgressBar", "barSkin", "jindutiao1");

        //定制的进度条背景
        push("CustomProgressBarBg", "trackSkin", "customprogressBar_bg1");
        push("CustomProgressBarBg", "barSkin", "progressBar_fg2");

        //进度条(绿)
        push("ProgressBarGreen", "trackSkin", "progressBar_bg1");
        push("ProgressBarGreen", "barSkin", "progressBar_fg2");

        //血量进度
        push("ProgressBarHp", "trackSkin", "progressBar_bg2");
        push("ProgressBarHp", "barSkin", "progressBar_fg4");

        //怒气进度
        push("ProgressBarEnergy", "trackSkin", "progressBar_bg2");
        push("ProgressBarEnergy", "barSkin", "progressBar_fg5");

        //经验进度
        push("ProgressBarExp", "trackSkin", "progressBar_bg2");
        push("ProgressBarExp", "barSkin", "progressBar_fg6");

        //绿色小怪物血量
        push("ProgressBarGreenFac", "FacSkin", "ProgressBarGreen");


        //红色小怪物血量
        push("ProgressBarRedFac", "FacSkin", "ProgressBarRed");

        //下拉列表按钮
        push("ComboBox", "inputSkin", "CheckBox_defaultImage");
        // ComboBox's inputSkin reuses the value that CheckBox stores as its upSkin.
        push("ComboBox", "listSkin", "alert_bg");

        //输入框
        push("TextInput", "upSkin", "btnsmall_kuang");
        // TextInput defines only two states, so lookups for downSkin or overSkin on it return
        // null.
        push("TextInput", "disabledSkin", "btnsmall_kuang");

        //数字输入框
        push("NumberInput", "upSkin", "numberIcon");
        push("NumberInput", "overSkin", "numberIcon");
        push("NumberInput", "downSkin", "numberIcon");

        //世界按钮
        push("TabMapItem", "upSkin", "board3_1");
        push("TabMapItem", "downSkin", "board3_1");
        push("TabMapItem", "selectedUpSkin", "board3_2");
        push("TabMapItem", "disabledSkin", "board3_1");
        push("TabMapItem", "overSkin", "board3_1");
        push("TabMapItem", "selectedLabelColor", "106");
        push("TabMapItem", "unselectLabelColor", "109");
        //领取说明按钮
        push("openboxBtn", "upSkin", "openBoxIntroormal");
        push("openboxBtn", "downSkin", "openBoxIntroormal");
        push("openboxBtn", "selectedUpSkin", "openBoxIntroSeleted");
        push("openboxBtn", "disabledSkin", "openBoxIntroormal");
        push("openboxBtn", "overSkin", "openBoxIntroormal");
        //获得生活技能经验
        push("ProgressBarInfoExp", "trackSkin", "jinducao");
        push("ProgressBarInfoExp", "barSkin", "jindutiao1");
        //获得采矿经验
        push("ProgressBarInfoExp2", "trackSkin", "jinducao");
        push("ProgressBarInfoExp2", "barSkin", "jindutiao2");
        //下载或者解压进度条效果
        push("ProgressBarDownLoad", "trackSkin", "Jz_jiducao");
        push("ProgressBarDownLoad", "barSkin", "Jz_jidutiao");
        //宠物经验条
        push("ProgressBarPETExp", "trackSkin", "f-jindu");
        push("ProgressBarPETExp", "barSkin", "bar_fg_1");
        //礼包经验条
        push("RestrictedgiftExp", "trackSkin", "cj_jinducao_cheng");
        push("RestrictedgiftExp", "barSkin", "cj_jinducao2_cheng");
        //小按钮
        push("MiniButton", "upSkin", "btn1");
        push("MiniButton", "downSkin", "btn1");
        push("MiniButton", "disabledSkin", "btn1");
        push("MiniButton", "overSkin", "btn1");
        push("MiniButton", "selectedUpSkin", "btn1");
        //小按钮2
        push("MiniButton2", "upSkin", "btn0");
        push("MiniButton2", "downSkin", "btn0");
        push("MiniButton2", "disabledSkin", "btn0");
        push("MiniButton2", "overSkin", "btn0");
        push("MiniButton2", "selectedUpSkin", "btn0");
        //提交按钮
        push("ButtonSure", "upSkin", "btn3");
        push("ButtonSure", "downSkin", "btn3");
        push("ButtonSure", "disabledSkin", "btn3");
        push("ButtonSure", "overSkin", "btn3");
        push("ButtonSure", "selectedUpSkin", "btn3");
        push("ButtonSure", "fontType", "126");

        //取消按钮
        push("ButtonCancel", "upSkin", "btn4");
        push("ButtonCancel", "downSkin", "btn4");
        push("ButtonCancel", "disabledSkin", "btn4");
        push("ButtonCancel", "overSkin", "btn4");
        push("ButtonCancel", "selectedUpSkin", "btn4");
        push("ButtonCancel", "fontType", "107");

        //蓝色进度条
        push("ProgressBarBlue", "trackSkin", "jinducao");
        // ProgressBarBlue repeats the ProgressBar and ProgressBarInfoExp values under its own
        // name.
        push("ProgressBarBlue", "barSkin", "jindutiao1");

        //红色按钮
        push("ButtonRed", "upSkin", "tab1_1");
        push("ButtonRed", "downSkin", "tab1_1");
        push("ButtonRed", "selectedUpSkin", "tab4_2");
        push("ButtonRed", "disabledSkin", "tab1_1");
        push("ButtonRed", "overSkin", "tab1_1");

        //标准窗口
        push("window", "bgTitle", "window_title1");
        push("window", "bg", "window_bg3");
        // closeStyle's value is itself a style name defined above: getValue("window",
        // "closeStyle") gives "closeButton", and getValue("closeButton", "upSkin") then gives
        // "btn_close". The table does not follow this link; a caller must make the second lookup.
        // Renaming closeButton would leave this and the other window styles pointing at a name
        // with no entries.
        push("window", "closeStyle", "closeButton");

        //活动界面专用按钮
        push("ButtonSwitchActivity", "upSkin", "tab4_1");
        push("ButtonSwitchActivity", "downSkin", "tab4_1");
        push("ButtonSwitchActivity", "selectedUpSkin", "tab4_2");
        push("ButtonSwitchActivity", "disabledSkin", "tab4_1");
        push("ButtonSwitchActivity", "overSkin", "tab4_1");
        push("ButtonSwitchActivity", "selectedLabelColor", "60");
        push("ButtonSwitchActivity", "unselectLabelColor", "119");

        //活动按钮
        push("ButtonActivity", "upSkin", "btn7");
        push("ButtonActivity", "downSkin", "btn7");
        push("ButtonActivity", "selectedUpSkin", "btn7");
        push("ButtonActivity", "disabledSkin", "btn7");
        push("ButtonActivity", "overSkin", "btn7");

        //活动窗口
        push("WindowActvity", "bgTitle", "window_title1");
        push("WindowActvity", "bg", "window_bg3");
        push("WindowActvity", "closeStyle", "closeButton");

        //活动界面提示窗口
        push("HintWindowActvity", "bgTitle", "window_title_cheng");
        push("HintWindowActvity", "bg", "window_bg_cheng");
        push("HintWindowActvity", "closeStyle", "closeButtonActivity");

        //子窗口
        push("SubWindow", "bgTitle", "window_title1");
        push("SubWindow", "bg", "window_bg2");
        push("SubWindow", "closeStyle", "closeButton");
        // titleType appears only on the sub-window styles, again as a number string.
        push("SubWindow", "titleType", "110");

        //子界面 无任务追踪的主窗口（写死Instance）
        push("NewSubWindow", "bgTitle", "window_title1");
        push("NewSubWindow", "bg", "window_bg1");
        push("NewSubWindow", "closeStyle", "closeButton");
        push("NewSubWindow", "titleType", "110");
        //活动子窗口
        push("SubWindowActvity", "bgTitle", "window_title1");
        push("SubWindowActvity", "bg", "window_bg2");
        push("SubWindowActvity", "closeStyle", "closeButton");
        push("SubWindowActvity", "titleType", "120");

        //继续按钮
        push("ButtonChengWhile", "upSkin", "btn6");
        push("ButtonChengWhile", "downSkin", "btn6");
        push("ButtonChengWhile", "selectedUpSkin", "btn6");
        push("ButtonChengWhile", "disabledSkin", "btn6");
        push("ButtonChengWhile", "overSkin", "btn6");
        push("ButtonChengWhile", "fontType", "116");

        //退出按钮
        push("ButtonQuit", "upSkin", "btn5");
        push("ButtonQuit", "downSkin", "btn5");
        push("ButtonQuit", "selectedUpSkin", "btn5");
        push("ButtonQuit", "disabledSkin", "btn5");
        push("ButtonQuit", "overSkin", "btn5");
        push("ButtonQuit", "fontType", "126");
        //退出按钮new
        push("ButtonQuitnew", "upSkin", "btn6");
        push("ButtonQuitnew", "downSkin", "btn6");
        push("ButtonQuitnew", "selectedUpSkin", "btn6");
        push("ButtonQuitnew", "disabledSkin", "btn6");
        push("ButtonQuitnew", "overSkin", "btn6");
        push("ButtonQuitnew", "fontType", "107");
        //灰色按钮
        push("ButtonGray", "upSkin", "btn19");
        push("ButtonGray", "downSkin", "btn19");
        push("ButtonGray", "selectedUpSkin", "btn19");
        push("ButtonGray", "disabledSkin", "btn19");
        push("ButtonGray", "overSkin", "btn19");
        // Last entry of the fixed set. Anything added later goes through push after this build and
        // must not reuse a name/key pair listed here.
        push("ButtonGray", "fontType", "127");
    }

    /// <summary>
    /// Adds one name/key/value entry. If the table is not built yet it runs init first, so the
    /// fixed entries are already present before any outside addition.
    /// </summary>
    public static void push(string name, string key, string val)
    {
        if (dicCss == null)
        {
            init();
        }
        // Dictionary.Add throws ArgumentException when the key already exists. Pushing a pair that
        // init already set, or pushing the same pair twice, fails instead of overwriting, and no
        // method here replaces a value.
        dicCss.Add(getKey(name, key), val);
    }
    /// <summary>
    /// Forms the dictionary key by passing name, the FIX_CLONE separator and key to
    /// LanUtil.StringProfile. push and getValue both call it, which is what lets a stored entry be
    /// found again; building the key any other way would miss.
    /// </summary>
    private static string getKey(string name, string key)
    {
        return LanUtil.StringProfile(name,FIX_CLONE , key);
    }

    /// <summary>
    /// Looks up one property of one style. It builds the table on first use, so it can be called
    /// before anything else in this class.
    /// </summary>
    public static string getValue(string name, string key)
    {
        // Same lazy build as in push; without it the first lookup would use a null table.
        if (dicCss == null)
        {
            init();
        }
        // The empty-string start value does not survive a miss. TryGetValue always assigns its out
        // argument and sets it to null when the key is absent, so an unknown style name or key
        // yields null, not an empty string.
        string value = "";
        dicCss.TryGetValue(getKey(name, key), out value);
        // On a hit the stored string comes back exactly as pushed; for example
        // getValue("ButtonCancel", "fontType") returns "107". Callers must check for null before
        // using the result.
        return value;
    }


}
