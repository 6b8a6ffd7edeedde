/*
 * Gathers several hundred named string values into one class, grouped by game feature with #region
 * blocks. Nothing in the class reads or compares these strings. Any code that does works only with
 * the text of a value: two members with equal text are the same key, and renaming a member changes
 * nothing that runs. Within many features an S_-prefixed name sits beside an R_-prefixed name
 * whose value is the same word with s or r in front. Because every member is const, C# copies each
 * value into the code that uses it. An edited value therefore only reaches assemblies that are
 * recompiled afterwards.
 */
namespace AssemblyCSharp
{
	/// <summary>
	/// A non-static class with only const string members, so an instance would hold nothing and
	/// members are read as NotiConst.NAME. Only the values matter to any comparison. Keep each
	/// value exactly as written, including case, underscores and any odd spelling. Otherwise code
	/// that sends a key and code that looks it up will stop matching.
	/// </summary>
	public class NotiConst
	{
		/// <summary>
		/// These keys have no S_ or R_ prefix, and each value is the name rewritten as one
		/// camelCase word, so START_UP becomes "startUp" and MENU_OPEN becomes "menuOpen".
		/// </summary>
		public const string START_UP = "startUp";
		public const string MENU_OPEN = "menuOpen";
		public const string REFRESH_ROLE_DATA = "refreshRoleData";
		/// <summary>
		/// This value is all lower case, unlike the camelCase neighbours around it, so
		/// "retrunplayermsg" is the exact text any lookup must use.
		/// </summary>
		public const string RETRUNPLAYERMSG = "retrunplayermsg";
		/// <summary>
		/// SHOW_NPC_HEAD has the HIDE_NPC_HEAD key on the next line. HIDE_BOSS_HEAD has no matching
		/// show key anywhere in the class.
		/// </summary>
		public const string SHOW_NPC_HEAD = "showNpcHead";
		public const string HIDE_NPC_HEAD = "hideNpcHead";
		public const string HIDE_BOSS_HEAD = "hideBossHead";
		public const string SHOW_TASK = "showTask";
		public const string GET_FASHION_DRESS = "getFashionDress";
		public const string NOTICE_ICON_OPEN = "noticeIconOpen";
		/// <summary>
		/// SHOW_EXP_PANEL and HIDE_EXP_PANEL are two separate keys. EXP_PANEL_STATE further down
		/// holds "playerPanelstate", not a value built on "exp".
		/// </summary>
		public const string SHOW_EXP_PANEL = "showExpPanel";
		public const string HIDE_EXP_PANEL = "hideExpPanel";
		
		/// <summary>
		/// One key covers both directions in its name, but its value carries only the word show,
		/// and no other member holds a hide form of it.
		/// </summary>
		public const string HIDE_OR_SHOW_PHONE_INFO_PANEL = "showPhoneInfoPanel";
		
		/// <summary>
		/// UPDATE_NPC_HP has no partner. Player health uses UPDATE_PLAYER_HP further down with the
		/// different value "updatePlayerHp", so the two never collide.
		/// </summary>
		public const string UPDATE_NPC_HP = "updateNpcHp";
		
		public const string HIDE_TOP_MENU = "hideTopMenu";
		
		
		/// <summary>
		/// TASK_AND_TEAM_VISIBLE starts with a capital letter, unlike the camelCase values around
		/// it. CHANGE_SCENE_REFRESH_TASKANDTEAM on the next line goes back to a lower-case start.
		/// </summary>
		public const string TASK_AND_TEAM_VISIBLE = "TaskAndTeamVisible";
		public const string CHANGE_SCENE_REFRESH_TASKANDTEAM = "changeSceneRefreshTaskAndTeam";
		/// <summary>
		/// The FORCE_ variant on the next line holds a different string, so it is a separate key
		/// rather than a flag on this one.
		/// </summary>
		public const string TASK_TRACE_PANEL_FINGER_STATE = "taskTracePanelFingerState";
		public const string FORCE_TASK_TRACE_PANEL_FINGER_STATE = "forceTaskTracePanelFingerState";
		
		/// <summary>
		/// These two values are PascalCase. The three TOPRIGHT_ keys further down begin with
		/// lower-case "topright". HIDE_TOP_RIGHT_PANEL writes the same idea as "TopRight".
		/// </summary>
		public const string CHANGE_TOPRIGHT_STATE = "ChangeToprightState";
		public const string ENTER_TOPRIGHT_STATE = "EnterToprightState";
		//boss
		public const string REFU_BOSS_DATA = "REFU_BOSS_DATA";
		/// <summary>
		/// REFU_BOSS_DATA just above keeps its value equal to its upper-case name. These two R_
		/// keys use camelCase and have no S_ key with the same words.
		/// </summary>
		public const string R_UPDATE_MAIN_BOSS_HURT = "rUpdateMainBossHurt";
		public const string R_UPDATE_BOSS_BE_ATTACK = "rUpdateBossBeAttack";
		
		/// <summary>
		/// S_CHANGE_TASK_VIEW has no R_ partner; no member holds "rChangeTaskView".
		/// </summary>
		public const string S_CHANGE_TASK_VIEW = "sChangeTaskView";
		
		/// <summary>
		/// This is the first s/r pair. Both values are the same word, here GetResTips, with a
		/// leading s for the S_ name and a leading r for the R_ name. Many later features follow
		/// this shape.
		/// </summary>
		public const string S_GETRESTIPS = "sGetResTips";
		public const string R_GETRESTIPS = "rGetResTips";
		
		/// <summary>
		/// Another s/r pair, on the word OneKeyStrong. S_STRONG_INFO in the character region uses a
		/// different word, so it is a different key.
		/// </summary>
		public const string S_ONEKEYSTRONG = "sOneKeyStrong";
		public const string R_ONEKEYSTRONG = "rOneKeyStrong";
		
		/// <summary>
		/// All three values start with lower-case "topright" and then end differently: StateNow,
		/// ArrowStateNow and UpdateIcon. Exact comparison tells them apart.
		/// </summary>
		public const string TOPRIGHT_STATE_NOW = "toprightStateNow";
		public const string TOPRIGHT_ARROW_STATE_NOW = "toprightArrowStateNow";
		public const string TOPRIGHT_UPDATE_ICON = "toprightUpdateIcon";
		
		/// <summary>
		/// PascalCase value. The daily-task region further down also starts several values with a
		/// capital, such as "RefreshTaskDailyRed".
		/// </summary>
		public const string TASK_DAILY_BUBBLE_STATE = "TaskDailyBubbleState";
		
		/// <summary>
		/// FUNCTION_PREVIEW_UPDATE has no partner. The function-open keys in the task region use a
		/// separate "FunctionOpen" start.
		/// </summary>
		public const string FUNCTION_PREVIEW_UPDATE = "functionPreviewUpdate";
		
		/// <summary>
		/// UPDATE_BE_ATTACKED_LIST starts with a capital and UPDATE_MAP_LABEL with a lower-case
		/// letter. Default string equality in .NET is case-sensitive, so that difference counts.
		/// </summary>
		public const string UPDATE_BE_ATTACKED_LIST = "UpdateBeAttackedList";
		public const string UPDATE_MAP_LABEL = "updateMapLabel";
		
		/// <summary>
		/// Player stat keys map to update, then Player, then the stat, so UPDATE_PLAYER_MP becomes
		/// "updatePlayerMp" and UPDATE_PLAYER_COMPANION becomes "updatePlayerCompanion".
		/// </summary>
		public const string UPDATE_PLAYER_HP = "updatePlayerHp";
		public const string UPDATE_PLAYER_MP = "updatePlayerMp";
		public const string UPDATE_PLAYER_COMPANION = "updatePlayerCompanion";
		public const string UPDATE_PLAYER_EXP = "updatePlayerExp";
		/// <summary>
		/// PLAYER_EXP_ADD is PascalCase ("PlayerExpAdd"), so it differs from UPDATE_PLAYER_EXP
		/// above in case as well as wording.
		/// </summary>
		public const string PLAYER_EXP_ADD = "PlayerExpAdd";
		public const string UPDATE_PLAYER_LEVEL = "updatePlayerLevel";
		public const string UPDATE_PLAYER_CAREER = "updatePlayerCareer";
		/// <summary>
		/// The value ends in a lower-case "eff", so "playPlayerCareereff" is the exact text to
		/// match.
		/// </summary>
		public const string PLAY_PLAYER_CAREER_EFF = "playPlayerCareereff";
		/// <summary>
		/// S_GET_WORLD_LEVEL has no R_ partner. UPDATE_WORLD_LEVEL on the next line is the only
		/// other world-level value.
		/// </summary>
		public const string S_GET_WORLD_LEVEL = "sGetWorldLevel";
		public const string UPDATE_WORLD_LEVEL = "updateWorldLevel";
		
		public const string UPDATE_PLAYER_FIGHTING = "updatePlayerFighting";
		
		/// <summary>
		/// The value "hideAllMainPanel" is longer than the name HIDE_ALL, so search for the value
		/// when looking for other uses.
		/// </summary>
		public const string HIDE_ALL = "hideAllMainPanel";
		public const string HIDE_TASK_TEAM = "hideTaskTeam";
		
		/// <summary>
		/// Both hell progress values start with "hellPropress". UPDATE_HELL_PROGRESS in the hell
		/// region holds "updateHellProgress", which is a separate key.
		/// </summary>
		public const string HELL_PROPRESS_STATE = "hellPropressState";
		public const string HELL_PROPRESS_SHOW_EFFECT = "hellPropressShowEffect";
		public const string HIDE_TOP_RIGHT_PANEL="hideTopRightPanel";
		public const string HIDE_MINI_CHAT="hideMiniChat";
		/// <summary>
		/// Three S_ movement keys with no R_ partners. "sPlayerJump" is a prefix of
		/// "sPlayerJumpOver", so only exact comparison keeps those two apart.
		/// </summary>
		public const string S_PLAYER_JUMP = "sPlayerJump";
		public const string S_PLAYER_JUMP_OVER = "sPlayerJumpOver";
		public const string S_PLAYER_SLIDE = "sPlayerSlide";
		/// <summary>
		/// S_FUBEN_RANK_DATA is camelCase. S_AIFUBEN_RANKDATA further down holds a value equal to
		/// its upper-case name, so the two styles never meet.
		/// </summary>
		public const string S_FUBEN_RANK_DATA = "sFubenRankData";
		/// <summary>
		/// HOOK_ICON_STATE and CHANGE_HOOK_STATES are separate from HOOK_SHOW below and from the S_
		/// and R_ keys in the hook region.
		/// </summary>
		public const string HOOK_ICON_STATE = "hookIconState";
		
		public const string CHANGE_HOOK_STATES = "changeHookStates";
		
		
		/// <summary>
		/// S_SERVER_TIME has no R_ partner. R_GET_TIME in the team region holds "rgettime", which
		/// is a different word.
		/// </summary>
		public const string S_SERVER_TIME = "sServerTime";
		
		/// <summary>
		/// No S_ key matches R_UPDATE_SINGLE_ICON_TIPS. R_UPDATE_SINGLE_ITEM in the fashion region
		/// holds the unrelated "updateSingleItem".
		/// </summary>
		public const string R_UPDATE_SINGLE_ICON_TIPS = "rUpdateSingleIconTips";
		
		public const string HIDE_SETTING_ICON = "hideSettingIcon";
		
		public const string IGNORE_TIPS_ITEM = "ignoreTipsItem";
		
		/// <summary>
		/// The value ends in lower-case "info", so "sTipIconinfo" must be used as written.
		/// </summary>
		public const string S_TIP_ICON_INFO = "sTipIconinfo";
		
		/// <summary>
		/// S_CLICK_TIP_ICON is a separate key from S_TIP_ICON_INFO above; the two values share only
		/// the "TipIcon" part.
		/// </summary>
		public const string S_CLICK_TIP_ICON = "sClickTipIcon";
		
		public const string HIDE_OR_SHOW_BOTTOM = "hideOrShowBottom";
		
		/// <summary>
		/// S_BATTLE_MODE and R_BATTLE_MODE form an s/r pair. HIDE_FIGHT_MODE_WINDOW further down
		/// holds "hideFightModeWindow" and shares no value with them.
		/// </summary>
		public const string S_BATTLE_MODE = "sBattleMode";
		public const string R_BATTLE_MODE = "rBattleMode";
		
		
		/// <summary>
		/// "showMiniMap" is separate from the scene region's S_MINI_MAP_OPEN ("sMiniMapOpen") and
		/// CLOSE_MINI_MAP ("closeMiniMap").
		/// </summary>
		public const string SHOW_MINI_MAP = "showMiniMap";
		
		public const string SHOW_MINI_ANNNOUNCE = "showAnnounce";
		
		public const string SHOW_BOSS_SKILL_BAR = "showBossSkillBar";
		
		
		/// <summary>
		/// One of the few snake_case values. "hook_show" has to be matched with its underscore.
		/// </summary>
		public const string HOOK_SHOW = "hook_show";
		
		
		/// <summary>
		/// Three keys begin with "playerPanel": "playerPanel", "playerPanelNow" and
		/// "playerPanelstate". Exact comparison separates them, but a prefix test on "playerPanel"
		/// would match all three.
		/// </summary>
		public const string HIDE_OR_SHOW_PLAYER_PANEL = "playerPanel";
		
		public const string HIDE_OR_SHOW_PLAYER_PANEL_NOW = "playerPanelNow";
		
		/// <summary>
		/// This value belongs to the playerPanel family above rather than to the exp panel keys
		/// near the top of the class.
		/// </summary>
		public const string EXP_PANEL_STATE = "playerPanelstate";
		
		/// <summary>
		/// S_REDPOINT_INFO has no R_ partner. S_GETREDPOINTDATA in the equipment area holds the
		/// all-lower-case "sgetredpointdata" and is a separate key.
		/// </summary>
		public const string S_REDPOINT_INFO = "sRedpointInfo";

		
		/// <summary>
		/// An s/r pair for online data. The two keys after it use underscored values with different
		/// words ("s_GetOnLineUnit", "r_ClacOnLineTime"), so they are not an s/r pair.
		/// </summary>
		public const string S_GETONLINEDATA = "sGetOnLineData";
		
		public const string R_GETONLINEDATA = "rGetOnLineData";

	
		/// <summary>
		/// Written as "s_GetOnLineUnit", with an underscore after the s that the pair above does
		/// not have.
		/// </summary>
		public const string S_GETONLINEUNIT = "s_GetOnLineUnit";
		
		public const string R_CLACONLINETIME = "r_ClacOnLineTime";
		
		public const string LOGIN_OPEN_WINDOW = "loginOpenWindow";
	
		/// <summary>
		/// Three scene-change keys with separate values. SCENE_ENTER and SCENE_ENTER_AFTER below
		/// differ only by a suffix, so only exact comparison keeps them apart.
		/// </summary>
		public const string S_SCENE_CHANGE_EXIT = "sSceneChangeExit";

		public const string S_SCENE_CHANGE_ENTRY = "sSceneChangeEntry";

		public const string R_SCENE_CHANGED = "rSceneChanged";

		public const string SCENE_ENTER = "sceneEnter";
		

		public const string SCENE_ENTER_AFTER = "sceneEnterAfter";
		
		/// <summary>
		/// Underscored values: "hide_VipIcon" keeps a capital V after the underscore, while
		/// "change_monster" on the next line is all lower case.
		/// </summary>
		public const string HIDEVIPICON = "hide_VipIcon";
		public const string CHANGE_MONSTER="change_monster";
		
		public const string HIDE_FIGHT_MODE_WINDOW="hideFightModeWindow";
		
		#region chat
		
		/// <summary>
		/// The chat region opens with three S_ keys that have no R_ partner anywhere in the class.
		/// </summary>
		public const string S_GET_OPENED_MODULES = "sGetOpenedModules";
		
		public const string S_GET_GENERAL_INFO = "sGetGeneralInfo";
		
		public const string S_CONNECT_CHATSERVER = "sConnectChatServer";
		
		/// <summary>
		/// The public and private send keys are separate values. The friend region's "SprivateChat"
		/// and "RprivateChat" differ from "sSendMsgPrivate" by more than case.
		/// </summary>
		public const string S_SENDMSG_PUBLIC = "sSendMsgPublic";
		
		public const string S_SENDMSG_PRIVATE = "sSendMsgPrivate";
		
		/// <summary>
		/// Two s/r history pairs. In each pair the text after the first letter is identical, so
		/// changing that text means editing both members together.
		/// </summary>
		public const string S_UNIFHISTORY_MSG = "sUnifHsitoryMsg";
		
		public const string R_UNIFHISTORY_MSG = "rUnifHsitoryMsg";
		
		public const string S_PRIVHISTORY_MSG = "sPrivHsitoryMsg";
		
		public const string R_PRIVHISTORY_MSG = "rPrivHsitoryMsg";
		
		/// <summary>
		/// An s/r voice pair. Search for the value "sVoiceMsg" when tracing uses, because the
		/// member name is spelled differently.
		/// </summary>
		public const string S_VOICR_MSG = "sVoiceMsg";
		
		public const string R_VOICR_MSG = "rVoiceMsg";
		
		/// <summary>
		/// "sSendHorn" (S_SEND_HORN below) is a prefix of "sSendHornMsg", and "sSendFlaunt" is a
		/// prefix of "sSendFlauntMsg". These keys are distinct only under exact comparison.
		/// </summary>
		public const string S_SENDHORNMSG = "sSendHornMsg";
		
		public const string S_SENDFLAUNTMSG = "sSendFlauntMsg";
		
		/// <summary>
		/// Four chat message values all start with "chatMsg". Only the remainder tells normal,
		/// horn, broadcast and private apart.
		/// </summary>
		public const string CHAT_MSG_NORMAL="chatMsgNormal";
		
		public const string CHAT_MSG_HORN="chatMsgHorn";
		
		public const string CHAT_MSG_BROADCAST="chatMsgBroadcast";
		
		public const string CHAT_MSG_PRIVATE="chatMsgPrivate";
		
		/// <summary>
		/// Chat UI keys whose values start with lower-case "chat". CHAT_UI_OPEN further down is
		/// PascalCase ("ChatUIOpen").
		/// </summary>
		public const string CHAT_OPEN_CLOSE="chatOpenClose";
		
		public const string CHAT_OPEN_PRIVATECHAT="chatOpenPrivtae";
		
		public const string CHAT_NOTICE_CHANGE="chatNoticeChange";
		
		public const string CHAT_SELECT_MENU="chatSelectMenu";
		
		public const string S_SEND_FLAUNT = "sSendFlaunt";
		
		public const string S_SEND_HORN = "sSendHorn";
		
		/// <summary>
		/// An s/r pair for flaunt info. S_BUY_HORN below has no R_ partner.
		/// </summary>
		public const string S_GET_FLAUNTINFO = "sGetFlauntInfo";
		
		public const string R_GET_FLAUNTINFO = "rGetFlauntInfo";
		
		public const string S_BUY_HORN = "sBuyHorn";
		
		/// <summary>
		/// S_CHAT_CONTENT and R_CHAT_CONTENT form an s/r pair even though CHAT_UI_OPEN is declared
		/// between them; declaration order has no effect on any value.
		/// </summary>
		public const string S_CHAT_CONTENT = "sChatContent";
		
		public const string CHAT_UI_OPEN ="ChatUIOpen";
		
		public const string R_CHAT_CONTENT = "rChatContent";
		
		public const string S_GM_COMMAND = "sGMCommand";
		
		/// <summary>
		/// These two values put a lower-case verb straight after the s ("ssendEquipInfo",
		/// "sgetEquipInfo"), unlike the capitalised verbs in most chat values.
		/// </summary>
		public const string S_SENDEQUIPINFO = "ssendEquipInfo";
		
		public const string S_GETEQUIPINFO = "sgetEquipInfo";
		
		/// <summary>
		/// The value is "sToTeamChatContent". S_GETCHATLIMITLEVEL below again uses a lower-case
		/// verb after s ("sgetChatLimitLevel").
		/// </summary>
		public const string S_TOTEAMCHATCONTENE = "sToTeamChatContent";
		
		public const string S_GETCHATLIMITLEVEL = "sgetChatLimitLevel";
		#endregion
		
		
		#region cs:邮件
		
		//邮件列表
		public const string S_MIALLIST = "sMailList";
		
		/// <summary>
		/// The mail list pair. The member names are spelled differently from the values, which read
		/// "sMailList" and "rMailList", so search by value.
		/// </summary>
		public const string R_MIALLIST = "rMailList";
		
		//邮件详情
		public const string S_MIALDETAIL_INFO = "sMailDetailInfo";
		
		/// <summary>
		/// An s/r pair for a single mail's details, with the same naming difference between members
		/// and values as the list pair.
		/// </summary>
		public const string R_MIALDETAIL_INFO = "rMailDetailInfo";
		
		//放入附件
		public const string S_PUTITEM_INMAIL = "sPutItemInMail";
		
		//提取附件
		public const string S_MAIL_SUBMITATTACHMENT = "sSubmitAttachment";
		
		/// <summary>
		/// Attachment keys come as a single pair and an all pair. The all values insert "All" after
		/// "Submit", which keeps "sSubmitAttachment" and "sSubmitAllAttachment" distinct.
		/// </summary>
		public const string R_MAIL_SUBMITATTACHMENT = "rSubmitAttachment";
		
		public const string S_MAIL_SUBMITALLATTACHMENT = "sSubmitAllAttachment";
		

		public const string R_MAIL_SUBMITALLATTACHMENT = "rSubmitAllAttachment";
		
		//删除邮件
		public const string S_DELETEMAIL = "sDeleteMail";
		
		/// <summary>
		/// The value writes ALL in capitals ("sALLDeleteMail"). Only one R_ delete key follows the
		/// two S_ delete keys.
		/// </summary>
		public const string S_ALLDELETEMAIL = "sALLDeleteMail";
		
		public const string R_DELETEMAIL = "rDeleteMail";
		
		//发送邮件
		public const string S_SEND_MAIL = "sSendMail";
		
		public const string R_SEND_MAIL = "rSendMail";
		
		//有新邮件图标
		public const string HAVE_NEW_MAIL = "haveNewMail";
		
		/// <summary>
		/// R_SET_MAIL is all lower case and R_UPDATABTN uses an underscore ("r_updatabtn"); neither
		/// has an S_ partner.
		/// </summary>
		public const string R_SET_MAIL = "rsetmail";
		public const string R_UPDATABTN = "r_updatabtn";
		//消除新邮件图标
		public const string HIDE_NEW_MAIL = "hideNewMail";
		
		//消除新意见图标
		public const string HIDE_NEW_OPINION = "hideNewOpinion";
		
		//打开邮件
		public const string SHOW_MAIL = "ShowMail";

		#endregion
		
		#region 技能
		
		/// <summary>
		/// Skill list and skill upgrade are s/r pairs. The scheme, description and position keys
		/// that follow have no R_ partner.
		/// </summary>
		public const string S_SKILL_LIST = "sSkillList";
		
		public const string R_SKILL_LIST = "rSkillList";
		
		public const string S_SKILL_UPGRADE = "sSkillUpgrade";
		
		public const string R_SKILL_UPGRADE = "rSkillUpgrade";
		
		public const string UPDATE_SKILL_SCHEME = "updateSkillScheme";

		public const string S_CHANGE_SKILLSCHEME = "sChangeSkillScheme";
		
		/// <summary>
		/// The value is "sSelectSkill", without the "ed" that the name has.
		/// </summary>
		public const string S_SELECTED_SKILL = "sSelectSkill";

		public const string UPDATE_SKILL_DESC = "updateSkillDesc";

		/// <summary>
		/// This value has no leading s ("changeSkillPos"), unlike every other S_ value in the skill
		/// region.
		/// </summary>
		public const string S_CHANGE_SKILL_POS = "changeSkillPos";

		public const string SKILL_UPDATE_SP = "skillUpdateSP";
		
		/// <summary>
		/// A skill cooldown s/r pair with CD in capitals inside the value ("sSkillCDList").
		/// </summary>
		public const string S_SKILL_CD_LIST = "sSkillCDList";
		
		public const string R_SKILL_CD_LIST = "rSkillCDList";
		
		public const string UPDATE_SKILL_ANGER_STATE = "updateSkillAngerState";
		
		/// <summary>
		/// A reiki skill s/r pair; it closes the skill region.
		/// </summary>
		public const string S_GET_REIKI_SKILL = "sGetReikiSkill";

		public const string R_GET_REIKI_SKILL = "rGetReikiSkill";
		#endregion
		
		
		#region vip
		
		/// <summary>
		/// S_VIP_INFO and R_VIP_INFO form an s/r pair even though the gold invest pair is declared
		/// between them.
		/// </summary>
		public const string S_VIP_INFO = "sVipInfo";
		
		public const string S_GOLD_INVEST = "sGoldInvest";
		
		public const string R_GOLD_INVEST = "rGoldInvest";
		
		public const string R_VIP_INFO = "rVipInfo";

		public const string VIP_CHANGE = "vipChange";
		
		/// <summary>
		/// The value puts the verb first ("sOpenVip"), the reverse of the word order in the name.
		/// </summary>
		public const string S_VIP_OPEN = "sOpenVip";
		
		public const string S_CHARGE_INFO = "sChargeInfo";	
		
		public const string R_CHARGE_INFO = "rChargeInfo";

		/// <summary>
		/// S_CHANGEREDPOINT has no R_ partner, and its value "sChangeRedPoint" matches no other
		/// red-point key.
		/// </summary>
		public const string S_CHANGEREDPOINT = "sChangeRedPoint";
		
		/// <summary>
		/// Gold investment has four separate S_ values: "sGoldInvest", "sGetInvestGold",
		/// "sInvestGold" and "sUpdateInvestGold". They differ in word order and verb, so each must
		/// be used through its own constant.
		/// </summary>
		public const string S_GET_INVESTGOLD = "sGetInvestGold";
		
		public const string R_GET_INVESTGOLD = "rGetInvestGold";
		
		/// <summary>
		/// Month card keys follow the same pattern with "sGetMonthCard", "sInvestMonthCard",
		/// "sGetMonthCardRebate" and "sUpdateMonthCard". "sGetMonthCard" is a prefix of the rebate
		/// value.
		/// </summary>
		public const string S_GET_MONTHCARD = "sGetMonthCard";

		public const string R_GET_MONTHCARD = "rGetMonthCard";		
		
		public const string S_INVESTGOLD = "sInvestGold";
		
		public const string R_INVESTGOLD = "rInvestGold";
		
		public const string S_GET_GOLDREBATE = "sGetGoldRebate";
		
		public const string R_GET_GOLDREBATE = "rGetGoldRebate";

		public const string S_INVESTMONTHCARD = "sInvestMonthCard";
		
		public const string R_INVESTMONTHCARD = "rInvestMonthCard";
		
		public const string S_GET_MONTHCARDREBATE = "sGetMonthCardRebate";
		
		public const string R_GET_MONTHCARDREBATE = "rGetMonthCardRebate";
		
		public const string S_UPDATEINVESTGOLD = "sUpdateInvestGold";
		
		public const string S_UPDATEMONTHCARD = "sUpdateMonthCard";
		
		/// <summary>
		/// Gifts have an extra R_ key whose value adds "Error" to "rGetGifts", so a prefix test on
		/// "rGetGifts" would catch both.
		/// </summary>
		public const string S_GET_GIFTS = "sGetGifts";
		
		public const string R_GET_GIFTS = "rGetGifts";
		
		public const string R_GET_GIFTS_ERROR = "rGetGiftsError";
		
		public const string S_BUY_VIPCARD = "sBuyVipCard";
		
		public const string R_BUY_VIPCARD = "rBuyVipCard";
		

		/// <summary>
		/// UPDATE_VIP_TYPE and CHANGE_VIP_TYPE are separate values with no S_ or R_ prefix.
		/// </summary>
		public const string UPDATE_VIP_TYPE = "updateVipType";

		public const string CHANGE_VIP_TYPE = "changeVipType";
		
		/// <summary>
		/// Fashion get and use are s/r pairs. "sGetFashion" is also a prefix of
		/// S_GET_FASHION_PRICE's "sGetFashionPrice" in the fashion region.
		/// </summary>
		public const string S_GETFASHION = "sGetFashion";
		
		public const string R_GETFASHION = "rGetFashion";
		
		public const string S_USEFASHION = "sUseFashion";
		
		public const string R_USEFASHION = "rUseFashion";

		/// <summary>
		/// An s/r VIP price pair. R_VIPUPGRADE below has no S_ partner.
		/// </summary>
		public const string S_GETVIPPRICE = "sGetVipPrice";
		
		public const string R_GETVIPPRICE = "rGetVipPrice";
		
		public const string R_VIPUPGRADE = "rVipUpgrade";
		
		#endregion
		
		#region 坐骑
		//坐骑信息
		public const string S_GET_MOUNTINFO = "sGetMountInfo";
		/// <summary>
		/// In this mount region each Chinese comment is followed by an S_/R_ pair whose values
		/// differ only in the first letter.
		/// </summary>
		public const string R_GET_MOUNTINFO = "rGetMountInfo";
		//坐骑进化
		public const string S_MOUNT_EVOLUTION = "sMountEvolution";
		public const string R_MOUNT_EVOLUTION = "rMountEvolution";
		//坐骑骑上
		public const string S_SITON_MOUNT = "sSitonMount";
		public const string R_SITON_MOUNT = "rSitonMount";
		//坐骑下马
		public const string S_GETOFF_MOUNT = "sGetOffMount";
		public const string R_GETOFF_MOUNT = "rGetOffMount";
		//切换坐骑
		public const string S_CHOOSE_MOUNT = "sChooseMount";
		public const string R_CHOOSE_MOUNT = "rChooseMount";
		//查看其他人骑信息
		public const string S_OTHER_PEIMOUNTINFO = "sOtherPetMountInfo";
		/// <summary>
		/// The member names use PEI where the value says Pet ("rOtherPetMountInfo"). S_GET_PEIINFO
		/// further down follows the same pattern.
		/// </summary>
		public const string R_OTHER_PEIMOUNTINFO = "rOtherPetMountInfo";
		#endregion

		#region 坐骑(new)
		/// <summary>
		/// The newer ride region opens with five S_ keys. Only S_RIDE_CHANGESHOW has an R_ key with
		/// a related value further down.
		/// </summary>
		public const string S_RIDE_INFO = "sRideInfo";
		public const string S_RIDE_BREED = "sBreedRide";
		public const string S_RIDE_BREED_AUTO = "sAutoBreedRide";
		public const string S_RIDE_USE_STONE = "sUseRideStone";
		/// <summary>
		/// S_RIDE_CHANGESHOW holds the short "sChangeShow", while R_RIDE_CHANGESHOW holds
		/// "rRideChangeShow", so the two values differ by more than their first letter.
		/// </summary>
		public const string S_RIDE_CHANGESHOW = "sChangeShow";

		/// <summary>
		/// A ride change-state s/r pair, plus REFRESH_RIDE, which has no prefix.
		/// </summary>
		public const string S_RIDE_CHANGESTATE = "sRideChangeState";
		public const string R_RIDE_CHANGESTATE = "rRideChangeState";
		public const string REFRESH_RIDE = "refreshRide";

		public const string R_RIDE_CHANGESHOW = "rRideChangeShow";

		/// <summary>
		/// Ride fashion level-up comes in a plain form and an Auto form. For both S_ and R_, the
		/// plain value is a prefix of the Auto value.
		/// </summary>
		public const string S_RIDE_FASHION_LEVEL_UP = "sRideFashionLevelUp";
		public const string R_RIDE_FASHION_LEVEL_UP = "rRideFashionLevelUp";
		public const string S_RIDE_FASHION_LEVEL_UP_AUTO = "sRideFashionLevelUpAuto";
		public const string R_RIDE_FASHION_LEVEL_UP_AUTO = "rRideFashionLevelUpAuto";
		public const string S_RIDE_FASHION_ACTIVE = "sRideFashionActive";
		public const string R_RIDE_FASHION_ACTIVE = "rRideFashionActive";		
		
		/// <summary>
		/// Fayin operations are s/r pairs for info, inlay, decompose, exchange and level up. Each
		/// value is s or r, then Fayin, then the operation word.
		/// </summary>
		public const string S_FAYIN_INFO = "sFayinInfo";
		
		public const string R_FAYIN_INFO = "rFayinInfo";
		
		public const string S_FAYIN_INLAY = "sFayinInlay";
		
		public const string R_FAYIN_INLAY = "rFayinInlay";
		
		public const string S_FAYIN_DECOMPOSE = "sFayinDecompose";
		
		public const string R_FAYIN_DECOMPOSE = "rFayinDecompose";
		
		public const string S_FAYIN_EXCHANGE = "sFayinExchange";

		public const string R_FAYIN_EXCHANGE = "rFayinExchange";
		
		public const string S_FAYIN_LEVELUP = "sFayinLevelUp";
		 
		public const string R_FAYIN_LEVELUP = "rFayinLevelUp";
		
		
		
		/// <summary>
		/// Five UPDATE_FAYIN_ keys with camelCase values. "updateFayinDataBag" extends
		/// "updateFayinData" by "Bag".
		/// </summary>
		public const string UPDATE_FAYIN_UNLOCK = "updateFayinUnlock";
		
		public const string UPDATE_FAYIN_DATA = "updateFayinData";
		
		public const string UPDATE_FAYIN_DATA_BAG = "updateFayinDataBag";
		 
		public const string UPDATE_FAYIN_TELVAREL_HUA = "updateFayinTelvarelHua";
		
		public const string UPDATE_FAYIN_PIECE = "updateFayinPiece";
		
		
		
		public const string S_GET_FAYIN_AWARD = "sGetFayinAward";
		 
		
		public const string R_GET_FAYIN_AWARD = "rGetFayinAward";
		
		/// <summary>
		/// PascalCase lottery values. FAYIN_ONELOTTERY and FAYIN_TENLOTTERY lack the "Buy" of
		/// FAYIN_BUY_ONELOTTERY and FAYIN_BUY_TENLOTTERY in the pack region, so they are separate
		/// keys.
		/// </summary>
		public const string UPDATE_FAYIN_LOTTERY = "UpdateFayinLottery";
		
		public const string FAYIN_ONELOTTERY = "FayinOneLottery";
		
		public const string FAYIN_TENLOTTERY = "FayinTenLottery";
		
		
		/// <summary>
		/// Equip award and equip award bag are s/r pairs. For both S_ and R_, "GetEquipAward" is a
		/// prefix of "GetEquipAwardBag".
		/// </summary>
		public const string S_GET_EQUIP_AWARD = "sGetEquipAward";
		
		public const string R_GET_EQUIP_AWARD = "rGetEquipAward";
		
		public const string S_GET_EQUIPAWARD_BAG = "sGetEquipAwardBag";
		
		public const string R_GET_EQUIPAWARD_BAG = "rGetEquipAwardBag";
		
		public const string S_GET_CREDITSSHOP = "sGetCreditsShop";
		
		public const string R_GET_CREDITSSHOP = "rGetCreditsShop";
		
		/// <summary>
		/// Equip lottery keys mirror the fayin ones with Equip in place of Fayin.
		/// R_GET_EQUIP_LOTTERYLIST has no S_ partner.
		/// </summary>
		public const string EQUIP_ONELOTTERY = "EquipOneLottery";
		
		public const string EQUIP_TENLOTTERY = "EquipTenLottery";
		 
		public const string R_GET_EQUIP_LOTTERYLIST = "rGetEquipLotteryList";
		
		/// <summary>
		/// The one and all take-out keys have no prefix; a single R_TAKEOUT_EQUIP follows them.
		/// </summary>
		public const string TAKEOUT_ONEEQUIP = "takeoutOneEquip";
		
		public const string TAKEOUT_ALLEQUIP = "takeoutAllEquip";
		
		public const string R_TAKEOUT_EQUIP = "rTakeoutEquip";
		
		/// <summary>
		/// This value begins with the s of "score" itself, not a separate leading s.
		/// R_SCORE_EXCHANGE puts r in front of the same word, giving "rScoreExchange".
		/// </summary>
		public const string S_SCORE_EXCHANGE = "scoreExchange";
		
		public const string R_SCORE_EXCHANGE = "rScoreExchange";
		
		
		/// <summary>
		/// Equip CJ affiche and person are s/r pairs, with CJ kept in capitals inside the values.
		/// </summary>
		public const string S_GETEQUIPCJ_AFFICHE = "sGetEquipCJAffiche";
		
		public const string R_GETEQUIPCJ_AFFICHE = "rGetEquipCJAffiche";
		
		
		public const string S_EQUIPCJ_PERSON = "sEquipCJPerson";
		
		public const string R_EQUIPCJ_PERSON = "rEquipCJPerson";
		
		
		/// <summary>
		/// An equip max info s/r pair, plus a third key whose value appends "totip" to the R_
		/// value.
		/// </summary>
		public const string S_GETEQUIPMAX_INFO = "sGetEquipMaxInfo";
		
		public const string R_GETEQUIPMAX_INFO = "rGetEquipMaxInfo";
		
		public const string R_GETEQUIPMAX_INFOTOTIP = "rGetEquipMaxInfototip";
		
		
		/// <summary>
		/// A pet info s/r pair whose values say Pet.
		/// </summary>
		public const string S_GET_PEIINFO = "sGetPetInfo";
		
		public const string R_GET_PEIINFO ="rGetPetInfo";
		
		
		/// <summary>
		/// Both pet list values keep a capital I ("sGetPetLIst", "rGetPetLIst"), and lookups must
		/// match that.
		/// </summary>
		public const string S_GET_PETLIST = "sGetPetLIst";
		
		public const string R_GET_PETLIST = "rGetPetLIst";


		public const string S_CHANGE_PETNAME = "sChangePetName";

		public const string R_CHANGE_PETNAME = "rChangePetName";
		
		
		public const string S_FREE_PETLIFE = "sFreePetLife";
		
		public const string R_FREE_PETLIFE = "rFreePetLife";
		
		
		/// <summary>
		/// S_FIGHTORSITE_PET has no R_ partner; its value is "sFightOrSitePet".
		/// </summary>
		public const string S_FIGHTORSITE_PET = "sFightOrSitePet";
		
		/// <summary>
		/// "sPromotoPetGrowUp" and "sGetPetGrowUp" start two separate s/r pairs that share the
		/// PetGrowUp ending.
		/// </summary>
		public const string S_PROMOTO_PETGROWUP = "sPromotoPetGrowUp";
		
		public const string R_PROMOTO_PETGROWUP = "rPromotoPetGrowUp";
		
		public const string S_GET_PETGROWUP = "sGetPetGrowUp";
		
		public const string R_GET_PETGROWUP = "rGetPetGrowUp";
		
		public const string S_GET_PETSOUL = "sGetPetSoul";
		
		public const string R_GET_PETSOUL = "rGetPetSoul";
		
		public const string S_UPDATE_PETSOUL = "sUpdatePetSoul";
		
		public const string R_UPDATE_PETSOUL = "rUpdatePetSoul";
		
		/// <summary>
		/// Realize pet skill has a third key whose value is the R_ value plus "Error".
		/// </summary>
		public const string S_REALIZE_PETSKILL = "sRealizePetSkill";
		
		public const string R_REALIZE_PETSKILL = "rRealizePetSkill";
		
		public const string R_REALIZE_PETSKILLERROR = "rRealizePetSkillError";
		
		/// <summary>
		/// Pet skill list and pet skill pack list are s/r pairs; the pack list values read
		/// "PetSkillPackList".
		/// </summary>
		public const string S_GET_PETSKILLLIST = "sGetPetSkillList";
		
		public const string R_GET_PETSKILLLIST = "rGetPetSkillList";
		
		public const string S_GET_PETSLILLPACKLIST = "sGetPetSkillPackList";
		
		public const string R_GET_PETSLILLPACKLIST = "rGetPetSkillPackList";
		
		/// <summary>
		/// S_LOCK_PETSKILL has no R_ partner.
		/// </summary>
		public const string S_LOCK_PETSKILL = "sLockPetSkill";

		
		/// <summary>
		/// The R_ keys for these four add and eat keys are declared further down, after
		/// S_PETSKILL_EAT and S_FUSE_ALLSKILL.
		/// </summary>
		public const string S_ADD_PETSKILLLIST = "sAddPetSkillList";//替换技能卡
		
		public const string S_EAT_PETSKILLLIST = "sEatPetSkillList";//替换技能卡
		
		
		public const string S_ADD_PETSKILLPACK = "sAddPetSkillPack";//放入技能卡 
		
		public const string S_EAT_PETSKILLPACK = "sEatPetSkillPack";//卸载技能卡
		
		public const string S_PETSKILL_EAT = "sPetSkillEat";
		
		public const string S_FUSE_ALLSKILL = "sFuseAllSkill";
		
		
		/// <summary>
		/// These R_ keys correspond to the four S_ add and eat keys above; each value swaps the
		/// leading s for r.
		/// </summary>
		public const string R_ADD_PETSKILLLIST = "rAddPetSkillList";
		
		public const string R_EAT_PETSKILLLIST = "rEatPetSkillList";
		
		public const string R_ADD_PETSKILLPACK = "rAddPetSkillPack";
		
		public const string R_EAT_PETSKILLPACK = "rEatPetSkillPack";
		
		public const string S_LIST_EAT_LIST = "sListEatList";
		
		public const string R_LIST_EAT_LIST ="rListEatList";
		
		
		/// <summary>
		/// The move-pack and move-list s/r pairs are split by the buy-drag pair; declaration order
		/// does not matter.
		/// </summary>
		public const string S_MOVE_PETSKILLPACK = "sMovePetSkillPack";
		
		public const string R_MOVE_PETSKILLPACK = "rMovePetSkillPack";
		
		public const string S_BUYDRAG = "sBuyDrag";
		
		public const string R_BUYDRAG = "rBuyDrag";
		
		public const string S_MOVE_PETSKILLLIST = "sMovePetSkillList";
		
		public const string R_MOVE_PETSKILLLIST = "rMovePetSkillList";
		
		public const string R_PETSKILL_EAT = "rsPetSkillEat";
		
		public const string R_FUSE_ALLSKILL = "rFuseAllSkill";
		
		
		/// <summary>
		/// Pet UI keys with no prefix. SELECT_PET, ADD_PET_SKILL and DEL_PET_SKILL each hold a
		/// camelCase value.
		/// </summary>
		public const string SELECT_PET = "selectePet";
		
		public const string ADD_PET_SKILL = "addPetSkill";
		
		public const string DEL_PET_SKILL = "delPetSkill";
		
		
		/// <summary>
		/// Fuse pet keys: "rFusePet" is a prefix of R_FUSE_PETSUSS's "rFusePetSuss", and
		/// R_REMOVE_FUSEPET is an R_ key with no S_ partner.
		/// </summary>
		public const string S_FUSE_PETS = "sFusePet";
		
		public const string R_FUSE_PETS = "rFusePet";
		
		public const string R_FUSE_PETSUSS = "rFusePetSuss";
		
		public const string SET_PETLISTINDEX = "setPetListIndex";
		
		public const string R_REMOVE_FUSEPET = "rRemoveFusePet";
		
		public const string S_PET_MOVE = "sPetMove";
		
		/// <summary>
		/// Pet panel state keys, mostly without a prefix, ending with UPDATE_CUR_SKILL.
		/// S_EAT_PET_SKILL is the only S_ key among them.
		/// </summary>
		public const string ENBALE_CHANGENAME_BTN = "enableChangeNameBtn";
		
		public const string EAT_CHECK_ALL = "eatCheckAll";
		
		public const string EAT_SELECTED_SKILL = "eatSelectedSkill";
		
		/// <summary>
		/// S_EAT_PET_SKILL ("sEatPetSkill") and S_PETSKILL_EAT ("sPetSkillEat") use the same words
		/// in a different order and are separate keys.
		/// </summary>
		public const string S_EAT_PET_SKILL = "sEatPetSkill";
		
		public const string RESET_EAT_ITEM = "resetEatItem";
		
		public const string UPDATE_CUR_SKILL = "updateCurSkill";
		
		/// <summary>
		/// The next six keys hold values identical to their upper-case names. The AIFUBEN and
		/// OPENBOX keys further down use the same style.
		/// </summary>
		public const string S_PANEL_MONEY ="S_PANEL_MONEY";
		
		public const string R_PANEL_MONEY = "R_PANEL_MONEY";
		
		public const string HIDE_GROW_MODEL = "HIDE_GROW_MODEL";
		
		public const string SHOW_GROW_MODEL = "SHOW_GROW_MODEL";
		
		public const string R_UPDATA_PETDATA = "R_UPDATA_PETDATA";
		
		public const string S_PET_PROMOTE = "S_PET_PROMOTE";
		
		/// <summary>
		/// The remaining pet keys return to a lower-case start, such as "spetUseSpiritStone" and
		/// "schangePetShow". The latter is separate from the ride region's "sChangeShow".
		/// </summary>
		public const string S_EAT_PET_ITEM = "sEatPetitem";
		
		
		public const string S_PET_USESTONE = "spetUseSpiritStone";
		
		public const string S_CHANGEPETSHOW = "schangePetShow";
		
		
		#endregion
		

		#region cs----------背包
		//背包信息
		
		public const string S_GET_PACK_INFO = "sGetPackInfo";
		
		/// <summary>
		/// The pack info s/r pair, under the Chinese heading of the backpack region.
		/// </summary>
		public const string R_GET_PACK_INFO = "rGetPackInfo";
		
		
		
		/// <summary>
		/// S_GET_MONEY has UPDATE_MONEY beside it rather than an R_ key.
		/// </summary>
		public const string S_GET_MONEY = "sGetMoney";
		
		public const string UPDATE_MONEY = "updateMoney";
		
		
		
		/// <summary>
		/// Pack cell open info and open pack cell are s/r pairs. R_OPEN_WAREHOUSE_CELL has no S_
		/// partner.
		/// </summary>
		public const string S_GET_PACK_CELL_OPEN_INFO = "sGetPackCellOpenInfo";
		
		public const string R_GET_PACK_CELL_OPEN_INFO = "rGetPackCellOpenInfo";
		
		public const string S_OPEN_PACK_CELL = "sOpenPackCell";
		
		public const string R_OPEN_PACK_CELL = "rOpenPackCell";
		
		public const string R_OPEN_WAREHOUSE_CELL = "rOpenWarehouseCell";
		
		public const string S_PACK_SORT = "sPackSort";
		
		public const string R_PACK_SORT = "rPackSort";
		
		/// <summary>
		/// A quenching item s/r pair, declared on consecutive lines.
		/// </summary>
		public const string S_QUENCHINGITEM = "sQuenchingItem";
		public const string R_QUENCHINGITEM = "rQuenchingItem";

		/// <summary>
		/// The value of this member is "sUsePackItem", and its R_ counterpart holds "rUsePackItem".
		/// </summary>
		public const string S_USE_PACK_THING = "sUsePackItem";
		
		public const string R_USE_PACK_THING = "rUsePackItem";
		
		/// <summary>
		/// S_SPLITITEM has no R_ partner.
		/// </summary>
		public const string S_SPLITITEM = "sSplitItem";
		
		public const string S_DROP_PACK_ITEM = "sDropPackItem";
		
		public const string R_DROP_PACK_ITEM = "rDropPackItem";
		
		/// <summary>
		/// Three R_ box keys with no S_ partners, each naming a different box type in its value.
		/// </summary>
		public const string R_USE_FAYINBOX = "rUseFaYinBox";
		
		public const string R_USE_SHENHUN_BOX = "rUseShenHunBox";
		
		public const string R_USE_BEAST_BOX = "rUseBeastBox";
		
		/// <summary>
		/// S_RESOLVEWING has no R_ partner.
		/// </summary>
		public const string S_RESOLVEWING = "sResolveWing";
		
		/// <summary>
		/// A sell item s/r pair. The sell-all keys further down are separate values.
		/// </summary>
		public const string S_SELL_ITEM = "sSellItem";
		public const string R_SELL_ITEM = "rSellItem";
		
		//背包信息更新 
		
		public const string PACK_COUNT_CHANGE = "PackCountChange";
		
		/// <summary>
		/// Pack and item update keys use PascalCase values, unlike the camelCase S_ and R_ values
		/// earlier in this region.
		/// </summary>
		public const string UPDATE_PACK_LIST = "UpdatePackList";
		
		public const string UPDATE_PACK_ITEM = "UpdatePackItem";
		
		public const string UPDATE_FASHION_ITEM = "UpdateFashionItem";
		
		public const string UPDATE_WAREHOUSE_ITEM = "UpdateWarehoueItem";
		
		public const string UPDATE_TREASURE_ITEM = "UpdateWarehoueItem";
		
		public const string REFRESH_PACK_ITEM = "RefreshPackItem";
		
		/// <summary>
		/// Lottery buy keys in PascalCase. The two fayin forms that follow add "Fayin" in front,
		/// giving "FayinBuyOneLottery" and "FayinBuyTenLottery".
		/// </summary>
		public const string BUY_ONELOTTERY = "BuyOneLottery";
		
		public const string BUY_TENLOTTERY = "BuyTenLottery";
		
		public const string FAYIN_BUY_ONELOTTERY = "FayinBuyOneLottery";
		
		public const string FAYIN_BUY_TENLOTTERY = "FayinBuyTenLottery";

		public const string REFRESH_PACKITEM_OVER = "RefrshPackItemOver";
		
		public const string PACK_ITEM_DEL = "PackItemDel";


		public const string ON_BAG_SELECTED = "onBagSelected";
		
		/// <summary>
		/// Sell-all keys use two verbs: "sSaleAllItem" with "rSaleAllItem", and "sSellAllEquip"
		/// (held by S_SELL_ITEMS) with "rSellAllEquip".
		/// </summary>
		public const string S_SALE_ALL_ITEM = "sSaleAllItem";
		public const string R_SALE_ALL_ITEM = "rSaleAllItem";
		public const string S_SELL_ITEMS = "sSellAllEquip";
		public const string R_SELL_ALL_EQUIP = "rSellAllEquip";
		
		//双整理改变装备穿戴状态
		public const string AFTERCONTROLSUIT = "afterComtrolSuit";
		/// <summary>
		/// PACK_LIST_ITEM_INIT_FINISH closes the pack region. WAREHOUSE_ITEM_INIT_FINISH in the
		/// warehouse region is built the same way ("warehouseItemInitFinish").
		/// </summary>
		public const string PACK_LIST_ITEM_INIT_FINISH = "packListItemInitFinish";
		
		#endregion
		

		#region 历练任务 
		
		/// <summary>
		/// Dail info and use dail s/r pairs, under the region's Chinese title.
		/// </summary>
		public const string S_GETDAILINFO = "sGetDailInfo";
		
		public const string R_GETDAILINFO = "rGetDailInfo";

		
		public const string S_USEDAIL = "sUseDail";
		
		public const string R_USEDAIL = "rUseDail";
		
		#endregion
		

		#region 登录有礼
		
		/// <summary>
		/// Login gift has three s/r pairs (is-have, obtain and get) plus UPDATE_LOGIN_GIFT, which
		/// has no prefix.
		/// </summary>
		public const string S_IS_HAVE_LOGIN_GIFT = "sIsHaveLoginGift";
		public const string R_IS_HAVE_LOGIN_GIFT = "rIsHaveLoginGift";
		public const string S_OBTAIN_LOGIN_GIFT = "sObtainLoginGift";
		public const string R_OBTAIN_LOGIN_GIFT = "rObtainLoginGift";
		
		public const string S_GET_LOGIN_GIFT = "sGetLoginGift";
		public const string R_GET_LOGIN_GIFT = "rGetLoginGift";
		public const string UPDATE_LOGIN_GIFT = "updateLoginGift";
		
		
		
		#endregion
		
		/// <summary>
		/// "sChangeRoleNameByCard" extends the novice region's "sChangeRoleName". The two keys are
		/// told apart only by exact comparison.
		/// </summary>
		public const string S_CHANGE_ROLE_NAME = "sChangeRoleNameByCard";
		
		/// <summary>
		/// R_ keys for role attribute, body equip and pack equip changes; none has an S_ key with
		/// the same words.
		/// </summary>
		public const string R_ROLE_ATTR_CHANGE = "rRoleAttrChange";
		
		public const string R_UPDATEBODYEQUIP = "rUpdateBodyEquip";
		
		public const string R_UPDATEPACKEQUIP = "rUpdatePackEquip";
		
		
		/// <summary>
		/// A pack item tips s/r pair, declared just before the auction region.
		/// </summary>
		public const string S_OPEN_PACK_ITEM_TIPS = "sOpenPackItemTips";
		
		public const string R_OPEN_PACK_ITEM_TIPS = "rOpenPackItemTips";
		#region 拍卖行
		//查询拍卖行
		public const string S_AUCTION_SEARCH_INFO = "sAuctionSearchInfo";
		
		/// <summary>
		/// The auction search s/r pair. The auction region continues with more pairs, each under
		/// its own Chinese heading.
		/// </summary>
		public const string R_AUCTION_SEARCH_INFO = "rAuctionSearchInfo";

		//拍卖所出售
		public const string S_AUCTION_ON_SALE = "sAuctionOnSale";
		
		public const string R_AUCTION_ON_SALE = "rAuctionOnSale";

		//拍卖所购买
		public const string S_AUCTION_ON_BUY = "sAuctionOnBuy";
		
		public const string R_AUCTION_ON_BUY = "rAuctionOnBuy";

		//拍卖所查询拍卖权限
		public const string S_MY_AUCTION_INFO = "sMyAuctionInfo";

		public const string R_MY_AUCTION_INFO = "rMyAuctionInfo";
		
		
		//拍卖所推送
		public const string R_DURINGAUCTION_INFO = "rDuringAuctionInfo";
		
		//查询拍卖权限
		public const string S_DURINGAUCTION_INFO = "sDuringAuctionInfo";

		
		/// <summary>
		/// The get-back pair for one item. The all-items form further down inserts "All" after
		/// "GetBack".
		/// </summary>
		public const string S_GET_BACK_AUCTION_ITEM = "sGetBackAuctionItem";

		public const string R_GET_BACK_AUCTION_ITEM = "rGetBackAuctionItem";

		
		public const string S_CONTINUE_AUCTION_ITEM = "sContinueAuctionItem";

		public const string R_CONTINUE_AUCTION_ITEM = "rContinueAuctionItem";

		
		public const string S_FUZZYSEARCH_INFO = "sFuzzySearchInfo";
		
		public const string R_FUZZYSEARCH_INFO = "rFuzzySearchInfo";

		
		public const string S_GET_LAST_AUCTION_PRICE = "sGetLastAuctionPrice";
		
		public const string R_GET_LAST_AUCTION_PRICE = "rGetLastAuctionPrice";

		/// <summary>
		/// PascalCase click keys for the main and sub type. CLICK_COMPOUNDMAINTYPE in the compound
		/// region holds a different value.
		/// </summary>
		public const string CLICK_AUCTIONMAINTYPE="ClickAuctionMainType";

	

		public const string CLICK_AUCTIONSUBTYPE="ClickAuctionSubType";

		
		
		//一键收回
		public const string S_GET_BACK_ALL_AUCTION_ITEM = "sGetBackAllAuctionItem";
		
		public const string R_GET_BACK_ALL_AUCTION_ITEM = "rGetBackAllAuctionItem";
		
		#endregion
		
		
		//装备强化
		
		public const string UPDATE_BODY_EQUIP_LIST = "UpdateBodyEquipList";
		
		/// <summary>
		/// UPDATE_BODY_EQUIP holds "UpdateBodyEquip", which is a prefix of UPDATE_BODY_EQUIP_LIST's
		/// value. R_UPDATEBODYEQUIP holds "rUpdateBodyEquip", whose extra r makes it a separate
		/// key.
		/// </summary>
		public const string UPDATE_BODY_EQUIP = "UpdateBodyEquip";
		
		public const string TRANS_EQUIP_INFO = "TransEquipInfo";
		
		/// <summary>
		/// Intensify and upgrade each have an info s/r pair and an action s/r pair. The info values
		/// wrap the action word in "Get" and "Info".
		/// </summary>
		public const string S_GET_INTENSIFY_EQUIP_INFO = "sGetIntensifyEquipInfo";
		
		public const string R_GET_INTENSIFY_EQUIP_INFO = "rGetIntensifyEquipInfo";
		
		public const string S_INTENSIFY_EQUIP = "sIntensifyEquip";
		
		public const string R_INTENSIFY_EQUIP = "rIntensifyEquip";

		public const string S_GET_UPGRADE_EQUIP_INFO = "sGetUpgradeEquipInfo";
		
		public const string R_GET_UPGRADE_EQUIP_INFO = "rGetUpgradeEquipInfo";
		
		public const string S_UPGRADE_EQUIP = "sUpgradeEquip";
		
		public const string R_UPGRADE_EQUIP = "rUpgradeEquip";

		
		/// <summary>
		/// The ExUpgrade s/r pair has "Ex" right after the first letter, so "sExUpgradeEquip" and
		/// "sUpgradeEquip" are separate keys.
		/// </summary>
		public const string S_EXUPGRADE_EQUIP = "sExUpgradeEquip";
		
		public const string R_EXUPGRADE_EQUIP = "rExUpgradeEquip";
		
		
		//穿戴
		public const string S_GETON_EQUIP="sGetonEquip";
		
		//卸载
		public const string S_GETOFF_EQUIP="sGetoffEquip";
		
		
		/// <summary>
		/// An equip detail s/r pair. The wear and remove keys above it are S_ only.
		/// </summary>
		public const string S_EQUIP_DETAIL="sEquipDetail";
		
		
		public const string R_EQUIP_DETAIL="rEquipDetail";
		
		/// <summary>
		/// These values start with one capital and stay lower case after the first word
		/// ("Cancelautointensify", "Choicewingindex"), or are lower case throughout
		/// ("playdoubeleffe").
		/// </summary>
		public const string SHOW_CHOICE_MES="ShowChoiceMes";
		
		public const string CANCEL_AUTO_INTENSIFY="Cancelautointensify";
		
		public const string CHOICE_WINGINDEX="Choicewingindex";
		
		public const string PLAY_DOUBELEFFE="playdoubeleffe";
		
		
		/// <summary>
		/// A refine s/r pair whose values equal their upper-case names, as do the two GET_EQUIP_
		/// keys below.
		/// </summary>
		public const string S_REFINE_EQUIP="S_REFINE_EQUIP";
		
		public const string R_REFINE_EQUIP="R_REFINE_EQUIP";
		
		
		public const string GET_EQUIP_ON_BODY = "GET_EQUIP_ON_BODY";
		
		public const string GET_EQUIP_ON_PACK = "GET_EQUIP_ON_PACK";
		
		/// <summary>
		/// Wash info, wash and wash save are s/r pairs. "sEquipWash" is a prefix of both
		/// "sEquipWashInfo" and "sEquipWashSave".
		/// </summary>
		public const string S_EQUIP_WASH_INFO = "sEquipWashInfo";
		
		public const string R_EQUIP_WASH_INFO = "rEquipWashInfo";
		
		public const string S_EQUIP_WASH = "sEquipWash";
		
		public const string R_EQUIP_WASH = "rEquipWash";
		
		public const string S_EQUIP_WASH_SAVE = "sEquipWashSave";
		
		public const string R_EQUIP_WASH_SAVE = "rEquipWashSave";
		
		/// <summary>
		/// WASH_LOCK_NOTI and S_OPEN_WASH have no partners. S_UPDATEXILIANCHECK's value starts with
		/// a capital S ("SupdateXilianCheck").
		/// </summary>
		public const string WASH_LOCK_NOTI = "washlockNoti";
		
		public const string S_OPEN_WASH = "sOpenwash";
		
		
		public const string S_UPDATEXILIANCHECK = "SupdateXilianCheck";
		
		
		/// <summary>
		/// Wing refine and activate are s/r pairs. The refine values are all lower case
		/// ("swingrefin", "rwingrefin"); the activate values are camelCase.
		/// </summary>
		public const string S_WINGREFIN = "swingrefin";
		
		public const string S_ACTIVEWING = "sActiveWing";
		
		public const string R_WINGREFIN = "rwingrefin";
		
		public const string R_ACTIVEWING = "rActiveWing";
		
		//装备宝石
		public const string S_ADDJEWEL = "sAddJewel";
		
		/// <summary>
		/// Jewel add, replace and remove have no R_ keys with the same words. R_INLAYEQUIP is the
		/// only R_ key in this block.
		/// </summary>
		public const string S_REPLACEJEWEL="sReplaceJewel";
		
		public const string S_REMOVEJEWEL="sRemoveJewel";
		public const string INLAY_WATING="InlayWating";
		public const string R_INLAYEQUIP="rInlayEquip";
		public const string ONDRAGIMAGEEND="OnDragImageEnd";
		/// <summary>
		/// AUTOINLAY and SAUTOINLAY hold "autoInlay" and "SautoInlay", which differ only by the
		/// leading S.
		/// </summary>
		public const string AUTOINLAY="autoInlay";
		public const string SAUTOINLAY="SautoInlay";
		
		public const string S_GETREDPOINTDATA = "sgetredpointdata";
		
		public const string S_EQUIP_INHERIT="sEquipInherit";
		public const string R_EQUIP_INHERIT="rEquipInherit";
		
		public const string SENDEQUIPLIST = "SendEquipList";
		
		
		/// <summary>
		/// Underscored s_/r_ pairs for orange and resolve equip.
		/// </summary>
		public const string S_TOORANGE="s_ToOrange";
		
		public const string R_TOORANGE="r_ToOrange";
		
		public const string S_RESOLVEEQUIP="s_ResolveEquip";
		
		public const string R_RESOLVEEQUIP="r_ResolveEquip";
		
		/// <summary>
		/// S_GETTAOZHUANG keeps a value equal to its upper-case name. S_TAOZHUANGDUANZHAO mixes
		/// styles ("S_taozhuangDuanzhao").
		/// </summary>
		public const string S_GETTAOZHUANG="S_GETTAOZHUANG";
		
		public const string S_TAOZHUANGDUANZHAO="S_taozhuangDuanzhao";
		
		
		//外观 name?
		public const string S_GET_PLAYER_PROPERTY_INFO = "sGetPlayerPropertyInfo";
		
		/// <summary>
		/// A random name s/r pair. S_GET_PLAYER_PROPERTY_INFO just above has no R_ partner.
		/// </summary>
		public const string S_GET_PLAYER_RANDOM_NAME = "sGetPlayerRandomName";
		
		public const string R_GET_PLAYER_RANDOM_NAME = "rGetPlayerRandomName";
		
		/// <summary>
		/// This value has no leading s ("roleAttrFreeToRoleAttr"). UPDATE_ROLE_ATTR below is a
		/// separate key.
		/// </summary>
		public const string S_ROLE_ATTRFREE_TO_ROLEATTR = "roleAttrFreeToRoleAttr";
		
		public const string UPDATE_ROLE_ATTR = "updateRoleAttr";
		
		/// <summary>
		/// Title keys: "sgetplayertitle" is all lower case, the upgrade pair is "supgradeTitle" and
		/// "rupgradeTitle", and UPDATA_TOTLE holds "updateTitle".
		/// </summary>
		public const string S_GET_PLAYER_TITLE = "sgetplayertitle";
		
		public const string S_UPGRADE_PLAYER_TITLE = "supgradeTitle";
		
		public const string R_UPGRADE_PLAYER_TITLE = "rupgradeTitle";
		
		public const string UPDATA_TOTLE = "updateTitle";
		
		/// <summary>
		/// Designation keys put a lower-case verb after s, and none has an R_ partner.
		/// "sgetDesignation" is a prefix of "sgetDesignationAttr".
		/// </summary>
		public const string S_GETDESIGNATION = "sgetDesignation";
		
		public const string S_ADORNDESIGNATION = "sadornDesignation";
		
		public const string S_DISBOARDDESIGNATION = "sdisboardDesignation";
		
		public const string S_GETDESIGNATIONATTR = "sgetDesignationAttr";
		
		/// <summary>
		/// Two all-lower-case s/r pairs for resetting player and faction names.
		/// </summary>
		public const string S_RESETPLAYERNAME = "sresetplayername";
		
		public const string S_RESETFACTIONNAME = "sresetfactionname";
		
		public const string R_RESETPLAYERNAME = "rresetplayername";
		
		public const string R_RESETFACTIONNAME = "rresetfactionname";
		
		
		
		
		
		//商店
		
		public const string S_GET_SHOP_INFO = "sGetShopInfo";

		/// <summary>
		/// The shop info s/r pair, under the shop heading.
		/// </summary>
		public const string R_GET_SHOP_INFO = "rGetShopInfo";
		
		
		public const string S_SHOP_BUY = "sShopBuy";
		
		public const string R_SHOP_BUY = "rShopBuy";

		
		/// <summary>
		/// "rBuyback" is a prefix of both "rBuybackList" and "rBuybackOtherList", so these three
		/// keys need exact comparison.
		/// </summary>
		public const string S_BUY_BACK = "sBuyback";
		
		public const string R_BUY_BACK = "rBuyback";

		
		public const string S_BUY_BACK_LIST = "sBuybackList";
		
		public const string R_BUY_BACK_LIST = "rBuybackList";
	 
		public const string R_BUY_BACK_OTHER_LIST = "rBuybackOtherList";
		
		public const string S_SHOP_ITEM_PRICE = "sShopItemPrice";
		
		public const string R_SHOP_ITEM_PRICE = "rShopItemPrice";
		
		/// <summary>
		/// S_GET_NPC_SHOP_INFO has no R_ partner. Buying from the NPC shop, just below, does have
		/// one.
		/// </summary>
		public const string S_GET_NPC_SHOP_INFO = "sGetNpcShopInfo";
		
		
		public const string S_BUY_NPC_SHOP_ITEM = "sBuyNpcShopItem";
		
		public const string R_BUY_NPC_SHOP_ITEM = "rBuyNpcShopItem";
		
		//mall
		
		public const string S_GET_MALL_INFO = "sGetMallInfo";
		
		/// <summary>
		/// Mall info, buy and present s/r pairs.
		/// </summary>
		public const string R_GET_MALL_INFO = "rGetMallInfo";
		
		public const string S_MALL_BUY = "sMallBuy";
		
		public const string R_MALL_BUY = "rMallBuy";
		
		public const string S_MALL_PRESENT = "sMallPresent";
		
		public const string R_MALL_PRESENT = "rMallPresent";
		
		
		/// <summary>
		/// CLICK_MALL_ITEM holds "clickMallList", with List rather than Item in the value.
		/// </summary>
		public const string CLICK_MALL_ITEM = "clickMallList";
		
		public const string CLICK_MALL_FORPURCHASING = "clickMallForPurchasing";
		
		public const string BUY_INFO = "buyInfo";
		
		public const string REFRESH_LEFT_NUM = "refreshLeftNum";
		
		
		/// <summary>
		/// The couple mall info values use "Couple", while the buy values write "CouPle" with a
		/// capital P, and lookups must match that.
		/// </summary>
		public const string S_GET_COUPLEMALL_INFO = "sGetCoupleMallInfo";
		
		public const string R_GET_COUPLEMALL_INFO = "rGetCoupleMallInfo";
		
		public const string S_COUPLEMALL_BUY =  "sCouPleMallBuy";
		
		public const string R_COUPLEMALL_BUY = "rCouPleMallBuy";
		
		/// <summary>
		/// Intimacy store keys with no s/r pairing. U_UPDATEINTIMACYITEM has a U_ prefix in its
		/// name but not in its value.
		/// </summary>
		public const string UPDATEINTIMACYSTORE = "updateIntimacyStore";
		
		public const string U_UPDATEINTIMACYITEM = "updateIntimacyItem";
		 
		#region 成就
		
		/// <summary>
		/// Most pairs in this region do not use the s and r letters. The S_ values start with "get"
		/// and the R_ values with "req", as in "getOverviewInfo" and "reqAchievementOverview".
		/// </summary>
		public const string S_GET_ACHIEVEMENT_INFO = "getOverviewInfo";
		public const string R_GET_ACHIEVEMENT_INFO = "reqAchievementOverview";
		
		/// <summary>
		/// The achievement award pair is the exception here and keeps the s/r form.
		/// </summary>
		public const string S_GET_ACHIEVEMENT_AWARD = "sGetAchievementAward";
		public const string R_GET_ACHIEVEMENT_AWARD = "rGetAchievementAward";
		
		public const string NEW_ACHIEVEMENT_NOTI = "newAchievementNoti";
		
		/// <summary>
		/// This value mixes camelCase with underscores ("clickAchievement_Type_List").
		/// </summary>
		public const string CLICK_ACHIEVEMENT_TYPE_LIST="clickAchievement_Type_List";
		
		public const string S_GET_GROWUP_INFO="getPersonGrownUp";
		public const string R_GET_GROWUP_INFO="reqPersonGrownUp";
		
		public const string S_GET_PETCULTURE_INFO="getPetCulture";
		public const string R_GET_PETCULTURE_INFO="reqPetCulture";
		
		public const string S_GET_EQUIPBUILD_INFO="getEquipBuild";
		public const string R_GET_EQUIPBUILD_INFO="reqEquipBuild";
		
		public const string S_GET_ACTIVITYDAILY_INFO="getActivityDaily";
		public const string R_GET_ACTIVITYDAILY_INFO="reqActivityDaily";
		
		public const string S_GET_SOCIAL_INFO="getSocialRelation";
		public const string R_GET_SOCIAL_INFO="reqSocialRelation";
		
		public const string S_GET_KINDJOURNEY_INFO="getKindJourney";
		public const string R_GET_KINDJOURNEY_INFO="reqKindJourney";
		
		public const string RESET_ACHIEVEMENT_LIST="resetAchievementList";
		#endregion
		 
		//活跃活动
		
		public const string S_GET_ACTIVITY_LIST_INFO = "sGetActivityListInfo";
		/// <summary>
		/// The activity list info s/r pair. S_GET_ACTIVITY_LIST further down holds
		/// "sGetActivityList", a prefix of this pair's S_ value.
		/// </summary>
		public const string R_GET_ACTIVITY_LIST_INFO = "rGetActivityListInfo";
		
		public const string S_GET_ACTIVITY_INFO = "sGetActivityInfo";
		public const string R_GET_ACTIVITY_INFO = "rGetActivityInfo";
		
		public const string S_CLICK_ACTIVITY = "sClickActivity";
		public const string R_CLICK_ACTIVITY = "rClickActivity";
		
		public const string UPDATE_ACTIVITY_LIST = "updateActivityList";
		
		public const string CLICK_ACTIVITY_LIST = "clickActivityList";
		
		public const string PLAY_WINMAIN_ICON_EFFECTS = "playWinMainIconEffects";
		
		/// <summary>
		/// A towards-welkin qualify pair whose values have an underscore after the first letter.
		/// </summary>
		public const string S_GETTOWARDSWELKINQUALIFY = "s_GetTowardsWelikinQulify";
		
		public const string R_GETTOWARDSWELKINQUALIFY = "r_GetTowardsWelikinQulify";
		
		
		/// <summary>
		/// Yuling and qitian each have two S_ values starting with "S_get" and one R_ update value
		/// starting with lower-case "r_update".
		/// </summary>
		public const string R_UPDATEYULING = "r_updateYuling";
		
		public const string S_GETYULING = "S_getYuling";
		
		public const string S_GETYULINGAWARD = "S_getYulingAward";
		
		
		public const string S_GETQITIAN = "S_getQitian";
		
		public const string S_GETQITIANAWARD = "S_getQitianAward";
		
		public const string R_UPDATEQITIAN = "r_updateQitian";
		//开服框行
		
		public const string S_GETKAIFUKH = "S_getKaifuKH";
		
		/// <summary>
		/// The kaifu KH keys follow the same shape, but the R_ value starts with a capital R
		/// ("R_updateKaifuKH").
		/// </summary>
		public const string S_GETKAIFUKHAWARD = "S_getKaifuKHAward";
		
		public const string R_UPDATEKAIFUKH = "R_updateKaifuKH";
		
		
		/// <summary>
		/// The jizi keys use "S_" values for info and exchange and an "R_" value for the update.
		/// </summary>
		public const string S_GETJIZIINFO = "S_getJiziInfo";
		
		public const string S_JIZIEXCHANGE = "S_jiziExchange";
		
		public const string R_UPDATEJIZIINFO = "R_updateJiziInfo";
		
		public const string S_GET_ACTIVITY_LIST = "sGetActivityList";
		
		
		
		
		/// <summary>
		/// The value begins with a capital S and no underscore ("SclientLoadComplete").
		/// </summary>
		public const string S_CLIENTLOADCOMPLETE="SclientLoadComplete";
		
		/// <summary>
		/// "R_SingleRecharge" is a prefix of the T and F forms. The NEW form is written
		/// "R_singlerechargenew", in lower case after the R_.
		/// </summary>
		public const string R_SINGLERECHARGE = "R_SingleRecharge";
		
		public const string R_SINGLERECHARGENEW="R_singlerechargenew";
		
		public const string R_SINGLERECHARGET="R_SingleRechargeT";
		
		
		public const string SHOW_TIPS_MES ="R_showtipsmes";
		
		public const string SHOW_TIWINDOW_MES ="R_showtiwindow";
		
		public const string R_SINGLERECHARGEF="R_SingleRechargeF";
		
		/// <summary>
		/// These S_ values mirror the R_ single-recharge values with S_ in front.
		/// S_SINGLERECHARGENEW further down instead repeats its own upper-case name.
		/// </summary>
		public const string S_SINGLERECHARGE="S_SingleRecharge";
		
		public const string S_SINGLERECHARGET="S_SingleRechargeT";
		
		public const string S_SINGLERECHARGEF="S_SingleRechargeF";
		
		/// <summary>
		/// Yungou keys: two S_ values and one R_ value, each with an underscore after the first
		/// letter.
		/// </summary>
		public const string S_BUYYUNGOU = "S_buyYungou";
		public const string S_GETACTIVITYYUNGOU = "S_getActivityYungou";

		public const string R_YUNGOUVALUE = "R_yungouvalue";
				
		//这里是豪华的
		public const string S_HIGH_GET="s_highGet";
		/// <summary>
		/// The high keys are an s_/r_ pair, four u_ keys and T_FIREWORKS. Every value starts with a
		/// lower-case letter and an underscore.
		/// </summary>
		public const string R_HIGH_GET="r_highGet";
		public const string U_HIGH_OPEN="u_high_open";
		public const string U_HIHG_CLOSE="u_high_close";
		public const string U_HIGH_INFO="u_high_info";
		public const string U_HIGH_ONE_INFO="u_high_oneInfo";
		public const string T_FIREWORKS="t_fireworks";
		
		
		//消费排行 控制
		public const string U_COST_RANK_OPEN = "u_costRankOpen";
		public const string U_COST_RANK_CLOSE = "u_costRankClose";
		public const string U_COST_RANK_MONEY = "u_costRank";
		
		//购买消费红包
		public const string U_COST_RANK_INFO = "u_costRankInfo";
		
		/// <summary>
		/// KFCB keys mix forms: "S_buyKFCBPack", "R_buyKFCBPack" and "R_KFCBPackINFO", followed by
		/// three keys whose values equal their names.
		/// </summary>
		public const string S_BUYKFCBPACK = "S_buyKFCBPack";
		
		public const string R_BUYKFCBPACK = "R_buyKFCBPack";
		public const string R_KFCBPACKINFO = "R_KFCBPackINFO";
		public const string S_SINGLERECHARGENEW = "S_SINGLERECHARGENEW";
		public const string S_LOGINGAWARDNEW = "S_LOGINGAWARDNEW";
		public const string S_KFCBREDPOINT = "S_KFCBREDPOINT";
		
		//开服烟花
		public const string U_FIREWORKS_OPEN="u_firedOpen";
		public const string U_FIREWORKS_CLOSE="u_firedClose";
		
		
		public const string U_FIREWORKS_ALLOPEN="u_fireAllOpen";
		public const string U_FIREWORKS_ALLCLOSE="u_fireAllColse";
		public const string S_FIREWORKS_BUY="s_fireworks_buy";
		public const string R_FIREWORKS_BUY="r_fireworks_buy";
		
		
		//开服砸蛋活动
		public const string U_SMASHEGG_OPEN="u_smashEggOpen";
		public const string U_SMASHEGG_CLOSE="u_smashEggClose";
		
		public const string U_SMASHEGG_All_OPEN="u_smashEggAllOpen";
		public const string U_SMASHEGG_All_CLOSE="u_smashEggAllClose";
		public const string U_SMASHEGG_FREE_ONE="u_smashEggFree";
		public const string U_SMASHEGG_ALL_ACTIVITY="u_smashEggAllActivity";
		
		//开服砸蛋
		public const string S_HIT_ONE_EGG="s_hitOneEgg";
		/// <summary>
		/// Hit-one and hit-all egg pairs, written s_ and r_.
		/// </summary>
		public const string R_HIT_ONE_EGG="r_hitOneEgg";
		public const string S_HIT_ALL_EGG="s_hitAllEgg";
		public const string R_HIT_ALL_EGG="r_hitAllEgg";
		
		
		public const string S_BOARD_SMASH_EGG="s_boardSmashEgg";
		//开服砸蛋CD free
		public const string S_SMASHEGG_FREE="s_smashCDfree";
		public const string R_SMASHEGG_FREE="r_smashCDfree";
		//开服砸蛋CD money
		public const string S_SMASHEGG_MONEY="s_smashCDMoney";
		public const string R_SMASHEGG_MONEY="r_smashCDMoney";
		
		//领取砸蛋奖励
		public const string S_GET_EGG_REWARD="s_getEggReward";
		public const string R_GET_EGG_REWARD="r_getEggReward";
		
		public const string U_BROAD_EGG="u_broadEgg";
	
		#region 在线奖励
		
		/// <summary>
		/// Online award info and online award s/r pairs, followed by ONLINE_AWARD_NOTI.
		/// </summary>
		public const string S_GET_ONLINE_AWARD_INFO="sGetOnlineAwardInfo";
		public const string R_GET_ONLINE_AWARD_INFO="rGetOnlineAwardInfo";
		
		public const string S_GET_ONLINE_AWARD="sGetOnlineAward";
		public const string R_GET_ONLINE_AWARD="rGetOnlineAward";
		
		
		public const string ONLINE_AWARD_NOTI = "onlineAwardNoti";
		#endregion
		

		#region 排行榜
		
		/// <summary>
		/// A single S_ rank key, whose value names the attack list, sits beside many R_ keys, one
		/// for each rank list.
		/// </summary>
		public const string S_GET_RANKLIST = "sGetRankAttackList";

		public const string R_GET_RANK_ATTACKLIST = "rGetRankAttackList";
		
		public const string R_GET_RANK_LEVELLIST = "rGetRankLevelList";
		
		public const string R_GET_RANK_ZUOQILIST = "rGetRankZuoQiList";
		
		/// <summary>
		/// Several rank list values use lower case in the middle, such as "rGetRankfaqiList",
		/// "rGetRankfayinList" and "rGetRanktuojiList".
		/// </summary>
		public const string R_GET_RANK_FAQILIST = "rGetRankfaqiList";
		
		public const string R_GET_RANK_FAYINLIST ="rGetRankfayinList";

		public const string R_GET_RANK_TUOJILIST ="rGetRanktuojiList";
		public const string R_GET_RANK_GEMLIST ="rGetRankGemList";
		public const string R_GET_RANK_STRONGLIST ="rGetRankStrongList";
		public const string R_GET_RANK_SHENBINGLIST ="rGetRankShenbingList";
		public const string R_GET_RANK_WINGCELIST ="rGetRankWingCEList";
		public const string R_GET_RANK_DIAMONDLIST ="rGetRankDiamondList";
		public const string R_GET_RANK_TIANTILIST ="rGetRankTiantiList";	
		public const string R_GET_RANK_GIRLLIST ="rGetRankGirlList";
		public const string R_GET_RANK_RECHARGE ="rGetRankReCharge ";
		
		/// <summary>
		/// The ranking model s/r pair closes the rank region.
		/// </summary>
		public const string S_SET_RANKINGMODEL = "sSetRankingModel";
		
		public const string R_SET_RANKINGMODEL = "rSetRankingModel";
		
		
		
		#endregion
		
		/// <summary>
		/// The AIFUBEN and OPENBOX keys hold values identical to their names.
		/// </summary>
		public const string S_AIFUBEN_RANKDATA="S_AIFUBEN_RANKDATA";
		public const string R_AIFUBEN_RANKDATA="R_AIFUBEN_RANKDATA";

		public const string S_AIFUBEN_REWARD="S_AIFUBEN_REWARD";
		public const string R_AIFUBEN_REWARD="R_AIFUBEN_REWARD";
		
		public const string S_AIFUBEN_INFO="S_AIFUBEN_INFO";
		public const string R_AIFUBEN_INFO="R_AIFUBEN_INFO";
		
		public const string S_AIFUBEN_SINGLE="S_AIFUBEN_SINGLE";
		
		public const string S_OPENBOX_REWARD="S_OPENBOX_REWARD";
		public const string R_OPENBOX_REWARD="R_OPENBOX_REWARD";
		
		/// <summary>
		/// The REWARD2 values end in 2. "S_OPENBOX_REWARD" is therefore a prefix of
		/// "S_OPENBOX_REWARD2", and exact comparison keeps them apart.
		/// </summary>
		public const string S_OPENBOX_REWARD2="S_OPENBOX_REWARD2";
		public const string R_OPENBOX_REWARD2="R_OPENBOX_REWARD2";
		
		public const string S_OPENBOX_MULTIREWARD="S_OPENBOX_MULTIREWARD";
		public const string R_OPENBOX_MULTIREWARD="R_OPENBOX_MULTIREWARD";
		
		public const string S_OPENBOX_INFO="S_OPENBOX_INFO";
		public const string R_OPENBOX_INFO="R_OPENBOX_INFO";
		
		
		/// <summary>
		/// R_OPENBOX_RANK has no S_ partner. The _S and _C variants form their own pairs.
		/// </summary>
		public const string R_OPENBOX_RANK="R_OPENBOX_RANK";
		public const string S_OPENBOX_RANK_S="S_OPENBOX_RANK_S";
		public const string R_OPENBOX_RANK_S="R_OPENBOX_RANK_S";
		public const string S_OPENBOX_RANK_C="S_OPENBOX_RANK_C";
		public const string R_OPENBOX_RANK_C="R_OPENBOX_RANK_C";
		
		
		//好友
		
		
		//好友列表
		public const string S_GOOD_FRIEND_INFO="sGoodFriendInfo";
		/// <summary>
		/// The six friend-list S_ info keys, starting with S_GOOD_FRIEND_INFO just above, each have
		/// an R_ key of the same shape further down.
		/// </summary>
		public const string S_STRANGER_INFO="sStrangerInfo";
		public const string S_BLACK_INFO="sBlackInfo";
		public const string S_NEAR_INFO="sNearInfo";
		public const string S_FOES_INFO="sFoesInfo";
		public const string S_FRIEND_PUSH_INFO="sFriendPushInfo";
		
		//删除好友
		public const string S_DEL_FRIEND="sDelFriend";
		//添加好友
		public const string S_ADD_FRIEND_TO_LIST="sAddFriendToList";
		//查找好友
		public const string S_FIND_FRIEND="sFindFriend";
		//点击好友列表
		public const string S_CLICK_MAIN_FRIEND_ITEM="sClickMainFriendItem";
		//点击好友列表中的好友
		public const string S_CLICK_FRIEND_ITEM="sClickFriendItem";
		//删除黑名单
		public const string S_DEL_BLACK="sDelBlack";
		//主界面追打仇人
		public const string S_GOTOFOE="sGoToFoe";
		
      	//返回消息
		public const string R_ADD_FRIEND_TO_LIST="rAddFriendToList";
		
		
		/// <summary>
		/// R_ list keys in the same order as the S_ keys above, each swapping the leading s for r.
		/// </summary>
		public const string R_GOOD_FRIEND_INFO="rGoodFriendInfo";
		public const string R_STRANGER_INFO="rStrangerInfo";
		public const string R_BLACK_INFO="rBlackInfo";
		public const string R_NEAR_INFO="rNearInfo";
		public const string R_FOES_INFO="rFoesInfo";
		public const string R_FRIEND_PUSH_INFO="rFriendPushInfo";
		
		/// <summary>
		/// Delete results add "Info" that the S_ delete values lack ("sDelFriend" against
		/// "rDelFriendInfo", "sDelBlack" against "rDelBlackInfo").
		/// </summary>
		public const string R_DEL_FRIEND_INFO="rDelFriendInfo";
		public const string R_DEL_BLACK_INFO="rDelBlackInfo";
		
		//查看好友信息
		public const string R_LOOK_FRIEND_INFO="rLookFriendInfo";
		/// <summary>
		/// The look-friend-info s/r pair, declared with the R_ key first.
		/// </summary>
		public const string S_LOOK_FRIEND_INFO="sLookFriendInfo";
		//查找好友返回信息
		public const string R_FIND_FRIEND_INFO="rFindFriendInfo";
		
		public const string R_DEL_PUSH_FRIEND="rDelPushFriend";
		
		
		/// <summary>
		/// These values start with a capital S or R followed by a lower-case verb, as in
		/// "SconfirmAddFriend" and "RprivateChat".
		/// </summary>
		public const string S_CONFIRMADDFRIEND = "SconfirmAddFriend";
		
		public const string S_PRIVATECHAT = "SprivateChat";
		
		public const string R_PRIVATECHAT = "RprivateChat";

		public const string R_UPDATASUB ="rupdataSub";

		/// <summary>
		/// An underscored lower-case value, "init_chatview".
		/// </summary>
		public const string INIT_CHATVIEW = "init_chatview";
		
		public const string S_RECOMMENDPLAYERS = "SrecommendPlayers";

		public const string S_ADDALLFRIEND ="Saddallfriend";
		
		public const string R_ADDALLFRIEND ="Raddallfriend";
		
		/// <summary>
		/// A stranger search s/r pair with camelCase values.
		/// </summary>
		public const string S_SEARCHSTRANGER ="sSearchStranger";
		
		public const string R_SEARCHSTRANGER ="rSearchStranger";
		
		#region 场景/小地图
		/// <summary>
		/// Scene and mini-map region. R_SHOW_ASSIGN_MAP has no S_ partner.
		/// </summary>
		public const string R_SHOW_ASSIGN_MAP = "rShowAssignMap";

		public const string S_GET_SCENE = "sGetScene";

		/// <summary>
		/// Transfer keys with no R_ partners.
		/// </summary>
		public const string S_TRANSFER_TO_SPECIAL_POSITION = "sTransferToSpecialPosition";

		public const string S_TRANSFER_NEWBIE = "sTransferNewBie";

		/// <summary>
		/// Mini-map UI keys with no prefix. SET_MAP_NAME_LABEL's value adds "Current"
		/// ("setCurrentMapNameLabel").
		/// </summary>
		public const string SET_BUTTON_STATUS = "setButtonStatus";

		public const string SET_PLAY_IMAGE_LOCATION = "setPlayImageLocation";

		public const string SET_WALK_PATH = "setWalkPath";

		public const string RESET_HIGHLIGHT_SIZE = "resetHighLightSize";

		public const string CLOSE_MINI_MAP = "closeMiniMap";

		public const string SET_MAP_NAME_LABEL = "setCurrentMapNameLabel";

		/// <summary>
		/// The mini-map open, close, teamer move and teamer disappear keys are S_ only.
		/// </summary>
		public const string S_MINI_MAP_OPEN = "sMiniMapOpen";

		public const string S_MINI_MAP_CLOSE = "sMiniMapClose";

		public const string S_MINI_MAP_TEAMER_MOVE = "sMiniMapTeamerMove";

		public const string S_MINI_MAP_TEAMER_DISAPPER = "sMiniMapTeamerDisapper";

		/// <summary>
		/// A map line s/r pair. R_CHANGE_OK holds "rChangeOK", and no S_ key holds the same words.
		/// </summary>
		public const string S_MAP_LINE = "sMapLine";

		public const string R_MAP_LINE = "rMapLine";

		public const string S_CHANGE_BRANCH = "sChangeBranch";

		public const string R_CHANGE_OK = "rChangeOK";

		public const string S_CHANGESCENEOFFREE = "sChangeSceneOfFree";
		
		public const string S_QUICK_REACH = "sQuickReach";

		public const string R_UPDATE_MAP_DAOBAO_INFO = "rUpdateMapDaoBaoInfo";
		#endregion
		
		
		#region cs:时装
		
		public const string SHOW_SELECTED_FASHION = "showSelectedFashion";
		

		//获取时装
		public const string R_FASHION_INFO = "sFashionInfo";

		
		public const string S_FASHION_INFO = "rFashionInfo";

		//隐藏
		public const string S_FASHION_HIDE = "rFashionHide";

		//回收时装
		public const string S_RESOLVE_FASHION = "sReloveFashion";


		//充值
		public const string S_CHARGE_FASHION = "sChargeFashion";

		//下架时装
		public const string S_DRESS_OFF_FASHION = "sDressOffFashion";

		//显示（隐藏）时装
		public const string R_SHOW_HIDE_FASHION = "rShowHideFashion";

		//卸下列表项中的时装
		public const string R_PUT_OFF_FASHION = "rPutOffFahion";

		//回收列表项中的时装
		public const string R_RESOLVE_FASHION = "rResolveFahshion";

		//更新单个列表项显示
		public const string R_UPDATE_SINGLE_ITEM = "updateSingleItem";
		
		//刷新时装信息
		public const string REFRESH_FASHION_ITEM = "refreshFashionItem";
		
		//更新时装过期时间
		public const string R_UPDATE_FASHION_TIME = "rUpdateFashionTime";
		
		//请求单个时装单价（加速度）
		public const string S_GET_FASHION_PRICE = "sGetFashionPrice";

		//禁用右侧Pro node
		public const string DISABLE_PRO_PANEL = "disableProPanel";
		
		//直接购买时装
		public const string S_BUY_FASHION_DIRECTLY = "sBuyFashionDirectly";
		#endregion
		
		
		#region CS---------军团----
		
		//检查是否创建军团
		public const string S_HAS_FACTION = "sHasFaction";
		
		/// <summary>
		/// The has-faction s/r pair. In this region most Chinese comments sit above an S_ line,
		/// with the R_ line after it.
		/// </summary>
		public const string R_HAS_FACTION = "rHasFaction";

		//获取军团列表
		public const string S_FACTION_LIST = "sFactionList";
		
		public const string R_FACTION_LIST = "rFactionList";
		
		//申请加入
		public const string S_JOIN_IN_FACTION = "sJoinInFaction";
		
		public const string R_JOIN_IN_FACTION= "rJoinInFaction";
		
		//取消申请
		public const string S_CANCEL_JOIN_IN_FACTION = "sCancelJoinInFaction";
		
		/// <summary>
		/// The cancel-join pair. S_JOIN_IN_ALLFACTION further down holds "sJoinInALLFaction", with
		/// ALL in capitals.
		/// </summary>
		public const string R_CANCEL_JOIN_IN_FACTION = "rCancelJoinInFaction";
		
		/// <summary>
		/// Create and exit faction s/r pairs, without Chinese comments.
		/// </summary>
		public const string S_CREATE_FACTION="sCreateFaction";
		
		public const string R_CREATE_FACTION="rCreateFaction";

		public const string S_EXIT_FACTION = "sExitFaction";
		
		public const string R_EXIT_FACTION = "rExitFaction";

		//编辑军团简介
		public const string S_EDIT_FACTION_INTRO = "sEditFactionIntro";
		
		public const string R_EDIT_FACTION_INTRO = "rEditFactionIntro";
		

		//军团捐献
		public const string S_FACTION_DONATE = "sFactionDonate";
		
		public const string R_FACTION_DONATE = "rFactionDonate";
		
		//军团商店信息
		public const string S_GET_FACTION_SHOP_INFO = "sGetFactionShopInfo";
		
		public const string R_GET_FACTION_SHOP_INFO = "rGetFactionShopInfo";
		
		
		//军团商店兑换
		public const string S_EXCHANGE_FACTION_SHOP = "sExchangeFactionShop";

		public const string R_EXCHANGE_FACTION_SHOP ="rExchangeFactionShop";
		
		//点击军团技能item
		public const string CLICK_FACTION_SKILL="clickFactionSkill";
		
		//军团技能
		public const string S_FACTION_SKILL="sFactionSkill";

		/// <summary>
		/// Faction skill and learn skill s/r pairs. CLICK_FACTION_SKILL above has no prefix.
		/// </summary>
		public const string R_FACTION_SKILL = "rFactionSkill";
		
		//学习技能
		public const string S_LEARN_FACTION_SKILL = "sLearnFactionSkill";
		
		public const string R_LEARN_FACTION_SKILL = "rLearnFactionSkill";

		
		
		
		/// <summary>
		/// Member manager and my-faction keys. "sMyFactionInfo" is a prefix of
		/// S_MY_FACTIONEX_INFO's "sMyFactionInfoEX".
		/// </summary>
		public const string S_MEMBER_MANAGER= "sMemberManager";
		
		public const string R_MEMBER_MANAGER = "rMemberManager";
		
		public const string S_MY_FACTION_INFO = "sMyFactionInfo";
		public const string S_MY_FACTIONEX_INFO = "sMyFactionInfoEX";

		public const string R_MY_FACTION_INFO = "rMyFactionInfo";
		
		/// <summary>
		/// R_ keys for battle against info and a choice view, with no S_ key of the same words.
		/// S_GET_FACTION_AGAINST_INFO further down holds different text.
		/// </summary>
		public const string R_FACTION_BATTLE_AGAINST_INFO = "rFactionBattleAgainstInfo";
		
		public const string R_CHIOCE_VIEW = "rChioceview";
		
		public const string SHOW_FACTION_MENU = "showFactionMenu";
		//10-14
		
		public const string S_FACTION_POST_MAN = "sfactionPostMan";
		
		/// <summary>
		/// Post and leader-change values start with lower-case "sfaction". S_LEAVE_FACTION uses
		/// "sLeaveFaction".
		/// </summary>
		public const string S_FACTION_CHANGE_TO_LEAGER = "sfactionChangeToLeager";
		
		public const string S_LEAVE_FACTION = "sLeaveFaction";
		
		/// <summary>
		/// Faction log and audit are s/r pairs; accept and reject audit are S_ only.
		/// </summary>
		public const string S_FACTION_LOG = "sFactionLog";
		
		public const string R_FACTION_LOG = "rFactionLog";
		
		public const string S_FACTION_AUDIT = "sFactionAudit";
		
		public const string R_FACTION_AUDIT = "rFactionAudit";
		
		public const string S_ACCEPT_FACTION_AUDIT = "sAcceptFactionAudit";
		
		public const string S_REJECT_FACTION_AUDIT = "sRejectFactionAudit";
		
		//军团烽火
		public const string S_ENTER_FACTION_BOR_FIRE = "sEnterFactionBorFire";
		
		/// <summary>
		/// Bonfire keys, S_ only. "sJoinFightFaction" is a prefix of "sJoinFightFactionQuan".
		/// </summary>
		public const string S_ADD_FIGHT_FACTION_HIT = "sAddFightFactionHit";
		
		public const string S_JOIN_FIGHT_FACTION = "sJoinFightFaction";
		
		public const string S_JOIN_FIGHT_FACTION_QUAN = "sJoinFightFactionQuan";
		
		public const string S_EXIT_FACTION_FIGHT = "sExitFactionFight";
		
		//军团探宝
		public const string S_USE_TREASUREMAP_GOOD = "sUseTreasureMapGood";
		
		/// <summary>
		/// Treasure map keys, S_ only.
		/// </summary>
		public const string S_FINISH_TREASUREMAP = "sFinishTreasureMap";

		public const string S_SELECTED_TREASUREMAP = "sSelectedTreasure";
		
		//军团守护
		public const string S_ENTER_FACTION_GUARD = "sEnterFactionGuard";

		
		/// <summary>
		/// Salary and donate-left s/r pairs.
		/// </summary>
		public const string S_SALARY_FACTION = "sSalaryFaction";
		
		public const string R_SALARY_FACTION = "rSalaryFaction";
		
		//剩余捐献次数
		public const string S_DONATE_LEFT = "sDonateLeft";
		
		public const string R_DONATE_LEFT = "rDonateLeft";

		/// <summary>
		/// R_ keys with no S_ partners, then S_FACTION_ACCEPT and two init keys for faction shop
		/// and skill items.
		/// </summary>
		public const string R_OPERATION_AUDIT = "rOperationAudit";

		public const string R_HIDE_FACTION_MENU = "rHideFactionMenu";

		public const string S_FACTION_ACCEPT = "sFactionAccept";

		public const string INIT_FACTION_SHOP_ITEM = "initFactionShopItem";

		public const string INIT_FACTION_SKILL_ITEM = "initFactionSkillItem";
		
		/// <summary>
		/// Faction protect win info and rank are s/r pairs; open and enter are S_ only.
		/// </summary>
		public const string S_FACTION_PROTECT_WININFO = "sFactionProtectWinInfo";
		
		public const string R_FACTION_PROTECT_WININFO = "rFactionProtectWinInfo";
		
		public const string S_OPEN_FACTION_PROTECT = "sOpenFactionProtect";
		
		public const string S_ENTER_FACTION_PROTECT = "sEnterFactionProtect";
		
		public const string S_FACTION_PROTECT_RANK = "sFactionProtectRank";
		
		public const string R_FACTION_PROTECT_RANK = "rFactionProtectRank";
		
		public const string S_RECRUIT_FACTION = "sRecruitFaction";
		
		
		//重命名
		public const string S_RENAME_FACTION = "sRenameFaction";
		//军团的防守战
		
		public const string S_CRYSTAL_FACTION_LIST = "sCrystal_FactionList";
		
		/// <summary>
		/// A crystal faction list s/r pair with an underscore inside both values.
		/// </summary>
		public const string R_CRYSTAL_FACTION_LIST = "rCrystal_FactionList";

		//进入其他军团场景
		public const string S_ENTER_OTHER_FACTION = "sEnterOtherFaction";
		
		//解散
		public const string S_IS_SAME_FACTION = "sIsSameFaction";
		
		public const string R_IS_SAME_FACTION = "rIsSameFaction";
		
		/// <summary>
		/// S_GET_SELFFACTION, R_UPDATEMEMBER and S_DEKETEMEMBER use the starts "sget", "Rupdate"
		/// and "Sdelete".
		/// </summary>
		public const string S_GET_SELFFACTION = "sgetSelfFaction";
		
		public const string R_UPDATEMEMBER = "RupdateMember";
		
		public const string S_DEKETEMEMBER = "SdeleteMember";
		
		
		/// <summary>
		/// The all-audit and join-all values extend their single forms with "all" or "ALL".
		/// </summary>
		public const string S_ACCEPT_ALLFACTION_AUDIT = "sAcceptallFactionAudit";
		
		public const string S_REJECT_ALLFACTION_AUDIT = "sRejectallFactionAudit";
		
		public const string S_JOIN_IN_ALLFACTION = "sJoinInALLFaction";
		
		/// <summary>
		/// Faction setting keys, S_ only. Most are lower case after s; S_UPGRADEFACTION, S_GETWAGES
		/// and S_SETFACTIONAUTOACCEPT start with a capital S.
		/// </summary>
		public const string S_SETPOSITION = "ssetPosition";
		
		public const string S_CHANGELEADER = "schangeLeader";
		
		public const string S_SETNOTICE = "ssetNotice";
		
		public const string S_GETFACTIONBAG = "sgetFactionBag";
		
		public const string S_DONATEEQUIP = "sdonateEquip";
		
		public const string S_TRADEEQUIP = "stradeEquip";
		
		public const string S_DELETEEQUIP = "sdeleteEquip";
		
		public const string S_UPGRADEFACTION = "SupgradeFaction";
		
		public const string S_GETWAGES = "SgetWages";
		
		public const string S_SETFACTIONAUTOACCEPT = "SsetfactionAutoAccept";
		
		
		
		//20160117
		public const string S_GET_FACTION_AGAINST_INFO = "sGetFactionAgainstInfo";
		/// <summary>
		/// Faction battle keys: get-against and main-info S_ keys with four R_ keys.
		/// R_FACTION_BATTLE_FIGHT_INFO's value has no prefix letter.
		/// </summary>
		public const string S_GET_FACTION_BATTLE_MAIN_INFO = "sGetFactionBattleMainInfo";
		public const string R_FACTION_BATTLE_MAIN_INFO = "rFactionBattleMainInfo";
		public const string R_FACTION_BATTLE_REWARD_ASSIGN = "rFactionBattleRewardAssign";
		public const string R_FACTION_BATTLE_GET_DAILY = "rFactionBattleGetDaily";
		public const string R_FACTION_BATTLE_FIGHT_INFO = "FactionBattleFightInfo";
		/// <summary>
		/// INVI_FACTION and ANSWER_FACTION hold lower-case values starting with r.
		/// </summary>
		public const string INVI_FACTION = "rinvifaction";
		public const string ANSWER_FACTION = "ranswerfaction";
		
		/// <summary>
		/// Start and stop flag S_ keys, then R_ allocate and main-role-show keys, then show/hide
		/// panel and fighter data keys without a prefix.
		/// </summary>
		public const string S_FACTION_BATTLE_START_FLAG = "sFactionBattleStartFlag";
		public const string S_FACTION_BATTLE_STOP_FLAG = "sFactionBattleStopFlag";
		public const string R_UPDATE_FACTION_BATTLE_ALLOCATE = "rUpdateFactionBattleAllocate";
		public const string R_FACTION_BATTLE_MAIN_ROLE_SHOW = "rFactionBattleMainRoleShow";
		public const string SHOW_FIGHTING_INFO_PANEL = "showFightingInfoPanel";
		public const string HIDE_FIGHTING_INFO_PANEL = "hideFightingInfoPanel";
		public const string ON_UPDATE_FIGHTER_DATA = "onUpdateFighterData";
		
		/// <summary>
		/// Faction fighting has eight s/r pairs: state, register, enter, open window, close window,
		/// award, player list and faction list.
		/// </summary>
		public const string S_GET_FACTION_FIGHTING_STATE = "sGetFactionFightingState";
		public const string R_GET_FACTION_FIGHTING_STATE = "rGetFactionFightingState";
		public const string S_REGISTER_FACTION_FIGHTING = "sRegisterFactionFighting";
		public const string R_REGISTER_FACTION_FIGHTING = "rRegisterFactionFighting";
		public const string S_ENTER_FACTION_FIGHTING = "sEnterFactionFighting";
		public const string R_ENTER_FACTION_FIGHTING = "rEnterFactionFighting";
		public const string S_OPEN_FACTION_FIGHTING_WINDOW = "sOpenFactionFightingWindow";
		public const string R_OPEN_FACTION_FIGHTING_WINDOW = "rOpenFactionFightingWindow";
		public const string S_CLOSE_FACTION_FIGHTING_WINDOW = "sCloseFactionFightingWindow";
		public const string R_CLOSE_FACTION_FIGHTING_WINDOW = "rCloseFactionFightingWindow";
		public const string S_GET_FACTION_FIGHTING_AWARD = "sGetFactionFightingAward";
		public const string R_GET_FACTION_FIGHTING_AWARD = "rGetFactionFightingAward";
		public const string S_GET_FACTION_FIGHTING_PLAYER_LIST = "sGetFactionFightingPlayerList";
		public const string R_GET_FACTION_FIGHTING_PLAYER_LIST = "rGetFactionFightingPlayerList";
		public const string S_GET_FACTION_FIGHTING_FACTION_LIST = "sGetFactionFightingFactionList";
		public const string R_GET_FACTION_FIGHTING_FACTION_LIST = "rGetFactionFightingFactionList";
		
		/// <summary>
		/// Both result values begin with "onFactionFightingResult"; exact comparison separates the
		/// list form from the single form.
		/// </summary>
		public const string ON_FACTION_FIGHTING_RESULT_LIST_NOTI = "onFactionFightingResultListNoti";
		public const string ON_FACTION_FIGHTING_RESULT_NOTI = "onFactionFightingResultNoti";
		#endregion
		
		#region 任务
		//任务列表
		public const string S_TASK_LIST = "sTaskList";

		/// <summary>
		/// Task list and NPC task list s/r pairs. Most pairs in this region sit under a Chinese
		/// heading.
		/// </summary>
		public const string R_TASK_LIST = "rTaskList";

		public const string S_NPC_TASK_LIST = "sNpcTaskList";
		
		public const string R_NPC_TASK_LIST = "rNpcTaskList";

		//接受任务
		public const string S_ACCEPT_TASK = "sAcceptTask";
		
		public const string R_ACCEPT_TASK = "rAcceptTask";

		//提交任务
		public const string S_COMMIT_TASK = "sCommitTask";
		
		public const string R_COMMIT_TASK = "rCommitTask";
		
		//放弃任务
		public const string S_GIVEUP_TASK = "sGiveUpTask";
		
		public const string R_GIVEUP_TASK = "rGiveUpTask";

		//提取NPC任务
		public const string S_PICK_NPC_TASK = "rPickNPCTask";

		//悬赏任务附本信息
		public const string S_TASK_FUBEN = "sTaskFuBen";

		//悬赏任务信息
		public const string S_TASK_BOUNTY_INFO = "sTaskBountyInfo";
		
		/// <summary>
		/// The bounty info s/r pair. The fuben key above it has no R_ partner.
		/// </summary>
		public const string R_TASK_BOUNTY_INFO = "rTaskBountyInfo";
		
		//情缘任务信息
		
		public const string S_TASK_LOVE_INFO = "sTaskLoveInfo";

		/// <summary>
		/// Change point and limit are S_ only and sit between S_TASK_LOVE_INFO and
		/// R_TASK_LOVE_INFO.
		/// </summary>
		public const string S_CHANGE_TASK_POINT = "sChangeTaskpoint";
		
		public const string S_GET_TASK_LIMIT = "sgettasklimit";

		public const string R_TASK_LOVE_INFO = "rTaskLoveInfo";
		
		//军团任务
		public const string S_TASK_GUILD_INFO = "sTaskGuildInfo";

		public const string R_TASK_GUILD_INFO = "rTaskGuildInfo";
		
		//托管任务
		public const string S_TASK_HOOK = "sTaskHook";

		//悬赏任务额外奖励 
		public const string S_TASK_BOUNTY_EXTRA_AWARD = "sTaskBountyExtraAward";
		
		/// <summary>
		/// Extra award s/r pairs for bounty, guild and love tasks, each built from s or r, then
		/// Task, the task type and ExtraAward.
		/// </summary>
		public const string R_TASK_BOUNTY_EXTRA_AWARD = "rTaskBountyExtraAward";
		
		//军团任务额外奖励 
		public const string S_TASK_GUILD_EXTRA_AWARD = "sTaskGuildExtraAward";
		
		public const string R_TASK_GUILD_EXTRA_AWARD = "rTaskGuildExtraAward";
		
		//情缘任务额外奖励 
		public const string S_TASK_LOVE_EXTRA_AWARD = "sTaskLoveExtraAward";
		
		public const string R_TASK_LOVE_EXTRA_AWARD = "rTaskLoveExtraAward";
		
		//快速完成任务 
		public const string S_TASK_QUICK_FINISH = "sTaskQuickFinish";
		
		public const string R_TASK_QUICK_FINISH = "rTaskQuickFinish";
		
		//再来一次通知
		public const string TASK_LOTTERY_STATE = "rTaskLotteryState";

		/// <summary>
		/// The Love form adds "Love" to the end of the base lottery state value.
		/// </summary>
		public const string TASK_LOTTERY_STATE_LOVE = "rTaskLotteryStateLove";

		//放弃情缘任务给女主角装备
		public const string S_TASK_GIVE_EQUIP = "sTaskGiveEquip";
		
		//功能添加
		public const string R_FUNCTION_ADD = "rFunctionAdd";

		/// <summary>
		/// Function list and function-open keys. The four FUNCTIONOPEN_ values are PascalCase and
		/// all start with "FunctionOpen".
		/// </summary>
		public const string S_FUNCTION_LIST = "sFunctionList";

		public const string FUNCTIONOPEN_PAUSE = "FunctionOpenPause";

		public const string FUNCTIONOPEN_EFFECT_FINISH = "FunctionOpenEffectFinish";

		public const string FUNCTIONOPEN_FLY_FINISH_SKILL = "FunctionOpenFlyFinishSkill";

		public const string FUNCTIONOPEN_FLY_FINISH_FUNCTION = "FunctionOpenFlyFinishFunction";
		
		/// <summary>
		/// A fast finish s/r pair whose values drop "Task" ("sFastFinish"); it is separate from
		/// S_TASK_QUICK_FINISH above.
		/// </summary>
		public const string S_FAST_FINISH_TASK = "sFastFinish";
		
		public const string R_FAST_FINISH_TASK = "rFastFinish";

		//任务信息更新
		public const string TASK_ADD = "addTask";
		
		/// <summary>
		/// The add and remove values put the verb first ("addTask", "removeTask"). TASK_UPDATE_TIME
		/// is all lower case.
		/// </summary>
		public const string TASK_DEL = "removeTask";
		
		public const string TASK_UPDATE = "updateTask";
		
		public const string TASK_UPDATE_TIME = "taskupdatetime";

		//跳转到副本发送任务完成
		public const string DRAMA_TASK_FINISH = "dramaTaskFinish";
		#endregion
		#region cs:新手
		//改名
		public const string S_CHANGE_ROLENAME = "sChangeRoleName";
		
		/// <summary>
		/// A rename s/r pair. S_CHANGE_ROLE_NAME near the equipment area holds a longer value built
		/// on the same text.
		/// </summary>
		public const string R_CHANGE_ROLENAME = "rChangeRoleName";

		//设置新手状态
		public const string S_SET_NEWBIE_STEP = "sNewBieStep";
		
		/// <summary>
		/// The newbie step keys are S_ only. S_SET_NEWBIE_STEP's value is "sNewBieStep", with no
		/// Set.
		/// </summary>
		public const string S_GET_NEWBIE_STEP = "sGetNewBieStep";
		
		public const string S_NEW_FUBEN_FIGHT = "sNewBieFubenFight";
		#endregion
		#region cs:副本
		
		//购买副本剩余次数 
		public const string S_BUY_FUEBN_TIME = "sBuyFubenTime";
		
		//购买经验副本次数 
		public const string S_BUYEXP_FUEBN_TIME = "sBuyExpFubenTime";
		
		//单人副本宝箱领取状态 
		public const string S_SINGLE_COPY_BAG_STATE = "sSingleCopyBagState";
		
		//购买单人副本宝箱 
		public const string S_BUY_SINGLE_COPY_BAG = "sBuySingleCopyBag";
		
		//pk副本信息 
		public const string S_GET_PK_COPY_INFO = "sGetPKCopyInfo";
		
		/// <summary>
		/// These values keep PK in capitals, and the R_ value ends in "Update"
		/// ("rPKCopyInfoUpdate").
		/// </summary>
		public const string R_PK_COPY_INFO_UPDATE = "rPKCopyInfoUpdate";
		
		//pk副本战绩 
		public const string S_GET_PK_COPY_RECORD = "sGetPKRecord";
		
		/// <summary>
		/// The record keys hold "sGetPKRecord" and "rPKCopyRecordUpdate", which differ by more than
		/// the first letter.
		/// </summary>
		public const string R_PK_COPY_RECORD_UPDATE = "rPKCopyRecordUpdate";
		
		//获取挑战列表 
		public const string S_GET_PK_CHALLENGE_LIST = "sGetPKChallengeList";
		
		public const string R_GET_PK_CHALLENGE_LIST = "rGetPKChallengeList";
		
		//刷新挑战列表 
		public const string S_REFRESH_CHALLENGE_LIST = "rRefreshChallengeList";
		
		//vip购买挑战次数 
		public const string S_PK_VIP_BUY = "sPKVipBuy";
		
		//pk挑战 
		public const string S_PK_TO_CHALLENGE = "sPKToChallenge";
		
		//pk领取挑战宝箱 
		public const string S_PK_GET_REWARD = "sPKGetReward";
		
		//副本扫荡 
		public const string S_SWEEP_COPY = "sSweepCopy";
		
		//副本清除cd 
		public const string S_CLEAR_COPY_CD = "sClearCopyCD";
		
		/// <summary>
		/// S_BOSS_LAST_HIT closes the copy region without a Chinese comment.
		/// </summary>
		public const string S_BOSS_LAST_HIT = "sBossLastHit";
		#endregion
		#region - 青龙任务
		//隐藏任务图标
		public const string HIDE_TASK_TISHI = "hideTaskTishi";
		/// <summary>
		/// NO_TASK and HIDE_TASK_TISHI have no prefix. The qinglong, auction task and chat task
		/// keys below are S_ only.
		/// </summary>
		public const string NO_TASK = "noTask";
		
		public const string S_TALK_QINGLONG = "sTalkQinglong";
		
		public const string S_OPEN_AUCTION_TASK = "sOpenAuctionTask";

		public const string S_CHAT_TASK = "sChatTask";
		
		//循环任务开关
		public const string S_LOOP_TASK_STATE="sLoopTaskState";
		
		/// <summary>
		/// Loop task state and loop task info s/r pairs.
		/// </summary>
		public const string R_LOOP_TASK_STATE="rLoopTaskState";
		
		//循环任务信息
		public const string S_LOOP_TASK_INFO="sLoopTaskInfo";
		
		public const string R_LOOP_TASK_INFO="rLoopTaskInfo";
		
		//试炼任务信息
		public const string S_TRIAL_TASK_INFO="sTrialTaskInfo";
		
		/// <summary>
		/// A trial task info s/r pair.
		/// </summary>
		public const string R_TRIAL_TASK_INFO="rTrialTaskInfo";
		
		//刷新评星 
		public const string S_REFRESH_STAR="sRefreshStar";
		
		/// <summary>
		/// A refresh star s/r pair.
		/// </summary>
		public const string R_REFRESH_STAR="rRefreshStar";
		
		//完成所有任务 
		public const string S_Task_FINISH_ALL="sTaskFinishAll";
		
		//完成所有试炼任务 
		public const string S_TRIAL_FINISH_ALL="sTrialFinishAll";
		
		//地狱之境传送 
		public const string S_SET_HELL_TELVAREL_MODEL_VISBLE="sSetHellTelvarelModel";
		#endregion
		#region 副本
		//determine - 副本任务引导
		public const string S_DAOBAO_NOTICE="sDaoBaoNotice";
		
		/// <summary>
		/// Entering and leaving the main city are S_ only.
		/// </summary>
		public const string S_ENTER_MAIN_CITY="sEnterMainCity";
		
		public const string S_LEAVE_MAIN_CITY="sLeaveMainCity";
		#endregion

		#region cs:试炼
		
		/// <summary>
		/// Trials dice and wish are S_ only.
		/// </summary>
		public const string S_TRIALS_DICE="sTrialsDice";
		
		public const string S_TRIALS_WISH="sTrialsWish";
		#endregion
		
		#region 称号
		
		/// <summary>
		/// The title S_ keys cover info, choose, drop and get one. The R_ keys below cover info,
		/// choose, drop and expired.
		/// </summary>
		public const string S_GET_TITLE_INFO = "sGetTitleInfo";
		
		public const string S_CHOOSE_TITLE = "sChooseTitle";
		
		public const string S_DROP_TITLE = "sDropTitle";
		
		public const string S_GET_ONE_TITLE = "sGetOneTitle";
		
		public const string R_TITLE_INFO = "rTitleInfo";
		
		public const string R_CHOOSE_TITLE = "rChooseTitle";
		
		public const string R_DROP_TITLE = "rDropTitle";
		
		public const string R_EXPIRED_TITLE = "rExpiredTitle";
		
		public const string REFRESH_TITLE_LIST = "refreshTitleList";
		
		/// <summary>
		/// SET_CURRENT_TITLE's value is a prefix of SET_CURRENT_TITLE_IMAGE's, so the two need
		/// exact comparison.
		/// </summary>
		public const string SET_CURRENT_TITLE = "setCurrentTitle";
		
		public const string SET_CURRENT_TITLE_IMAGE = "setCurrentTitleImage";
		
		public const string UPDATE_TITLE_PROP = "updateTitleProp";
		
		public const string SHOW_PANEL_BG = "showPanelBg";

		//设置选中时装信息
		public const string SET_SELECT_FASHIONVO = "setSelectFashionVo";
		#endregion
		
		#region cs:天机
		//花费属性信息
		public const string S_DIVINE_INFO = "sDivineInfo";
		
		/// <summary>
		/// Every divine S_ key in this block has an R_ key of the same shape further down.
		/// R_DIVINE_RECORD is the one R_ key without an S_ partner.
		/// </summary>
		public const string S_DIVINE_DETAIL_INFO = "sDivineDetailInfo";
		
		public const string S_GET_UNUSUAL_INFO = "sGetUnusualInfo";
		
		public const string S_DIVINE_ONCE = "sDivineOnce";

		public const string S_DIVINE_ALL = "sDivineAll";
		
		public const string S_DIVINE_AND_REFRESH = "sDivineAndRefresh";

		public const string S_DIVINE_OPEN_PANEL = "sDivineOpenPanel";
		
		public const string S_DIVINE_CLOSE_PANEL = "sDivineClosePanel";

		public const string S_GET_AWARD_RECORD = "sGetAwardRecord";
		
		/// <summary>
		/// "sGetPkInfo" differs from the copy region's "sGetPKCopyInfo" in case and in wording.
		/// </summary>
		public const string S_GET_PK_INFO = "sGetPkInfo";
		
		public const string S_OPEN_PK = "sOpenPk";
		
		public const string S_GET_DIVINE_MODE = "sGetDivineMode";
		
		public const string R_DIVINE_INFO = "rDivineInfo";
		
		public const string R_DIVINE_DETAIL_INFO = "rDivineDetailInfo";
		
		public const string R_GET_UNUSUAL_INFO = "rGetUnusualInfo";
		
		public const string R_DIVINE_ONCE = "rDivineOnce";

		public const string R_DIVINE_ALL = "rDivineAll";
		
		public const string R_DIVINE_AND_REFRESH = "rDivineAndRefresh";
		
		public const string R_DIVINE_OPEN_PANEL = "rDivineOpenPanel";
		
		public const string R_DIVINE_CLOSE_PANEL = "rDivineClosePanel";
		
		public const string R_GET_AWARD_RECORD = "rGetAwardRecord";
		
		public const string R_GET_PK_INFO = "rGetPkInfo";
		
		public const string R_OPEN_PK = "rOpenPk";
		
		public const string R_GET_DIVINE_MODE = "rGetDivineMode";
		
		public const string R_DIVINE_RECORD = "rDivineRecord";
		//更新页面信息
		public const string REFRESH_PANEL_LIST = "refreshPanelList";
		
		/// <summary>
		/// Divine panel refresh keys, all camelCase with no prefix.
		/// </summary>
		public const string REFRESH_CHALLENGE_LIST = "refreshChallengeList";

		public const string REFRESH_PANEL_COST = "refreshPanelCost";

		public const string DIVINE_OPEN_MODE = "divineOpenMode";
		
		public const string REFRESH_MESSAGE_LIST = "refreshMessageList";
		
		public const string REFRESH_UNUASUAL_LIST = "refreshUnusualList";
		
		/// <summary>
		/// SHOW_OWN_ITEM_EFFECT's value is a prefix of the first-time form.
		/// </summary>
		public const string SHOW_OWN_ITEM_EFFECT = "showOwnItemEffect";

		public const string SHOW_OWN_ITEM_EFFECT_FIRST_TIME = "showOwnItemEffectFirstTime";
		
		/// <summary>
		/// Button disable and enable keys, then two keys that keep an l prefix in both name and
		/// value.
		/// </summary>
		public const string DISABLE_DIVINE_BUTTONS = "disableDivineButtons";

		public const string ENABLE_DIVINE_BUTTONS = "enableDivineButtons";

		public const string L_DIVINE_ONCE_BUTTON_CLICK = "lDivineOnceButtonClick";

		public const string L_DIVINE_ALL_BUTTON_CLICK = "lDivineAllButtonClick";
		#endregion
		#region cs:组队
		/// <summary>
		/// The team info s/r pair opening the team region.
		/// </summary>
		public const string S_TEAM_INFO="sTeamInfo";
		
		public const string R_TEAM_INFO="rTeamInfo";
		
		//创建队伍
		public const string S_CREATE_TEAM="sCreateTeam";
		
		//改变队长
		public const string S_CHANGETO_LEAGER="sChangeToLeager";
		
		//踢出队伍
		public const string S_TEAM_OUT="sTeamOut";
		
		/// <summary>
		/// S_EXIT_TEAM, S_TEAM_OUT and S_KICKTEAM hold three different values: "sExitTeam",
		/// "sTeamOut" and "S_kickTeam".
		/// </summary>
		public const string S_EXIT_TEAM="sExitTeam";
		
		//邀请组队
		public const string S_INVITE_TO_TEAM="sInviteToTeam";

		//申请组队
		public const string S_APPLY_TO_TEAM="sApplyToTeam";

		//加入队伍
		public const string S_JOIN_TEAM="sJoinTeam";
		
		public const string R_NO_TEAM = "rNoTeam";
		
		//队员血量更新 
		public const string R_UPDATE_TEAMMER_BLOOD = "updateTeammerBlood";

		public const string TEAM_REQUEST_UPDTAE = "teamRequestUpdate";
		
		
		/// <summary>
		/// S_TEAM_APPLYIN holds a value equal to its name, as does UPDTAE_TEAMDATA below.
		/// </summary>
		public const string S_TEAM_APPLYIN = "S_TEAM_APPLYIN";
		
		public const string CHOICE_SHOWPANEL = "choiceshowpanel";
		
		
		public const string S_KICKTEAM = "S_kickTeam";
		
		
		public const string UPDTAE_TEAMDATA = "UPDTAE_TEAMDATA";
		
		//申请队伍列表
		public const string S_GET_ASKLIST = "Sgetasklist";
		
		/// <summary>
		/// The ask list values start with a capital S and a capital U ("Sgetasklist",
		/// "Ugetasklist").
		/// </summary>
		public const string U_GET_ASKLIST = "Ugetasklist";
		//附近队员
		public const string S_GET_NEARHUMAN = "sgetnearhuman";
		
		/// <summary>
		/// A near human s/r pair, all lower case. R_GET_TIME below is lower case too and has no S_
		/// partner.
		/// </summary>
		public const string R_GET_NEARHUMAN = "rgetnearhuman";
		
		public const string R_GET_TIME = "rgettime";
		
		//接受申请
		
		public const string S_ACCPTREQUEST = "SacceptRequest";
		
		//发送申请	
		public const string S_ASKTEAM = "SaskTeam";
		
		/// <summary>
		/// An ask team pair written "SaskTeam" and "RaskTeam". The accept, refuse, limit, kind and
		/// matching keys around it are S_ only and start with a capital S.
		/// </summary>
		public const string R_ASKTEAM = "RaskTeam";
		
		//接受邀请 
		public const string S_ACCEPTASK_TEAM = "SacceptAskteam";
		
		//拒绝邀请 
		public const string S_REFUSEDASK_TEAM = "SrefusedAskeam";
		
		//拒绝申请 
		public const string S_REFUSEDREQUEST_TEAM = "SrefuseRequest";
		
		//限制等级
		public const string S_MODIFYLIMIT = "SmodifyLimit";
		
		//种类
		public const string S_MODIFYKIND = "SmodifyKind";
		
		//创建队伍匹配 
		public const string S_TEAMCREATEMATCHING = "SteamCreateMatching";
		
		//取消队伍匹配 
		public const string S_TEAMDELETETEMATCHING = "SteamDeleteMatching";
		
		
		/// <summary>
		/// The member matching keys (create, delete and modify) are S_ only.
		/// </summary>
		public const string S_MEMBERCREATEMATCHING = "SmemberCreateMatching";
		
		public const string S_MEMBERDELETETEMATCHING = "SmemberDeleteMatching";

		public const string S_MEMBERMODIFYTEMATCHING = "SmemberModifyMatching";
		
		//队长请求副本
		public const string S_REQUESTENTERCOPY = "SrequestEnterCopy";
		
		public const string S_ACCEPTENTERCOPY = "SacceptEnterCopy";
		
		public const string S_SETAUTOACCEPT = "SsetAutoAccept";
		
		public const string S_REMINDLEADER = "SremindLeader";
		
		public const string S_FACTIONTEAMASKLISK = "Sfactionteamasklisk";
		
		//确认进入副本 
		public const string S_CONFIRMPUSHCOPY = "SconfirmPushCopy";
		
		/// <summary>
		/// "Sgetteaminfo" is separate from S_TEAM_INFO's "sTeamInfo"; the values differ in case and
		/// wording.
		/// </summary>
		public const string S_GETTEAMINFO = "Sgetteaminfo";
		
		#endregion
		
		#region 魂技(战器)
		//魂技信息
		public const string S_GET_SOUL_INFO = "sGetSoulInfo";
		//升级魂技
		public const string S_SOUL_LEVELUP_ITEM = "sSoulLevelUpItem";
		//升级装备魂技
		public const string S_SOUL_LEVELUP_EQUIP = "sSoulLevelUpEquip";
		/// <summary>
		/// SOUL_OPEN further down holds "SoulOpen", which is this value without the leading s; they
		/// are separate keys.
		/// </summary>
		public const string S_SOUL_OPEN = "sSoulOpen";
		
		/// <summary>
		/// Soul crit and soul update info use PascalCase values.
		/// </summary>
		public const string SOUL_CRIT = "SoulCrit";
		
		public const string SOUL_UPDATE_INFO = "SoulUpdateInfo";
		
		public const string SOUL_OPEN = "SoulOpen";
		
		public const string S_AUTOEATSOUL="sAutoEatSoul";
		#endregion
		#region - 副本
		
		/// <summary>
		/// These values add "Fuben" to the team region's "sApplyToTeam" and "sInviteToTeam".
		/// </summary>
		public const string S_FUBEN_APPLY_TO_TEAM = "sFubenApplyToTeam";

		public const string S_FUBEN_INVITE_TO_TEAM = "sFubenInviteToTeam";
		#endregion
		#region cs:福利
		//显示NEW图标
		public const string SHOW_ICON = "sShowIcon";

		//隐藏NEW图标
		public const string REMOVE_ICON = "sRemoveIcon";

		//获取福利项
		public const string S_GET_WELFARE_ITEMS = "sGetWelfareItems";
		
		//点击显示
		public const string S_GET_WELFARE = "sGetWelfare";
		
		//点击显示
		public const string R_GET_WELFARE = "rGetWelfare";
		
		//获取福利礼券
		public const string S_GET_WELFARE_INDEX = "sGetWelfareIndex";

		//获取福利礼券
		public const string R_GET_WELFARE_INDEX = "rGetWelfareIndex";

		//福利礼券信息
		public const string R_GET_WELFARE_INFO = "rGetWelfareInfo";

		//福利业主要要界面
		public const string OPEN_WELFARE_ITEM = "openWelfareItem";

		//补签面板数据
		public const string SET_DAILY_SIGN_PANEL_DATA = "setDailySignPanelData";

		//设置按钮是否可点击(补签)
		public const string SET_BTN_ENABLED = "setBtnEnable";

		//设置签到积分标签文本
		public const string SET_SIGN_SCORE_LABEL = "setSignScoreLabel";

		//福利大厅新标签显示状态
		public const string SHOW_WELFARE_NOTICE = "showWelfareNotice";

		//打开福利界面时设置
		public const string OPEN_WELFARE_WINDOW = "openWelfareWindow";

		//福利周历登陆等信息
		public const string SET_LEFT_DATA_LIST = "setLeftDataList";

		//显示tips 文本
		public const string SHOW_TIPS_INFO_TEXT = "showTipsInfoText";

		//设置右侧显示的内容
		public const string SET_CONTENT_DATA = "setContentData";

		//补签
		public const string S_RESIGNIN = "sreSignIn";

		public const string S_GETGIFTPACKINFO = "sgetGiftPackInfo";

		/// <summary>
		/// A gift pack info pair; the S_ value starts "sget" and the R_ value "Rget".
		/// </summary>
		public const string R_GETGIFTPACKINFO = "RgetGiftPackInfo";
		#endregion
		
		#region cs:兑换
		/// <summary>
		/// "sgetAward" differs from S_GETAWARD's "sGetAward" in the recharge region only in the
		/// case of one letter. A case-sensitive comparison keeps them apart.
		/// </summary>
		public const string S_GETGRADEAWARD = "sgetAward";
		
		/// <summary>
		/// Supplicate keys: the S_ value is "sgetSupplicate" and the R_ value "RgetSupplicate",
		/// with a capital R.
		/// </summary>
		public const string S_GETSUOOLICATE = "sgetSupplicate";
		
		public const string S_SUPCOPPER = "sSupCopper";
		
		public const string S_SUPEXP = "sSupExp";
		
		public const string R_GETSUOOLICATE = "RgetSupplicate";
		
		public const string S_EXCHANGE = "sexchange";
		#endregion
		
		#region cs:活动相关 - 充值返和后台的充值记录
		/// <summary>
		/// Activity data and activity award s/r pairs, followed by SHOW_AWARD_ITEM_DATA.
		/// </summary>
		public const string S_GET_ACTIVITY_DATA = "sGetActivityData";

		public const string S_GET_ACTIVITY_AWARD = "sGetActivityAward";
		
		public const string R_GET_ACTIVITY_DATA = "rGetActivityData";

		public const string R_GET_ACTIVITY_AWARD = "rGetActivityAward";

		public const string SHOW_AWARD_ITEM_DATA = "showAwardItemData";
		
		//设置领取小红点
		public const string SET_AWARD_POINT_STATUS = "setAwardPointStatus";
		
		//播放飞翔效果
		public const string PLAY_ACTIVITY_FLYING = "playActivityFlying";
		#endregion
		
		#region 经验找回
		/// <summary>
		/// Exp restore keys, S_ only. "sGetAllExpRestore" is a prefix of this info value, and
		/// "sGetOneExpRestore" differs from it by one word.
		/// </summary>
		public const string S_GET_ALL_EXP_RESTORE_INFO = "sGetAllExpRestoreInfo";
		
		public const string S_GET_ONE_EXP_RESTORE = "sGetOneExpRestore";
		
		public const string S_GET_ALL_EXP_RESTORE = "sGetAllExpRestore";
		
		public const string SHOW_RESTORE_PANEL_DATA = "showRestorePanelData";
		#endregion

		#region 礼包兑换
		/// <summary>
		/// Gift pack list and gift-by-code keys are S_ only, followed by two SET_ keys.
		/// </summary>
		public const string S_GET_GIFT_PACK_LIST = "sGetGiftPackList";

		public const string S_GET_GIFT_BY_CODE = "sGetGiftByCode";

		public const string SET_GIFT_PACK_LIST = "setGiftPackList";

		public const string SET_PACK_DETAIL_LIST = "setPackDetailList";
		#endregion

		#region - 副本 - 

		public const string TEMPORARY_LEAVE_GAMECOPY = "temporaryLeaveGamecopy";
		
		/// <summary>
		/// Click, extra challenge and mop-up keys. R_MOPUPE_FUBEN holds "rMopupFuben".
		/// </summary>
		public const string S_CLICK_FUBEN="sClickFuben";
		
		public const string S_EXCHALLENGE_FUBEN="sExchallengeFuben"; 
		
		public const string R_EXCHALLENGE_FUBEN="rExchallengeFuben"; 
		
		public const string S_MOPUP_FUBEN="sMopupFuben";
		
		public const string R_MOPUPE_FUBEN="rMopupFuben";
		//副本开始前信息（宝箱列表和评分 
		public const string S_FUBEN_INFO="sFubenInfo";
		
		/// <summary>
		/// Fuben info, start, pause and exit s/r pairs. R_FUBEN_RESULT has no S_ partner.
		/// </summary>
		public const string R_FUBEN_INFO="rFubenInfo";
		//开始副本 
		public const string S_FUBEN_START="sFubenStart";
		
		public const string R_FUBEN_START="rFubenStart";
		//暂停副本 
		public const string S_FUBEN_PAUSE="sFubenPause";
		
		public const string R_FUBEN_PAUSE="rFubenPause";

		//退出副本 
		public const string S_FUBEN_EXIT="sFubenExit";
		
		public const string R_FUBEN_EXIT="rFubenExit";
		
		//副本最终结果 
		public const string R_FUBEN_RESULT="rFubenResult";
		
		public const string FUBEN_ENTER="fubenEnter";
		
		public const string FUBEN_FACTION_WAR_ENTER = "fubenFactionWarEnter";

		//新手副本 
		public const string S_FUBEN_NEWBIE="sFubenNewbie";
		
		public const string S_EXIT_NEWBIE="sExitNewbie";

		public const string SELECT_CHOOSEN_ID="selectChoosenId";
		
		//战役副本 
		public const string S_FUBEN_ZHANYAO="sFubenZhanyao";
		
		public const string R_FUBEN_ZHANYAO="rFubenZhanyao";

		//翻牌 
		public const string S_TURN_CARD="sTurnCard";
		
		public const string R_TURN_CARD="rTurnCard";
		
		public const string FUBEN_BUTTON="fubenButton";
		
		//副本 
		public const string S_FUBEN_CHAPTER="sFubenChapter";
		
		public const string R_FUBEN_CHAPTER="rFubenChapter";

		//副本扫荡 
		public const string S_FUBEN_MOPUP_INFO="sFubenMopupInfo";
		
		/// <summary>
		/// "sFubenMopup" is a prefix of the info, award, stop and money mop-up values, so these
		/// keys must be compared exactly.
		/// </summary>
		public const string R_FUBEN_MOPUP_INFO="rFubenMopupInfo";

		public const string S_FUBEN_MOPUP_AWARD="sFubenMopupAward";
		
		public const string S_FUBEN_MOPUP="sFubenMopup";

		public const string S_FUBEN_MOPUP_STOP="sFubenMopupStop";

		public const string S_FUBEN_FAST_MOPUP="sFubenFastMopup";

		public const string S_FUBEN_OVER_POPUP="sFubenOverMopup";
		
		public const string R_FUBEN_MOPUP="rFubenMopup";

		
		//队伍副本 
		public const string S_FUBEN_TEAM_INFO="sFubenTeamInfo";
		
		public const string S_FUBEN_RESPONSE_TEAM="sFubenResponseTeam";
		//准备 
		public const string S_FUBEN_PREPARE="sFubenPrepare";
		
		/// <summary>
		/// The prepare R_ value ends in "Update" ("rFubenPrepareUpdate").
		/// </summary>
		public const string R_FUBEN_PREPARE_UPDATE="rFubenPrepareUpdate";
		//character - 形象列表 
		public const string S_FUBEN_AVATAR_LIST="sFubenAvatarList";
		
		/// <summary>
		/// An avatar list s/r pair and two avatar click R_ keys with no S_ partners.
		/// </summary>
		public const string R_FUBEN_AVATAR_LIST="rFubenAvatarList";
		
		public const string R_FUBEN_AVATAR_CONFIRM_CLICK="rFubenAvatarConfirmClick";
		
		public const string R_FUBEN_AVATAR_FIRST_CLICK="rFubenAvatarFirstClick";

		//招募队员 
		public const string S_FUBEN_RECRUIT="sFubenRecruit";
		//解散队伍 
		public const string S_FUBEN_DISSOLVE="sFubenDissolve";

		//邀请好友 
		public const string S_FUBEN_TEAM_FRIEND="sFubenTeamFriend";
		
		public const string R_FUBEN_TEAM_FRIEND="rFubenTeamFriend";

		//提前结束副本 
		public const string S_FUBEN_TIME="sFubenTime";
		//极速扫荡 
		public const string S_FUBEN_FAST_TIME="sFubenFastTime";
		
		//元宝扫荡 
		public const string S_FUBEN_MOPUP_MONEY="sFubenMopupMoney";
		
		/// <summary>
		/// S_FUBEN_MOPUP_MONEY and S_FUBEN_MONEY_MOPUP hold the same words in a different order
		/// ("sFubenMopupMoney", "sFubenMoneyMopup") and are separate keys.
		/// </summary>
		public const string S_FUBEN_MONEY_MOPUP="sFubenMoneyMopup";
		
		public const string S_FUBEN_RECRUIT_ALL="sFubenRecruitAll";
		
		public const string S_FUBEN_SWITCH="sFubenSwitch";
		
		public const string R_FUBEN_SWITCH="rFubenSwitch";
		
		public const string S_FUBEN_INTO="sFubenInto"; // 代替队伍副本1 
		
		/// <summary>
		/// This value appends 2 to S_FUBEN_TEAM_INFO's "sFubenTeamInfo", so the shorter value is
		/// its prefix.
		/// </summary>
		public const string S_FUBEN_TEAM_INFO2="sFubenTeamInfo2"; // 副本队伍信息 
		//副本剩余次数 
		public const string S_MOPUP_LEFTTIMES="sMopupLeftTimes";
		
		/// <summary>
		/// Mop-up and fuben left-times each have an s/r pair. R_TEAM_LEFTTIMES has no S_ partner.
		/// </summary>
		public const string R_MOPUP_LEFTTIMES="rMopupLeftTimes";
		//队伍副本剩余次数 
		public const string R_TEAM_LEFTTIMES="rTeamLeftTimes";
		//活动副本剩余次数 
		public const string S_FUBEN_LEFTTIMES="sFubenLeftTimes";
		
		public const string R_FUBEN_LEFTTIMES="rFubenLeftTimes";
		//阵法信息 
		public const string S_FUBEN_ZHENFA="sFubenZhenFa";
		
		public const string S_TEAMER_CLOSE_WINDOW="sTeamerCloseWindow";
		
		public const string S_START_FUBEN="sStartFuben";
		
		public const string S_FUBEN_BUY_UES="sFubenBuyUse";

		public const string S_FUBEN_REVEIVE_INFO="sFubenReveiveInfo";
		
		public const string R_FUBEN_REVEIVE_INFO="rFubenReveiveInfo";

		public const string S_FUBEN_LIST="sFubenList";
		
		public const string R_FUBEN_LIST="rFubenList";
		
		public const string S_RECRUIT_NEWBIE="sRecruitNewbie";

		public const string S_FUBEN_ADD_TIMES="sFubenAddTimes";
		
		public const string R_FUBEN_ADD_TIMES="rFubenAddTimes";
		
		/// <summary>
		/// Drama fuben start is S_ only; drama fuben step is an s/r pair.
		/// </summary>
		public const string S_DRAMA_FUBEN_START="sDramaFubenStart";
		
		public const string S_DRAMA_FUBEN_STEP="sDramaFubenStep";
		
		public const string R_DRAMA_FUBEN_STEP="rDramaFubenStep";
		
		public const string S_ZHANYAO_AWARD_INFO="sZhayaoAwardInfo";

		public const string R_ZHANYAO_AWARD_INFO="rZhayaoAwardInfo";

		public const string S_GET_ZHANYAO_AWARD="sGetZhanyaoAward";
		
		public const string R_GET_ZHANYAO_AWARD="rGetZhanyaoAward";
		
		public const string CONTRACT_UPDATE="contractUpdate";
		
		public const string S_ENTER_FIELD_FUBEN = "sEnterFieldFuben";	  //进入野外挂机副本
		
		public const string XIANZHONG_EFFECT_UPDATE = "xianZhongEffectUpdate";
		
		public const string HideSettingIcon = "HideSettingIcon";
		#endregion
		#region 
		
		
		/// <summary>
		/// R_COPYINFO and R_COPYTIMES have no S_ partners. S_COPY_GET_REWARD holds a different
		/// word.
		/// </summary>
		public const string R_PETCOPYTIMES="rPetCopyTimes";		 
		public const string R_UPDATE_PETCOPYPANEL = "rUpdtePetCopyPanel";	
		
		public const string R_UPDATEJINGJIECIPYPANEL = "rUpdateTelvarelJieCopyPanel";
		
		public const string R_COPYINFO = "rCopyInfo";
		
		public const string R_COPYTIMES = "rCopyTimes";
		
		public const string S_COPY_GET_REWARD = "sCopyGetReward";
		
		
		
		/// <summary>
		/// The single bag state and effect keys are R_ only.
		/// </summary>
		public const string R_SINGLE_BAG_STATE = "rSingleBagState";
		
		public const string R_SINGLE_BAG_EFF = "rSingleBagEff";
		
		/// <summary>
		/// A single treasure boss pair with s_/r_ values.
		/// </summary>
		public const string S_SINGLE_TREASURE_BOSS = "s_SingleTreasureBoss";
		
		public const string R_SINGLE_TREASURE_BOSS = "r_SingleTreasureBoss";
		//军团副本 
		public const string R_FACTION_COPY_INFO = "rFactionCopyInfo";
		
		/// <summary>
		/// Faction copy info and monster are s/r pairs; open and feed are S_ only.
		/// </summary>
		public const string S_FACTION_COPY_INFO = "sFactionCopyInfo";
		
		public const string S_FACTION_COPY_OPEN = "sFactionCopyOpen";
		//战债 
		public const string S_FACTION_COPY_FEED = "sFactionCopyFeed";
		//进入军团副本 
		public const string S_FACTION_COPY_MONSTER = "sFactionCopyMonster";
		
		public const string R_FACTION_COPY_MONSTER = "rFactionCopyMonster";

		/// <summary>
		/// God soul fight info is R_ only; control and build are S_ only.
		/// </summary>
		public const string R_GOD_SOUL_FIGHT_INFO = "rGodSoulFightInfi";
		
		public const string S_GOD_SOUL_CONTROL = "sGodSoulControl";
				
		public const string S_GOD_SOUL_BUILD = "sGodSoulBuild";
		//立即前往 
		public const string S_ENTRYWEED="sentryweed";
		//法印副本 - 请求副本数据 
		public const string S_FAYIN_TOWER_INFO = "sFayinTowerInfo";
		//法印副本 - 请求副本数据返回消息 
		public const string R_FAYIN_TOWER_INFO = "rFayinTowerInfo";
		//进入副本之前 
		public const string S_GENERALCOPYINFO = "sGeneralCopyInfo";
		//经验副本 - 结算面板结运转升 
		public const string R_EXP_PANEL = "UpdateExpPanel";
		//装备副本 - 结算面板信息 
		public const string R_ZHUANGBI_INFO_PANEL = "UpdateZhuangBiInfo";
		//请求鼓舞buff
		public const string S_GUWU_BUFF = "sGuwuBuff";
		//刷新鼓舞
		public const string UPDATE_GUWU_INFO = "UpdateGuwuInfo";
		//鼓舞tips
		public const string SHOW_GUWU_TIPS = "ShowGuwuTips";
		//请求效率buff
		public const string S_XIAOLV_BUFF = "sXiaolvBuff";
		//效率信息
		public const string UPDATE_XIAOLV_INFO = "UpdateXiaolvInfo";
		//经验副本结束
		public const string R_ON_COPY_FINISH = "rOnCopyFinish";
		//洗炼副本
		public const string R_XiLIANINFO = "rXilianInfo";
		//洗炼面板
		public const string R_XiLIANPANELINFO = "r_XilianPanelInfo";
		
		//技能副本下一关
		public const string S_NEXTSKILLCOPY = "sNextSkillCopy";
		//技能副本面板信息
		public const string R_SKILLPANELINFO = "rSkillPanelInfo";
		//军团BOSS信息
		public const string R_COPYFACTIONINFO = "rCopyFactionInfo";
		//东海宝藏信息
		public const string R_COPYLIMITTREASUREINFO = "rCopyLimitTreasureInfo";
		
		/// <summary>
		/// This value ends "QinYunCopyInfo". The two treasure keys below spell the same part
		/// "QingYun".
		/// </summary>
		public const string R_COPYQINYUNINFO = "rCopyQinYunCopyInfo";
		
		public const string SHOWINTOLAYER = "showintolayer";
		
		public const string R_COPYQINGYUNTREASURECOPYINFO = "rCopyQingYunTreasureCopyInfo";
		public const string R_COPYQINGYUNTREASURETIMER = "rCopyQingYunTreasureTime";
		public const string R_COPYFACTIONGUARDCOPYINFO = "rCopyFactionGuardCopyInfo";
		/// <summary>
		/// These faction guard values start with lower-case "uUpdateFactionGuard" and differ only
		/// in the last word.
		/// </summary>
		public const string U_FACTIONGUARDDAMAGE = "uUpdateFactionGuardDamage";
		public const string U_UPDATEFACTIONGUARDOBJ = "uUpdateFactionGuardObj";
		public const string U_UPDATEFACTIONGUARDTIPS = "uUpdateFactionGuardTips";
		
		public const string S_GROUPBOSSINFO = "sGroupBossInfo";
		public const string R_GROUPBOSSPANEL = "sGroupBossPanel";
		//任务副本 - 挂机禁止界面
		public const string R_OT_FORBIDDENPANEL = "rOTForbiddenPanel";
		
		//乱斗副本
		public const string R_UPDATE_MELEE_INFO = "rUpdateMeleeInfo";



		#endregion
		

		#region - 副本 - 请铜钱
		public const string S_CHOOSE_COR = "sChooseCor";//选择铜钱
		
		/// <summary>
		/// This member holds "sCorResult", with no Copper in the value.
		/// </summary>
		public const string S_COPPER_COR_RESULT = "sCorResult";
		
		public const string R_GOODS_INFO_COR = "rGoodsInfoCor";
		
		public const string S_BEGINGAME_COR = "sBeginGameCor";
		
		public const string R_STOP_GAME_COR = "rStopGameCor";
		
		public const string R_COR_INFO = "rCorInfo";
		
		public const string SHOW_COR_GAME_PANEL = "showCorGamePanel";
		
		/// <summary>
		/// This value has no leading s ("corSelectPeng").
		/// </summary>
		public const string S_COR_SELECT_PENG = "corSelectPeng";
		
		public const string S_ENTER_GAME_COR = "sEnterGameCor";
		
		public const string S_REWARD_COR = "sRewardCor";
		
		/// <summary>
		/// "hit_boom" and "hit_ice" are snake_case, and R_HIT__UN_ICE holds "un_hit_ice".
		/// </summary>
		public const string R_HIT_BOOM = "hit_boom";
		
		public const string R_HIT_ICE = "hit_ice";
		
		public const string R_HIT__UN_ICE = "un_hit_ice";
		
		
		#endregion
		#region 副本 - 龙舟赛
		//进入龙舟赛
		public const string S_ENTER_DRAGON_ROAD = "sEnterDragonRoad";
		//开始龙舟赛
		public const string S_BEGIN_DRAGONROAD = "sBeginDragonRoad";
		//开始龙舟对象
		public const string R_BEGIN_DRAGONROAD = "rBeginDragonRoad";
		//选择宝宝结束
		public const string CHOOSE_PET_OVER_DRAGONROAD = "choosePetOverDragonRoad";
		//摇骰子
		public const string S_DRAGONBOAT_DICE = "sDragonBoatDice";
		//摇骰子返回
		public const string R_DRAGONBOAT_DICE = "rDragonBoatDice";
		//开始新的一轮
		public const string R_NEW_ROUND_DRAGONROAD = "rNewRoundDragonRoad";
		//展示头甜
		public const string DRAGON_ROAD_SHOW_TOU_TIAN = "showTouTian";
		//领取奖励
		public const string S_GETWARD_DRAGONROAD = "sGetWardDragonroad";
		//领取奖励返回
		public const string R_GETWARD_DRAGONROAD = "rGetWardDragonroad";
		#endregion
		#region 收藏有礼
		
		/// <summary>
		/// S_NEWBIE_FREE_CLICK's value equals its name. R_UPDATE_CD holds "rUpdateCd" and has no S_
		/// partner.
		/// </summary>
		public const string S_NEWBIE_FREE_CLICK = "S_NEWBIE_FREE_CLICK";
		
		public const string R_UPDATE_CD = "rUpdateCd";
		
		public const string S_CLEAR_TIME_ROAD = "sClearCoolTimeRoad";
		
		/// <summary>
		/// A cor rank s/r pair.
		/// </summary>
		public const string S_COR_RANK = "sCorRank";
		
		public const string R_COR_RANK = "rCorRank";
		
		public const string S_SELECT_ZHANYAO_AWARD = "sSelectZhanYaoAward";
		
		//比武
		public const string S_RANK_HEGEMONT = "sRankHegemont";
		
		public const string S_ENTER_HEGEMONT = "sEnterHegemont";
		
		public const string S_HEGEMONT_ALL_RANK = "sHegemontAllRank";
		
		/// <summary>
		/// A world boss enter s/r pair. S_BOSSDATA and the boss page keys in the world boss region
		/// are separate values.
		/// </summary>
		public const string S_ENTER_WORLDBOSS = "sEnterWorldBoss";
		
		public const string R_ENTER_WORLDBOSS = "rEnterWorldBoss";
		#endregion
		
		#region 军团战
		
		/// <summary>
		/// Faction war join and exit are S_ only.
		/// </summary>
		public const string S_JOIN_FACTION_WAR = "sJoinFactionWar";
		
		public const string S_EXIT_FACTION_WAR = "sExitFactionWar";
		
		public const string S_GET_FACTION_WAR_RANK = "sGetFactionWarRank";
		
		public const string S_GET_PLAYER_POSITION = "sGetPlayerPosition";
		
		public const string CHANGE_PLAYER_LABEL_COLOR = "sChangePlayerLabelColor";
		
		public const string SET_FACTION_WAR_RANKING_DATA = "setFactionWarRankingData";
		
		
		#endregion
		
		
		
		#region 活动副本
		public const string S_GET_INSTANCE_RANKING_DATA = "sGetInstanceRankingData";
		
		public const string S_REQUEST_INFO_FIRST_TIME = "sRequestInfoFirstTime";
		#endregion
		#region 设置信息
		
		public const string S_SYS_SETTING_INFO = "sSettingInfo";  //请求游戏设置信息。
		
		public const string R_SYS_SETTING_INFO = "rSettingInfo";	   //返回设置信息
		
		public const string S_EDIT_SYS_SETTING = "sEditSetting";		//修改并保存游戏设置
		
		public const string R_EDIT_SYS_SETTING = "rEditSetting";		//返回修改并保存游戏设置
		
		public const string SETTING_NOTICE = "SettingNotice"; //设置里的提示信息
		
		public const string GET_BLOODPOOLINFO = "Get_bloodPoolInfo"; // 快捷栏设置修改
		
		public const string USE_MEDICINE = "use_Medicine"; //快捷栏使用药品
		#endregion
		
		/// <summary>
		/// 托管协议
		/// </summary>
		#region cs:------------------hook------------
		
		public const string S_START_HOOKING = "sStartHooking"; //开始托管请求
		
		public const string S_STOP_HOOKING = "sStopHooking"; //停止托管请求
		
		public const string S_HOOKING_INFO = "sHookingInfo";  //基础英雄信息。
		
		public const string R_HOOKING_INFO = "rHookingInfo";	   //返回基础英雄信息
		
		public const string S_EDIT_HOOKING_INFO = "sEditHookingInfo";		//修改并保存托管英雄信息
		
		public const string S_GET_HOOKING_INFO = "sGetHookingInfo";		//托管请求
		
		public const string R_GET_HOOKING_INFO = "rGetHookingInfo";		//托管英雄信息
		#endregion
		//反馈:
		public const string S_OPENFEEDBACK="sOpenFeedBack";
		
		/// <summary>
		/// Feedback s/r pairs for open feedback, open reply, submit, read reply, delete reply and
		/// assess. NEWREPLY has no prefix.
		/// </summary>
		public const string R_OPENFEEDBACK="rOpenFeedBack";

		public const string S_OPENREPLY="sOpenReply";
		
		public const string R_OPENREPLY="rOpenReply";
		
		public const string S_SUBMITFB="sSubmitFb";
		
		public const string R_SUBMITFB="rSubmitFb";
		//阅读
		public const string S_READREPLY="sReadReply";
		
		public const string R_READREPLY="rReadReply";
		
		public const string S_DELREPLY="sDelReply";
		
		public const string R_DELREPLY="rDelReply";
		//有新回复
		public const string NEWREPLY="NewReply";
		//评价
		public const string S_ASSESS="sAssess";
		
		public const string R_ASSESS="rAssess";
		
		
		
		public const string S_RESOURCE_REWARD_STATE = "sResourceRewardState";  //资源找回界面领取信息
		
		public const string R_RESOURCE_REWARD_STATE = "rResourceRewardState";	   //返回当前领取的信息
		
		public const string S_RESOURCE_REWARD_GET = "sResourceRewardGet";		//点击领取
		
		public const string R_RESOURCE_REWARD_GET = "rResourceRewardGet";		//领取成功
		
		/// <summary>
		/// HIDE_DOWNLOAD_ICON and HIDE_FCHARGE_ICON repeat their names as values, with
		/// R_UPDATE_STATE ("RupdateState") between them.
		/// </summary>
		public const string HIDE_DOWNLOAD_ICON = "HIDE_DOWNLOAD_ICON";
		
		public const string R_UPDATE_STATE = "RupdateState";


		public const string HIDE_FCHARGE_ICON = "HIDE_FCHARGE_ICON";	
		
		//公告
		public const string S_GETANNOUNCE="sGetAnnouncement";
		
		/// <summary>
		/// An announcement s/r pair. SHOW_MINI_ANNNOUNCE near the top is a separate key
		/// ("showAnnounce").
		/// </summary>
		public const string R_GETANNOUNCE="rGetAnnouncement";
		#region 竞技场/决斗场
		//区域信息
		public const string S_GET_AREA_INFO = "sGetAreaInfo";

		/// <summary>
		/// An area info s/r pair; S_CLOSE_AREA is S_ only.
		/// </summary>
		public const string R_GET_AREA_INFO = "rGetAreaInfo";

		//关闭区域
		public const string S_CLOSE_AREA = "sCloseArea";
		
		//打开竞技场
		public const string S_GET_ARENA_PANEL="sGetArenaPanel";
		
		public const string R_GET_ARENA_PANEL="rGetArenaPanel";

		//请求本服竞技场信息
		public const string S_GET_ARENA_RANK="sGetArenaRank";
		
		public const string R_GET_ARENA_RANK="rGetArenaRank";

		//领取奖励
		public const string S_GET_ARENA_REWARD="sGetArenaReward";

		//匹配名次
		public const string S_GET_ARENA_MATCH="sGetArenaMatch";
		
		//打开乱斗场
		public const string S_GET_MELEE_BASE_INFO="sGetMeleeBaseInfo";
		
		/// <summary>
		/// Melee base info and rank info are s/r pairs. Get-reward and shenfu are S_ only, and
		/// R_SHENFU_UPDATE has no S_ key with its words.
		/// </summary>
		public const string R_GET_MELEE_BASE_INFO="rGetMeleeBaseInfo";
		
		public const string S_GET_MELEE_GET_REWARD="sGetMeleeGetReward";

		public const string S_GET_MELEE_RANK_INFO="sGetMeleeRankInfo";
		
		public const string R_GET_MELEE_RANK_INFO="rGetMeleeRankInfo";
		
		public const string S_GET_MELEE_SHENFU="sGetMeleeShenFu";
		
		public const string R_SHENFU_UPDATE="rShenFuUpdate";

		/// <summary>
		/// Count-down keys for fuben start and exit, S_ only.
		/// </summary>
		public const string S_ON_FUBEN_START_COUNT_DOWN = "sOnFuBenStartCountDown";
		
		public const string S_ON_FUBEN_EXIT_COUNT_DOWN = "sOnFuBenExitCountDown";

		//武斗台
		public const string S_GET_AREA_TIME_MONEY = "sGetAreaTimeMoney";
		
		/// <summary>
		/// "sGetAreaTime" is a prefix of "sGetAreaTimeMoney", and the same holds for the r values.
		/// </summary>
		public const string R_GET_AREA_TIME_MONEY = "rGetAreaTimeMoney";

		public const string S_GET_AREA_TIME = "sGetAreaTime";
		
		public const string R_GET_AREA_TIME = "rGetAreaTime";
		
		public const string S_FIGHT_AREA = "sFightArea";
		
		public const string S_GET_REWARD = "sAreaReward";

		public const string R_AREA_DOUBLE_KILL_INFO="rAreaDoubleKillInfo";
		
		public const string ON_UPDATE_AREA_DATA="onUpdateAreaData"; 

		public const string S_GET_AREA_COOL_TIME="sGetAreaCoolTime";
		
		public const string R_GET_AREA_COOL_TIME="rGetAreaCoolTime";
		
		public const string R_AREA_BEGIN="rAreaBegin"; 

		public const string S_CLICK_CLEAR_COOLTIME="'clickAreaClearCoolTime";// 倒计时

		public const string L_REFRESH_AREA_ICON_EFFECT="lRefreshAreaMainIcon";

		#endregion
		#region 蜀山论剑

		/// <summary>
		/// Shushan enter is S_ only; boss info and vendetta record are s/r pairs.
		/// </summary>
		public const  string S_ENTER_SHUSHAN="sEnterShushan";

		public const  string S_GET_SHUSHAN_BOSS_INFO="sGetShushanBossInfo"; 

		public const  string R_GET_SHUSHAN_BOSS_INFO="rGetShushanBossInfo";

		public const  string S_GET_VENDETTA_RECORD_INFO="sGetVendettaRecordInfo";

		public const  string R_GET_VENDETTA_RECORD_INFO="rGetVendettaRecordInfo";
		
		#endregion
		#region 0821345期-新冲值

		/// <summary>
		/// S_GETACTIVITYRATE is followed by a run of R_ keys (charge, VIP and several back
		/// categories) with no S_ key of the same words.
		/// </summary>
		public const string S_GETACTIVITYRATE = "sGetActivityRate";
		
		public const string R_GETCHARGEINFO = "rGetChargeInfo";
		
		public const string R_GETVIPINFO = "rGetVipInfo";
		
		public const string R_GETLEVELBACK = "rGetLevelBack";
		
		public const string R_GETFORCEBACK = "rGetForceBack";
		
		public const string R_GETPETBACK = "rGetPetBack";
		
		public const string R_GETFASHIONBACK = "rGetFashionBack";
		
		public const string R_GETINTENSIFYBACK = "rGetIntensifyBack";
		
		public const string R_GETFACTIONBACK = "rGetFactionBack";
		
		public const string R_GETZHANYAOBACK = "rGetZhanYaoBack";
		
		/// <summary>
		/// An award s/r pair. S_GETGRADEAWARD in the exchange region differs from this S_ value
		/// only in one letter's case.
		/// </summary>
		public const string S_GETAWARD = "sGetAward";
		
		public const string R_GETAWARD = "rGetAward";
		
		public const string SHOWICON = "ShowIcon";
		
		/// <summary>
		/// Discount info and discount buy s/r pairs.
		/// </summary>
		public const string S_GETDISCOUNTINFO = "sGetDiscountInfo";
		
		public const string R_GETDISCOUNTINFO = "rGetDiscountInfo";
		
		public const string S_BUYDISCOUNT = "sBuyDiscount";
		
		public const string R_BUYDISCOUNT = "rBuyDiscount";
		

		public const string NOTICE_CLOSE_SERVINGACTIVITY = "closeServingActivity";

		/// <summary>
		/// A first charge info s/r pair, then two charge award keys with no underscore in their
		/// names. The R one's value starts with a capital R.
		/// </summary>
		public const string S_GETFIRSTCHARGEINFO = "sGetFirstChargeInfo";
		
		public const string R_GETFIRSTCHARGEINFO = "rGetFirstChargeInfo";

		public const string SGETCHARGEAWARD = "sGetChargeAward";
		public const string RGETCHARGEAWARD = "RGetChargeAward";
		
		public const string R_CLOSEFRIVIEW = "R_closefriview";

		/// <summary>
		/// Continue recharge keys: the reward R_ value starts with a capital R, while the info R_
		/// value starts with a lower-case r.
		/// </summary>
		public const string S_GETCONTINUERECHARGE = "sGetContinueRecharge";
		public const string R_GETCONTINUERECHARGE = "rGetContinueRecharge";
		public const string S_GETCONTINUERECHARGEREWARD = "sGetContinueRechargeReward";
		public const string R_GETCONTINUERECHARGEREWARD = "RGetContinueRechargeReward";


		public const string CHARGESTATUE = "ChargeStatue";

		public const string HASCHARGEAWARD = "HasChargeAward";
		/// <summary>
		/// L_ keys for charge status and UI style keep "L_" at the start of their values.
		/// </summary>
		public const string L_REFLESH_CHARGE_STATUS = "L_RefleshChargeStatus";
		public const string L_REFLESH_CHARGE_UISTYLE = "L_RefleshChargeUIStyle";
		/// <summary>
		/// The letter after DR_ in each name (L, S or R) appears in the value right after "DR", as
		/// in "DRLCloseWindow" and "DRSGetReward". "DRSGetReward" is a prefix of
		/// "DRSGetRewardInfo".
		/// </summary>
		public const string DR_L_CLOSE_WINDOW = "DRLCloseWindow";
		public const string DR_L_SELECT_INGOT_ITEM = "DRLSelectIngotItem";
		public const string DR_L_REFRESH_PROGRESS_BAR  = "DRLRefreshProgressBar";
		public const string DR_S_GET_REWARD_INFO  = "DRSGetRewardInfo";
		public const string DR_S_GET_REWARD  = "DRSGetReward";
		public const string DR_R_GET_REWARD  = "DRRGetReward";
		public const string DR_L_ICON_HANDLE  = "DRLIconHandle";
		#endregion
		#region 无线豪礼
		
		/// <summary>
		/// A WXHL s/r pair, then free and cost reward pairs. The cost values have an underscore
		/// after Get ("sGet_CostReward").
		/// </summary>
		public const string S_GET_WXHL = "sGetWuXianHaoLi";
		
		public const string R_GET_WXHL = "rGetWuXianHaoLi";
		
		public const  string S_GET_FREEREWARD = "sGetFreeReward";
		
		public const  string R_GET_FREEREWARD = "rGetFreeReward";
		
		public const  string S_GET_COSTREWARD = "sGet_CostReward";
		
		public const  string R_GET_COSTREWARD = "rGet_CostReward";
		
		/// <summary>
		/// Buff refresh, buff panel and show reward keys have no prefix.
		/// </summary>
		public const  string BUFF_REFRESH = "buffRefresh";
		
		public const string BUFF_PANEL_SHOW = "buffPanelShow";
		
		public const string SHOWREWARD = "showReward";
		#endregion
		#region 历练--每日任务
		
		/// <summary>
		/// Daily task L_ and S_ values start with a capital L or S. The R_ update keys below start
		/// with a lower-case r.
		/// </summary>
		public const string L_REFRESH_DAILYTASK_INFO = "LRefreshDailyTaskInfo";
		
		public const string S_GET_DAILYTASK_REWARD = "SGetDailyTaskReward";

		public const string S_GET_DAILYTASK_INFO = "SGetDailyTaskInfo";

		/// <summary>
		/// Active award, resource and hook exe are S_ keys; only hook exe has an R_ partner.
		/// </summary>
		public const string S_GET_ACTIVEAWARD = "sGetActiveAward";
		
		public const string S_GET_RESOURCE = "sGetResource";
		
		public const string S_GET_HOOKEXE = "sGetHookExe";
		
		public const string R_GET_HOOKEXE = "rGetHookExe";

		//返回
		public const string R_UPDATE_OFFLINE_TM="rUpdateOfflineTm";
		
		/// <summary>
		/// R_ update keys with no S_ partners. R_UPDATE_ACTIVE_AWARD's value has a lower-case u
		/// ("rupdateActiveAward").
		/// </summary>
		public const string R_UPDATE_DAILY_TASK="rUpdateDailyTask";
		
		public const string R_UPDATE_LIMIT_SCORE="rUpdateLimitScore";
		
		public const string R_UPDATE_DAILY_SCORE="rUpdateDailyScore";
		
		public const string R_UPDATE_ACTIVE_AWARD="rupdateActiveAward";
		
		public const string L_REFRESH_DAILYTASK_ICON_EFFECT="LRefreshDailyTaskIconEffect";
		
		public const string L_JUMP_OTHER_WINDOW_FROM_DAILYTASK="LJumpOtherWindowFromDailyTask";
		
		public const string REFRESH_TASKDAILY_RED="RefreshTaskDailyRed";
		
		public const string R_UPDATAONE_DO="RefreshTaskResourceOne";

		#endregion
		#region 节日活动

		/// <summary>
		/// A festival info s/r pair, a recharge S_ key, open and close R_ keys, and two keys
		/// without a prefix.
		/// </summary>
		public const string S_GET_FESTIVAL_INFO = "sGetFestivalInfo";
		
		public const string R_GET_FESTIVAL_INFO = "rGetFestivalInfo";
		
		public const string S_GET_FESTIVAL_RECHAGE = "sGetFestivalRechange";
		
		public const string R_OPEN_FESTIVAL = "rFestivalOpen";
		
		public const string R_CLOSE_FESTIVAL = "rFestivalClose";
		
		public const string UPDATE_FESTIVAL_DROG = "rUpdateFestivalDrag";
		
		public const string SHOW_FESTIVAL_TIP = "showFestivalTip";
		#endregion
		#region 魔神
		
		/// <summary>
		/// Boss and drop keys: "sGetBossInfo", "sFocusBoss" and "sGetDropList", with
		/// "sSpanGetDropList" at the end of the region.
		/// </summary>
		public const string S_GETBOSSINFO ="sGetBossInfo";
		
		public const string S_FOCUSBOSS = "sFocusBoss";
		
		public const string S_GETDROPLIST = "sGetDropList";
		
		/// <summary>
		/// This value has underscores inside it ("sEnter_Obtain_Treasure_Scene").
		/// </summary>
		public const string S_ENTER_OBTAIN_TREASURE_SCENE = "sEnter_Obtain_Treasure_Scene";
		
		public const string S_GETEVILBOSSTIMES = "sGetEvilBossTimes";
		
		public const string R_UPDATEBOSSLIST = "rUpdateBossList";
		
		public const string R_ENTER_OT_SUCCESS = "rEnterOtSuccess";
		
		public const string OBTAIN_TREASURE_ENTER ="ObtainTreasureEnter";
		
		/// <summary>
		/// Daobao treasure and map info are S_ only. R_UPDATE_MAP_DAOBAO_INFO in the scene region
		/// is a separate value.
		/// </summary>
		public const string S_GET_DAOBAO_TREASURE = "sGetDaoBaoTreasure";
		
		public const string S_GET_DAOBAO_MAP_INFO = "sGetDaoBaoMapInfo";

		public const string S_SPANGETDROPLIST = "sSpanGetDropList";
		#endregion

		#region 等级礼包
		/// <summary>
		/// Level award s_/r_ pairs. "s_GetLvAward" is a prefix of "s_GetLvAwardInfo", and the same
		/// holds for the r_ forms.
		/// </summary>
		public const string S_GETLVAWARDINFO = "s_GetLvAwardInfo";
		
		public const string R_GETLVAWARDINFO = "r_GetLvAwardInfo";
		
		public const string S_GETLVAWARD = "s_GetLvAward";
		
		public const string R_GETLVAWARD = "r_GetLvAward";
		
		public const string OPENLVAWARDICON = "OpenLvAwardIcon";
		#endregion
		#region 祭坛投票
		/// <summary>
		/// The sacrifice S_ values end in "Req" and the R_ values do not, so each pair differs by
		/// more than the first letter.
		/// </summary>
		public const string S_SACRIFICE_BALL_INFO_REQ = "sSacrificeBallInfoReq";

		public const string R_SACRIFICE_BALL_INFO = "rSacrificeBallInfo";

		public const string S_SACRIFICE_RESULT_INFO_REQ = "sSacrificeResultInfoReq";

		public const string R_SACRIFICE_RESULT_INFO = "rSacrificeResultInfo";
		
		public const string L_SACRIFICE_ICON_EFFECT = "rSacrificeIconEffect";

		public const string L_SACRIFICE_SHOW_UI_EFFECT = "lSacrificeShowUIEffect";
		#endregion
		#region  聚宝银钻
		/// <summary>
		/// Wealthy get info is an s_/r_ pair, close is s_ only, and new info is r_ only; two
		/// PascalCase keys follow.
		/// </summary>
		public const string S_GETWEALTHYINFO = "s_GetWealthyInfo";
		public const string S_CLOSEWEALTHY = "s_CloseWealthy";
		
		public const string R_GETWEALTHYINFO = "r_GetWealthyInfo";
		public const string R_NEWWEALTHYINFO = "r_NewWealthyInfo";

		public const string PLAYJYZBEFFECT = "PlayJyzbEffect";
		public const string ISOPENWEALTHY = "IsOpenWealthy";
		#endregion
		#region 朝天宫
		/// <summary>
		/// Welkin names mix case (S_GetVotePanelInfo) and their values use s_ and r_ starts. Later
		/// keys in the region have no prefix and PascalCase values.
		/// </summary>
		public const string S_GetVotePanelInfo = "s_GetVotePanelInfo";
		
		public const string R_GetVotePanelInfo = "r_GetVotePanelInfo";
		
		public const string S_Vote = "s_Vote";
		
		public const string S_EnterTowardsWelKin = "s_EnterTowardsWelkin";
		
		public const string S_GetWelkinRankInfo = "s_GetWelkinRankInfo";
		
		public const string R_GetWelkinRankInfo = "r_GetWelkinRankInfo";

		public const string TowardsWelkinWatchingStatue = "TowardsWelkinWatchingStatue";
		
		public const string S_ASKWATCH = "s_AskWatch";
		
		public const string TWTimeNotices = "TWTimeNotices";

		public const string ExitFubenTw = "ExitFubenTw";

		public const string CantOpenActivity = "CantOpenActivity";

		public const string SHOWTWINFOPANEL = "ShowTWInfoPanel";
		#endregion
		#region 军团运镖
		/// <summary>
		/// Faction express has six s_/r_ pairs: choose car, car info, enter, rank info, car
		/// position info and car position.
		/// </summary>
		public const string S_FE_CHOOSE_CAR = "s_FEChooseCar";
		
		public const string R_FE_CHOOSE_CAR = "r_FEChooseCar";
		
		public const string S_FE_CAR_INFO = "s_FECarInfo";
		
		public const string R_FE_CAR_INFO = "r_FECarInfo";
		
		public const string S_FACTION_EXPRESS_ENTER = "s_FactionExpressEnter";
		
		public const string R_FACTION_EXPRESS_ENTER = "r_FactionExpressEnter";
		
		public const string S_FE_RANK_INFO = "s_FERankInfo";
		
		public const string R_FE_RANK_INFO = "r_FERankInfo";
		
		/// <summary>
		/// "s_FECarPosition" is a prefix of "s_FECarPositionInfo", and the same holds for the r_
		/// forms.
		/// </summary>
		public const string S_FE_CAR_POSITION_INFO = "s_FECarPositionInfo";
		
		public const string R_FE_CAR_POSITION_INFO = "r_FECarPositionInfo";
		
		public const string S_FE_CAR_POSITION = "s_FECarPosition";
		
		public const string R_FE_CAR_POSITION = "r_FECarPosition";

		#endregion
		#region 翅膀活动
		/// <summary>
		/// Wing info, level up and change pairs keep "S_" and "R_" in their values. UPADTEWING
		/// holds "UpdateWing".
		/// </summary>
		public const string S_GETWINGINFO = "S_GetWingInfo";
		public const string R_GETWINGINFO = "R_GetWingInfo";

		public const string S_LVLUPWING = "S_LvlUpWing";
		public const string R_LVLUPWING = "R_LvlUpWing";

		public const string S_CHANGEWING = "S_ChangeWing";
		public const string R_CHANGEWING = "R_ChangeWing";

		public const string UPADTEWING = "UpdateWing";
		public const string OnWingSkill = "OnWingSkill";
		#endregion
		#region 资金水管
		
		public const string S_FUND_BUY = "S_FundBuy";
		
		public const string S_FUND_GET_AWARD = "S_FundGetAward";
		
		public const string S_FUND_INFORMATION = "S_FundInformation";
		
		public const string R_FUND_INFORMATION = "R_FundInformation";
		
		public const string L_FUND_SHOW_ICON_EFFECT = "L_FundShowIconEffect";
		#endregion
		#region 玲珑骰子
		public const string S_FLY_UP_INFO = "sFlyUpInfo";
		
		public const string R_FLY_UP_INFO = "rFlyUpInfo";
		
		public const string S_FLY_UP = "sFlyUp";
		#endregion
		#region 累计充值
		
		public const string S_ACCRUAL_RECHARGE = "sAccrualRecharge";

		//修改小红点状态
		public const string UPDATE_RECHARGE_STATE = "updateRechargeState";
		#endregion
		#region 秒抢0821333期

		//请求活动信息
		public const string S_PANIC_INFO = "sPanicInfo";
		
		//返回活动信息
		public const string R_PANIC_INFO = "rPanicInfo";
		
		//购买
		public const string S_PANIC_BUY = "sPanicBuy";
		#endregion
		#region 七日登陆
		
		public const string S_GET_SERVER_FLAG = "sGetServerFlag";
		
		public const string R_GET_SERVER_FLAG = "rGetServerFlag";
		#endregion
		#region 豪华直购
		
		public const string S_GET_WONDERACTIVITY_INFO = "S_GetWonderActivityInfo";
		
		public const string L_REFLESH_WONDERACTIVITY_PANEL = "L_RefleshWonderActivityPanel";
		
		public const string S_GET_WONDERACTIVITY_AWARD = "S_GetWonderAcitvityAward";
		
		public const string L_REFLESH_WONDERACTIVITY_ICON = "L_RefleshWonderActivityIcon";
		#endregion
		#region 神坛
		public const string S_ENTERTOPWAR = "sEnterTopWar";
		
		public const string R_ENTERTOPWAR = "rEnterTopWar";
		
		public const string S_GETTOPWARINFO = "sGetTopWarInfo";
		
		public const string R_GETTOPWARINFO = "rGetTopWarInfo";
		
		public const string S_GETTOPEWARRANK = "sGetTopWarRank";
		
		public const string R_GETTOPEWARRANK = "rGetTopWarRank";
		
		public const string S_EXITTOPWAR = "sExitTopWar";
		
		public const string R_EXITTOPWAR = "rExitTopWar";
		
		public const string READGONEXT = "ReadGoNext";
		
		public const string BACKLAST = "BackLast";
		#endregion
		#region 自运镖开始 - part - 1
		
		public const string S_ENTERSELFDELIVERY = "sEnterSelfDelivery";
		
		public const string S_STARTDELIVERY = "s_StartDelivery";
		
		public const string S_OPENCARCHOOSEWIN = "s_OpenCarChooseWin";
		
		public const string R_OPENCARCHOOSEWIN = "r_OpenCarChooseWin";
		
		public const string EndingDelivery = "EndingDelivery";
		#endregion
		#region 从自运镖开始
		//给予花
		public const string S_GIVE_FLOWER = "sGiveFlower";

		//请求
		public const string S_REQUEST_MARRY = "sRequestMarry";

		//请求返回
		public const string S_RESPONSE_MARRY = "sResponseMarry";

		//请求类型
		public const string S_REQUEST_MARRY_TYPE = "sRequestMarryType";

		//打坐状态改变
		public const string S_CHANGE_SIT_STATE = "sChangeSitState";

		public const string R_UPDATE_COUPLE_SCENE_DATA = "rUpdataCoupleSceneData";
		#endregion
		#region 频道聊天(婚礼等)
		
		public const string S_GETMARRYINFO = "sGetmarryinfo";

		public const string S_BUYWEDDINGRING = "sbuyWeddingRing";//求婚

		public const string R_GETMARRYINFO = "RGetmarryinfo";
		
		
		public const string S_REPLYMARRYME = "sreplyMarryMe";

		
		public const string S_UPGRADEWEDDING = "supgradeWedding";

		
		public const string S_CHOOSEWEDDINGTIME = "schooseWeddingTime";
		
		public const string S_OPERDIVORCE = "soperDivorce";

		public const string S_GETTODAYMARRYPARTY = "sgetTodayMarryParty";//某天的婚礼时间

		
		public const string S_GETCURALLMARRYVIDEO = "sgetCurAllMarryVideo";


		public const string S_MARRYPARTYPANELOPER = "smarryPartyPanelOper";//修改继续邀请状态
		
		
		public const string R_UPDATEMARRYPANELOPER = "rupdateMarryPanelOper";
		
		public const string R_UPDATEMARRYSCENEOPER = "rupdateMarrySceneOper";

		
		public const string R_NOTIFYWEDDINGSTART = "rnotifyWeddingStart";
		
		public const string R_NOTIFYXIZI = "rnotifyXiZi";
		 
		public const string R_UPDATECYRMARRYVIDEO = "updateCurMarryVideo";
		#endregion
		#region 婚礼红包管理
		public const string S_REDGIFTBASICINFO = "SRedGiftBasicInfo";
		
		public const string S_GETTHEMARRYVIDEOBYID = "SgetTheMarryVideoBYID";

		public const string R_UPDATEREDGIFI = "RupdateRedGift";
		public const string R_DELETEREDGIFT = "RdeleteRedGift";
		public const string R_UPDATEREDGIFTNOTE = "RupdateRedGiftNote";

		public const string R_SETMARRYREDGIFTSTATE = "Rsetmarryredgiftstate";
		
		public const string S_SETMARRYWINECD = "S_SETMARRYWINECD";
		#endregion
		#region FateTusiness
		public const string S_REPLYFATE ="S_replyFate";

		
		public const string S_REQCHOOSEWEDDING = "S_reqChooseWedding";

		
		
		public const string R_NOTIFYFATERECOMMAND = "RnotifyFateRecommand";
		#endregion
		#region cs:姻缘 - 婚恋
		public const string S_JIEYUAN_INFO = "sJieYuanInfo";
		
		public const string R_JIEYUAN_INFO = "rJieYuanInfo";

		//离婚 
		public const string S_DIVORCE = "sDivorce";
		
		public const string R_DIVORCE = "rDivorce";

		//升级训子
		public const string S_UPGRADE_KEEPSAKE = "sUpgradeKeepsake";
		
		public const string R_UPGRADE_KEEPSAKE = "rUpgradeKeepsake";

		//请求复婚 
		public const string S_MEND_MARRY = "sMendMarry";
		
		public const string R_MEND_MARRY = "rMendMarry";
		#endregion
		#region cs:装备合成
		 
		public const string S_GETCOMPOUNDINFO = "sGetCompoundInfo";
		 
		public const string R_GETCOMPOUNDINFO = "rGetCompoundInfo";
		
		public const string S_COMPOUNDITEM = "sCompoundItem";
		
		public const string R_COMPOUNDITEM = "rCompoundItem";
		
		public const string CompoundItemClick = "CompoundItemClick";
		
		public const string GETCOMPOUNDINFO = "GetCompoundInfo";
		
		public const string CLICK_COMPOUNDMAINTYPE = "CLICK_CompoundMAINTYPE";

		//材料装备合成
		public const string S_TICKETCOMPOUND = "sTicketCOMPOUND";

		//原材料合成 
		public const string S_MATERIALCOMPOUND = "sMaterialCOMPOUND";

		//翅膀合成 
		public const string S_WINGCOMPOUND = "sWingCOMPOUND";

		//显示特效
		public const string SHOW_SUE = "showsue";

		//显示特效
		public const string PLAY_EFFE = "playeffe";

		public const string PLAY_RESOLVEEFFE = "playResolveEffe";
		//设置过期
		public const string SET_OVERDUE = "Setoverdue";

		//装备合成请求
		public const string S_REQEQUIPSYNTHETIC = "sreqEquipSynthetic";

		//装备永恒合成请求
		public const string S_YHEQEQUIPSYNTHETIC = "sreYHEquipSynthetic";
		
		//(常用)
		public const string GETCOMPOUNDINFO1 = "GetCompoundInfo1";

		//刷新套装装备红点
		public const string SHOW_SUITSWICHRED = "showsuitswichred";
		
		//刷新套装装备红点不带刷新
		public const string SHOW_SUITSWICHREDDOWN = "showsuitswichreddown";

		//宝石“点我合成”红点
		public const string CHECK_INLAYRED = "checkinlayred";
		#endregion
		#region 轮回
		
		public const string S_ENTERCHANGELIFE = "sEnterChangeLife";//进入轮回
		
		public const string S_DOCHANGELIFE = "sDoChangeLife";//轮回操作
		
		public const string S_LIGHTINGGIRD = "slightingGird";//点亮九宫格
		
		public const string S_ENTEREXCHANGE = "sEnterExchange";
		
		public const string S_DOEXCHANGE = "sDoExchange";
		
		
		public const string S_QUICK_BUY = "sQuickBuy";
		
		public const string S_CHANGELIFE_SKILLATTR_GETINFO = "sChangeLifeSkillAttrGetInfo";//获取轮回技能属性面板
		
		public const string S_CHANGELIFE_SKILLATTR_CLEAR = "sChangeLifeSkillAttrClear";//点亮轮回技能属性重置
		
		public const string S_CHANGELIFE_SKILLATTR_LEVEL = "sChangeLifeSkillAttrLevel";//点亮轮回技能等级属性
		
		
		public const string R_ENTERCHANGELIFE = "rEnterChangeLife";
		
		public const string R_DOCHANGELIFE = "rDoChangeLife";
		
		public const string R_ENTEREXCHANGE = "rEnterExchange";
		
		public const string R_DOEXCHANGE = "rDoExchange";
		
		public const string R_QUICK_BUY = "rQuickBuy";
		
		public const string R_LIGHTINGGIRD = "rlightingGird";
		
		public const string CHANGELIFE_SKILLATTR_UPDATE = "sChangeLifeSkillAttrUpdate";
		#endregion
		#region 世界BOSS
		public const string S_BOSSDATA = "sBossData";
		
		public const string R_BOSSDATA = "rBossData";

		
		
		public const string S_EnterBossPage = "sEnterBossPage";
		public const string R_EnterBossPage = "rEnterBossPage";

		
		public const string S_EnterOtherPage = "sEnterOtherPage";
		public const string R_EnterOtherPage = "rEnterOtherPage";

		
		public const string S_RefreshPage = "sRefreshPage";
		public const string R_RefreshPage = "rRefreshPage";


		
		public const string S_EnterScene = "sEnterScene";
		public const string R_EnterScene = "rEnterScene";

		
		public const string S_CreatePanel = "sCreatePanel";
		public const string R_CreatePanel = "rCreatePanel";

		
		public const string S_OwnerPanl = "sOwnerPanel";

		public const string SHOW_BOSS_MODEL = "showBossModel";

		
		#endregion
		#region 仓库
		public const string S_PUT_IN_WAREHOUSE = "sPutInWarehouse";
		
		public const string S_ENABLE_WAREHOUSE = "sEnableWarehouse";
		
		public const string S_TAKE_OUT_WAREHOUSE = "sTakeOutWarehouse";
		
		public const string WAREHOUSE_ITEM_INIT_FINISH = "warehouseItemInitFinish";
		
		public const string R_WAREHOUSE_INFO = "rWarehouseInfo";
		
		public const string R_PUT_IN_WAREHOUSE = "rPutInWarehouse";
		
		public const string R_SORT_WAREHOUSE = "rSortWarehouse";
		
		public const string R_ENABLE_WAREHOUSE = "rEnableWarehouse";
		
		public const string R_TAKE_OUT_WAREHOUSE = "rTakeOutWarehouse";
		#endregion
		#region 寻物
		public const string S_TREASURE_PANEL_INFO = "sTreasurePanelInfo";
		
		public const string S_TREASURE_RECORD = "sTreasureRecord";
		
		public const string S_DRAW_ONCE = "sDrawOnce";
		
		public const string S_DRAW_TEN_TIMES = "sDrawTenTimes";
		
		public const string R_TREASURE_PANEL_INFO = "rTreasurePanelInfo";
		
		public const string R_TREASURE_RECORD = "rTreasureRecord";
		
		public const string R_DRAW_ONCE = "rDrawOnce";
		
		public const string R_DRAW_TEN_TIMES = "rDrawTenTimes";

		//50连抽
		public const string S_DRAW_FIFTY_TIMES = "sDrawFiftyTimes";

		
		//TT返回结果 
		public const string R_DRAW_FIFTY_TIMES = "RDrawFiftyTimes";
		
		public const string S_OPEN_TREASURE = "sOpenTreasure";

	
		public const string S_Close_TREASURE = "sCloseTreasure";
		
		public const string S_FREE_DRAW = "sFreeDraw";
		
		public const string A_FREE_DRAW_LEFT_TIME = "aFreeDrawLeftTime";
		
		public const string S_TREASURE_STOCK_INFO = "sTreasureStockInfo";
		
		public const string SORT_TREASURE_STOCK = "sortTreasureStock";
		
		public const string S_TAKE_OUT_TREASURE_STOCK = "sTakeOutTreasureStock";
		#endregion
		#region 修途
		public const string S_YUNGONG = "sYungong";
		public const string S_DIRECT = "sDirect";
		public const string S_SHOUGONG = "sShougong";
		public const string S_XIANQI_EXCHANGE = "sXianqiExchange";
		public const string S_TRAINING_INFO = "sTrainingInfo";
		public const string R_YUNGONG = "rYungong";
		public const string R_SHOUGONG = "rShougong";
		public const string R_TRAINING_INFO = "rTrainingInfo";
		public const string R_XIANQI_EXCHANGE = "rXianqiExchange";
		#endregion
		#region 军团讨伐
		public const string S_ENTER_FACTION_SIEGE = "sEnterFactionSiege";
		
		public const string R_ENTER_FACTION_SIEGE = "rEnterFactionSiege";
		
		//明细
		public const string S_GET_FACTION_SIEGE_STORE_INFO = "sGetFactionSiegeStoreInfo";
		
		public const string R_GET_FACTION_SIEGE_STORE_INFO = "rGetFactionSiegeStoreInfo";
		
		//军团动态
		public const string S_GET_FACTION_SIEGE_ACTIVE_INFO = "sGetFactionSiegeActiveInfo";
		
		public const string R_GET_FACTION_SIEGE_ACTIVE_INFO = "rGetFactionSiegeActiveInfo";
		
		public const string S_GET_FACTION_SIEGE_APPLY = "sGetFactionSiegeApply";
		
		public const string R_GET_FACTION_SIEGE_APPLY = "rGetFactionSiegeApply";
		
		//军团请求讨伐
		public const string S_PROCLAIM_SIEGE = "sProclaimSiege";
		
		public const string R_PROCLAIM_SIEGE = "rProclaimSiege";
		
		public const string FACTION_SIEGE_ACTION_PANEL_INFO = "FactionSiegeActionPanelInfo";


		//购买
		public const string S_FACTION_SIEGE_BUY = "sFactionSiegeBuy";
		
		public const string R_FACTION_SIEGE_BUY = "rFactionSiegeBuy";
		#endregion
		#region 膜拜
		
		public const string S_RESPECT_STATU = "rRespectStatu";
		#endregion
		

		#region cs:活动
		//请求面板数据
		public const string R_ITEM_DATA = "rItemData";
		
		public const string R_PlayerModel = "rPlayerModel";
		#endregion
		#region 军团仓库
		//初始信息 
		public const string S_GET_FACTION_WAREHOUSE_INFO = "sGetFactionWarehouseInfo";
		
		//申请列表 
		public const string S_GET_APPLY_GOODS_LIST = "sGetAskForGoodsList";
		
		//整理仓库 
		public const string S_SORT_FACTION_WAREHOUSE = "sSortFactionWarehouse";
		
		//存放物品 
		public const string S_PUT_IN_FACTION_WAREHOUSE = "sPutInFactionWarehouse";
		
		//提取物品 
		public const string S_TAKE_OUT_FACTION_WAREHOUSE = "sTakeOutFactionWarehouse";
		
		//请求或取消物品 
		public const string S_CHECK_APPLY_GOODS = "sApplyGoods";
		
		//军团记录 
		public const string S_GET_FACTION_WAREHOUSE_RECORDS = "sGetFactionWarehouseRecords";
		
		public const string S_OPEN_FACTION_WAREHOUSE = "sOpenFactionWarehouse";
		public const string S_CLOSE_FACTION_WARESHOUE = "sCloseFactionWarehouse";
		
		
		
		
		
		//初始信息 
		public const string R_GET_FACTION_WAREHOUSE_INFO = "rGetFactionWarehouseInfo";
		
		//申请列表 
		public const string R_GET_APPLY_GOODS_LIST = "rGetAskForGoodsList";
		
		//整理仓库 
		public const string R_SORT_FACTION_WAREHOUSE = "rSortFactionWarehouse";
		
		//存放物品 
		public const string R_PUT_IN_FACTION_WAREHOUSE = "rPutInFactionWarehouse";
		
		//提取物品 
		public const string R_TAKE_OUT_FACTION_WAREHOUSE = "rTakeOutFactionWarehouse";
		
		//请求或取消物品 
		public const string R_CHECK_APPLY_GOODS = "rApplyGoods";
		
		//军团记录 
		public const string R_GET_FACTION_WAREHOUSE_RECORDS = "rGetFactionWarehouseRecords";
		
		#endregion
		#region 历练活动
		//请求面板数据
		public const string S_OPEN_ACTIVITY = "sOpenActivity";
		
		//领取历练奖励
		public const string S_DRAW_ACTIVITY_AWARD = "sGetActivityAward";
		
		//请求活动面板信息
		public const string S_GET_ACTIVITY_PANEL_INFO = "sGetActivityPanelInfo";
		
		//面板数据返回
		public const string R_OPEN_ACTIVITY = "rOpenActivity";
		
		//领取历练奖励返回
		public const string R_DRAW_ACTIVITY_AWARD = "rGetActivityAward";
		
		//活动面板信息返回
		public const string R_GET_ACTIVITY_PANEL_INFO = "rGetActivityPanelInfo";
		#endregion
		#region 装备交易
		
		public const string S_REQUEST_TRADE = "sRequestTrade";
		
		public const string S_RESPOND_TRADE_REQUEST = "sRespondTradeRequest";
		
		public const string S_PUT_IN_TRADE = "sPutInTrade";
		
		public const string S_TAKE_OUT_TRADE = "sTakeOutTrade";
		
		public const string S_LOCK_TRADE = "sLockTrade";
		
		public const string S_APPLY_TRADE = "sApplyTrade";
		
		public const string S_CANCEL_TRADE = "sCancelTrade";
		
		public const string R_REQUEST_TRADE = "rRequestTrade";
		
		public const string R_RESPOND_TRADE_REQUEST = "rRespondTradeRequest";
		
		public const string R_PUT_IN_TRADE = "rPutInTrade";
		
		public const string R_TAKE_OUT_TRADE = "rTakeOutTrade";
		
		public const string R_LOCK_TRADE = "rLockTrade";
		
		public const string R_APPLY_TRADE = "rApplyTrade";
		
		public const string R_CANCEL_TRADE = "rCancelTrade";
		
		public const string A_NOTICE_TRADE_INVITEE = "aNoticeTradeInvitee";
		
		public const string A_NOTICE_TRADE_INVITER = "aNOticeTradeInviter";
		
		public const string A_TRADE_REQUEST_IS_REJECTED = "aTradeRequestIsRejected";
		
		
		public const string A_DISAPPEAR_TRADE_ICON = "aDisappearTradeIcon";
		
		public const string A_CANCEL_TRADE = "aCancelTrade";
		
		public const string A_PUT_IN_TRADE = "aPutInTrade";
		
		public const string A_TAKE_OUT_TRADE = "aTakeOutTrade";
		
		public const string A_ATIVATE_TRADE_BUTTON = "aAtivateTradeButton";
		
		public const string A_TRADE_SUCCESS = "aTradeSuccess";
	
		public const string A_OPPOSITE_LOCK = "aOppositeLock";
		#endregion
		#region 拜把子
		public const string S_SWORN = "sSworn";

		public const string S_OPEN_SWORN_PANEL = "sOpenSwornPanel";
		
		public const string S_CHANGE_OATH = "sChangeOath";
		
		public const string S_GIVE_WINE = "sGiveWine";
		
		public const string S_PART_COMPANY = "sPartCompany";
		
		public const string S_EASY_FORM_TEAM = "sEasyFormTeam";
		
		public const string S_OPEN_SWORN_MISSION_PANEL = "sOpenSwornMissionPanel";
		
		public const string S_DRAW_SWORN_MISSION_AWARD = "sDrawSwornMissionAward";
		
		public const string R_SWORN = "rSworn";
		
		public const string R_OPEN_SWORN_PANEL = "rOpenSwornPanel";
		
		public const string R_CHANGE_OATH = "rChangeOath";
		
		public const string R_GIVE_WINE = "rGiveWine";
		
		public const string R_PART_COMPANY = "rPartCompany";
		
		public const string R_EASY_FORM_TEAM = "rEasyFormTeam";
		
		public const string R_OPEN_SWORN_MISSION_PANEL = "rOpenSwornMissionPanel";
		
		public const string R_DRAW_SWORN_MISSION_AWARD = "rDrawSwornMissionAward";

		
		public const string A_SWORN_ID = "aSwornID";

		public const string A_SWORN_IS_REJECTED = "aSwornIsRejected";
		
		public const string A_POP_SWORN_CONFIRM_PANEL = "aPopSwornConfirmPanel";

		public const string RETURN_SWORN_PANEL = "returnSwornPanel";
		
		public const string S_SWORN_SHOW_TIPS = "sSwornShowTips";
		
		public const string S_GET_WINDOW_INFO = "sGetWindowInfo";
		
		public const string R_GET_WINDOW_INFO = "rGetWindowInfo";
		
		public const string S_FUBEN_TEAM = "sFuBenTeam";
		
		public const string S_SAVE_PEOPLE = "sSavePeople";
		#endregion
		#region 军团法宝
		public const string CLICKTALISMAN = "ClickTalisman";

		//军团技能
		public const string S_CHANGE_TALISMAN = "sChangeTalisman";

		public const string R_CHANGE_TALISMAN = "rChangeTalisman";

		//军团法宝升级状态
		public const string S_GETTALISMAN_UPGRADE = "sGetTalismanUpgradeInfo";

		public const string R_GETTALISMAN_UPGRADE = "rGetTalismanUpgradeInfo";
		
		//限时激活军团法宝升级功能
		public const string S_ACTIVITYTLISMAN_UPGRADE = "sActivityTalismanUpgrade";

		public const string R_ACTIVITYTLISMAN_UPGRADE = "rActivityTalismanUpgrade";

		//军团法宝升级请求
		public const string S_UPGRADETALISMAN = "sUpgradeTalisman";

		public const string R_UPGRADETALISMAN = "rUpgradeTalisman";

		//军团法宝附魂信息
		public const string S_GETTALISMAN_SOUL = "sGetTalismanSoulInfo";

		public const string R_GETTALISMAN_SOUL = "rGetTalismanSoulInfo";

		//限时激活军团法宝附魂功能
		public const string S_ACTIVITYTLISMAN_SOUL = "sActivityTalismanSoul";

		public const string R_ACTIVITYTLISMAN_SOUL = "rActivityTalismanSoul";

		//法宝附魂
		public const string S_SOULTALISMAN = "sSoulTalisman";

		public const string R_SOULTALISMAN = "rSoulTalisman";
		#endregion
		
		#region 技能
		//地狱之境信息
		public const string S_HELL_LIST = "sHellList";
		
		//刷新地狱之境进度条
		public const string UPDATE_HELL_PROGRESS = "updateHellProgress";
		
		public const string UPDATE_HELL_EFFECT_STATE = "UpdateHellEffectState";
		
		public const string SET_RATE_GROUP = "setRateGroup";
		
		//点击升级
		public const string S_HELL_SKLL_UP = "sHellSkillUp";
		
		public const string HELL_MODEL_JINGSHI = "hellModelTelvarelShi";
		
		public const string HELL_MODEL_DALUO = "hellModelDaLuo";
		#endregion

		#region 白泽
		//白泽穿戴信息
		public const string S_HELL_BAIZE_WEAR = "sHellBaizeWear";
		
		public const string R_HELL_BAIZE_WEAR = "rHellBaizeWear";
		
		public const string S_HELL_YINGZHAO_LEVELUP = "sHellYingZhaoLevelUp";
		
		public const string R_HELL_YINGZHAO_LEVELUP = "rHellYingZhaoLevelUp";
		#endregion


		#region 神兵
		//请求神兵信息 
		public const string S_ARTIFACT_GET_INFO = "sArtifactGetInfo";

		//开启神兵
		public const string S_ARTIFACT_OPEN = "sArtifactOpen";

		//升级神兵经验
		public const string S_ARTIFACT_ADD_EXP = "sArtifactAddExp";

		public const string R_ARTIFACT_ADD_EXP = "rArtifactAddExp";
		
		public const string R_CHERED_SHENB = "rCheredshenb";

		public const string S_ARTIFACT_ADD_EXP_AUTO = "sArtifactAddExpAuto";

		public const string R_ARTIFACT_ADD_EXP_AUTO = "rArtifactAddExpAuto";
		
		public const string UPDATE_ARTIFACT_HP = "updateArtifactHp";
		
		public const string UPDATE_ARTIFACT_ATTACK = "updateArtifactAttack";
		
		public const string UPDATE_ARTIFACT_CRIT = "updateArtifactCrit";
		#endregion
		#region 战魂
		//请求战魂信息 
		public const string S_GODSOUL_GET_INFO = "sGodSoulGetInfo";

		//战魂借升
		public const string S_GODSOUL_LEVELUP = "sGodSoulLevelUp";

		//战魂嵌入
		public const string S_GODSOUL_INLAY = "sGodSoulInlay";

		//战魂分解
		public const string S_GODSOUL_DECOMPOSE = "sGodSoulDecompose";

		//战魂拆卸
		public const string S_GODSOUL_TAKE_DOWN = "sGodSoulTakeDown";
		
		public const string S_GODSOUL_DECOMPOSE_AUTO = "sGodSoulDecomposeAuto";

		public const string GODSOUL_REMOVE_DECOMPOSE = "godSoulRemoveDecompose";

		public const string GODSOUL_DECOMPOSE_SUCCESS = "godSoulDecomposeSuccess";
		
		public const string GODSOUL_LEVELUP_SUCCESS = "godSoulLevelUpSuccess";
		
		public const string UPDATE_GODSOUL_INFO = "updateGodSoulInfo";
		
		public const string UPDATE_GODSOUL_CELLS = "updateGodsoulCells";
		
		public const string UPDATE_GODSOUL_BAG = "updateGodsoulBag";
		
		public const string UPDATE_GODSOUL_COST = "updateGodsoulCost";

		public const string UPDATE_GODSOUL_PROPERTY = "updateGodsoulProperty";
		#endregion
		#region 人物属性
		//请求玩家详细信息 
		public const string S_GETHUMAN_INFO = "sGetHumanInfo";
		
		public const string R_GETHUMAN_INFO = "rGetHumanInfo";
		
		//请求某个排行人物详细信息
		public const string S_GETRANK_HUMAN_INFO = "sGetRankHumanInfo";

		public const string R_GETRANK_HUMAN_INFO = "rGetRankHumanInfo";

		public const string S_STRONG_INFO = "sStrongInfo";
		
		public const string R_STRONG_INFO = "rStrongInfo";
		
		public const string UPDATE_STRONG_BUTTON = "updataStrongButton";
		
		public const string STRONG_BUBBLE_STATE = "StrongBubbleState";
		#endregion
		#region 个人
		//我的战利品
		public const string S_GOLD_WINNING = "sGetGoldWinning";
		
		//往期中奖纪录
		public const string S_GOLD_HISTORY = "sGetGoldHistory";
		
		public const string S_GOLD_EQUIP = "sGetEquip";

		
		//我的战利品返回
		public const string R_GOLD_WINNING = "rGetGoldWinning";
		
		//往期中奖纪录返回
		public const string R_GOLD_HISTORY = "rGetGoldHistory";
		
		public const string R_GOLD_EQUIP = "rGetEquip";
		
		//领取奖励成功后更新奖励列表
		public const string UPDATA_REWARD_GOLD = " updataReward";
		#endregion
		#region 疯狂抽奖
		//抽奖结束
		public const string S_RUNNING_END = "sRunningEnd";
		#endregion
		#region 疯狂答题
		//请求答题信息 
		public const string S_GET_ANSWER_INFO = "sCrazyAnswerInfo";
		 
		public const string R_GET_ANSWER_INFO = "rCrazyAnswerInfo";
		
		//请求发送答案
		public const string S_SEND_ANSWER = "sendAnswer";
		
		//请求答题方重置信息 
		public const string S_GET_ANSWER_BOARD_INFO = "sAnswerBoard";
		 
		public const string R_GET_ANSWER_BOARD_INFO = "rAnswerBoard";
		#endregion
		#region 群芳会
		//请求领取
		public const string S_GET_PARTYANSWER_INFO = "sPartyRewardInfo";
		
		public const string R_GET_PARTYANSWER_INFO = "rPartyRewardInfo";
		
		public const string S_SEND_PICKUPPEACH = "getpickUpPeach";
		#endregion
		#region cs:游戏操作建议
		//请求反馈面板信息 
		public const string S_GET_FEEDBACK_INFO = "getFeedBackPanelInfo";
		 
		public const string R_GET_FEEDBACK_INFO = "reqFeedBackPanelInfo";
		 
		//发送邮件 
		public const string S_SEND_FEED = "sendFeed";
		 
		//删除邮件 
		public const string S_DELETE_FEED = "DeleteFeed";
		 
		//获取邮件详情 
		public const string R_FEEDBACK_INFO = "rFeedDetailInfo";
		 
		//读取邮件 
		public const string S_READ_FEED = "readFeed";
		#endregion
		#region cs:红包
		//抢红包面板
		public const string S_GET_REDPACKET_INFO = "sGetPacketInfo";
		//发送红包 
		public const string S_GIVE_REDPACKET = "sGiveRedPacket";
		//抢红包和查看其他人页面 
		public const string S_OPEN_REDPACKET = "sOpenRedPacket";
		//查看某条红包信息 
		public const string S_ONE_REDPACKET_INFO = "sOneRedInfo";
		
		
		
		public const string R_GET_REDPACKET_INFO = "rGetRedPacketInfo";
		
		public const string R_GIVE_REDPACKET = "rGetGiveRedPacket";
		
		public const string R_OPEN_REDPACKET = "rGetOpenPacket";
		
		public const string R_ONE_REDPACKET_INFO = "rGetOneRedPacket";
		#endregion
		#region 新红包
		public const string U_REDPACKET_PANEL_BASIC = "updateRedPacketPanelBasic";
		
		public const string U_REDPACKET_INFO = "updateRedPacketInfo";
		
		public const string P_REDPACKET_BOARD = "pushRedPacketBoard";
		
		public const string U_REDPACKET_POINT = "updateRedPoint";
		
		public const string OPEN_REDPACKET_TIP = "openRedPacketTip";
		#endregion
		#region cs:坐骑
		public const string S_FREEJIANBAO = "freeJianbao";
		
		public const string S_GOLDJIANBAO = "goldJianbao";
		
		public const string R_JIANBAOVALUE = "r_jianbaoValue";
		
		public const string R_EFFVISIBLE = "seteffvisible";
		
		public const string R_GETTOPPRIZE = "gerttopPrize";
		#endregion
		#region 找不同
		//请求积分
		public const string S_GETFINDDIFF_INFO = "getdifferentInfo";
		
		public const string R_GETFINDDIFF_INFO = "reqFindDiffInfo";


		
		public const string S_SENDANSWER_DIFF = "sendAnswerDiff";
		
		//请求体力
		public const string S_ADD_TILI = "reqAddTiLi";
		
		public const string R_ADD_TILI = "rAddTiLi";
		
		
		public const string S_FINDDIFFAWARD = "getFindDiffAward";
		
		public const string R_FINDDIFFAWARD = "rgetFindDiffAward";
		
		public const string R_FINDDIFF_CLOSE = "notifyClose";
		
		public const string R_UPDATEAWARD_INFO_coin = "updateAwardInfocoin";
		
		public const string R_UPDATEAWARD_INFO_exp = "updateAwardInfoexp";
		
		public const string R_UPDATEAWARD_INFO = "updateAwardInfo";
		
		public const string R_UPDATEAWARD_GUANKA = "updateAward";
		#endregion
		
		#region 神将
		
		public const string S_BEASTINFO = "sBeastInfo";
		
		public const string R_BEASTINFO = "rBeastInfo";
		
		public const string U_BEASTINFO = "uBeastInfo";
		
		public const string S_OPENBEASTCOUNT = "sOpenBeastCount";
		
		public const string R_OPENBEASTCOUNT = "rOpenBeastCount";
		
		public const string U_OPENBEASTCOUNT = "rOpenBeastCount";
		
		public const string G_CHOOSEBEAST = "gChooseBeast";
		
		public const string G_BEASTPART = "gBeastPart";
		
		public const string S_PUTOFFBEAST = "sPutoffBeast";
		
		public const string R_PUTOFFBEAST = "rPutoffBeast";
		
		public const string U_BEASTONEINFO = "uBeastOneInfo";
		
		public const string U_BEASTBAG = "uBeastBag";
		
		public const string G_OPENBEASTSKILL = "gOpenBeastSkill";
		
		public const string G_CHOOSESTRONGBEAST = "gChooseStrongBeast";
		
		public const string S_BEASTSTRONG = "sBeastStrong";
		
		public const string R_BEASTSTRONG = "rBeastStrong";
		
		public const string S_BEASTHELP = "sBeastHelp";
		
		public const string R_BEASTHELP = "rBeastHelp";
		
		public const string S_BEASTNOHELP = "sBeastNoHelp";
		
		public const string R_BEASTNOHELP = "rBeastNoHelp";
		
		public const string U_CLOSEBAGBEAST = "uCloseBagBeast";
		
		public const string U_OPENBAGBEAST = "uOpenBagBeast";
		
		public const string S_OFFBEASTALL = "s_offBeastAll";
		
		public const string R_OFFBEASTALL = "r_offBeastAll";

		public const string S_SELLBEAST = "sSellBeast";
		#endregion


		#region 翻牌
		public const string S_FANPAIONE="fanpaiOne";
		
		public const string S_FANPAIALL="fanpaiAll";
		
		public const string S_FANPAIREUPDATE="fanpaiReUpdate";
		
		public const string R_UPDATEONEPAIVALUE = "updateFanpaiValue";
		
		public const string R_UPDATEFUCOUNT="updateFanpaiLuckyCount";
		
		public const string R_UPDATEALLVALUE="updateFanpaiAllValue";
		
		public const string R_UPDATEREWARD="updatereward";
		
		public const string R_UPDATECELL="updateCell";
		
		public const string R_UPDATEALLCELL="updateAllCell";
		#endregion
		#region 0点礼包
		//请求礼包信息
		public const string S_GET_ZERO_INFO = "sGetZeroInfo";

		//添加礼包信息
		public const string R_GET_ZERO_INFO = "rGetZeroInfo";
		
		//领取免费礼包
		public const string S_GET_ZERO_GIFT = "sGetZeroGift";

		//领取免费礼包
		public const string R_GET_ZERO_GIFT = "rGetZeroGift";

		
		//购买
		public const string S_BUY_ZERO_GIFT = "sBuyZeroGift";

		//购买礼包
		public const string R_BUY_ZERO_GIFT = "rBuyZeroGift";
		#endregion


		#region 西施战区
		public const string S_GETINNATEINFO = "s_GetInnateInfo";

		public const string R_GETINNATEINFO = "r_GetInnateInfo";

		public const string S_ADDSKILLPOINT = "s_AddSkillPoint";

		public const string R_ADDSKILLPOINT = "r_AddSkillPoint";

		public const string S_RESETPOINT = "s_ReSetPoint";

		public const string R_RESETPOINT = "r_ReSetPoint";

		public const string R_UPDATEINNATEINFO = "r_UpdateInnateInfo";

		public const string R_UPDATEINNATESKILL = "r_UpdateInnateSkill";

		public const string R_UPDATEFREEPOINT = "r_UpdateInnateFreePoint";
		#endregion
		#region 方碗即将到来
		
		public const string S_GETWRITHEEGGREWARD = "sGetWritheEggReward";
		
		public const string R_GETWRITHEEGGREWARD = "rGetWritheEggReward";

		
		public const string S_WRITHEEGG = "sWritheEgg";
		
		public const string R_WRITHEEGG = "rWritheEgg";
		
		public const string R_ADDWRITHEEGG_INFO = "rAddWritheEggInfo";
		
		public const string R_UPDATEALLSERVER = "rUpdateAllServer";
		
		public const string R_UPDATEUNIT = "rUpdateUnit";
		
		public const string R_CLOSEWRITHE = "rCloseWrithe";
		
		public const string R_UPDATEALLSERVERINFO = "UpdateAllServerInfo";
		#endregion

		#region 一元超值礼包
		
		public const string R_BUYBIGPACKOK = "rBuyBigPackOK";
		#endregion
		#region 聚划算
		//获取聚划算信息
		public const string R_GETJUHUASUANINFO = "rGetJuHuasuanInfo";

		//星梦 -- 购买聚划算
		public const string S_JUHUASUANBOX = "sJuHuaSuanBox";

		//星梦 -- 购买聚划算
		public const string R_JUHUASUANBOX = "rJuHuaSuanBox";
		#endregion
		
		#region 聚划算大礼包宝箱
		
		public const string S_JUHUASUANBOX_BIG = "sJuHuaSuanBigBox";

		//星梦 -- 购买聚划算
		public const string R_JUHUASUANBOX_BIG = "rJuHuaSuanBigBox";
		#endregion
		#region 聚划算
		//领取奖励
		public const string U_CLOSEJUHUASUAN = "uCloseJuHuaSuan";

		public const string U_CLEARJUHUASUAN = "uClearJuHuaSuan";
		#endregion

		#region 全民红包活动
		public const string S_GIVELUCKYBONUS = "sGiveLuckyBonus";

		public const string R_GIVELUCKYBONUS = "rGiveLuckyBonus";
		
		public const string S_EXCHANGESCOREITEM = "sExchangeScoreItem";
		
		public const string R_EXCHANGESCOREITEM = "rExchangeScoreItem";
		
		public const string U_UPDATALUCKYINFO = "uUpdataLuckyinfo";
		
		public const string U_CLOSELUCKYINFO = "uCloseLuckyinfo";
		
		public const string R_ADDGIVEBONUSMSG = "rAddGiveBonusMsg";
		
		public const string U_UPDATAGOLDPOOL = "rUpdataGoldPool";
		
		public const string U_UPDATELUCKYSCORE = "rUpdateLuckyScore";
		#endregion

		#region 全民 -- 更新
		public const string S_GETALLPOPPLEREDPACKETINFO = "sGetAllPoppleRedPacketInfo";

		public const string R_GETALLPOPPLEREDPACKETINFO = "rGetAllPoppleRedPacketInfo";

		public const string S_OPENAllREDPACKET = "sOpenAllRedPacket";

		public const string R_OPENALLREDPACKET = "rOpenAllRedPacket";
		
		public const string U_UPDATEALLPOPPLEREDPACKET = "uUpdateAllPoppleRedPacket";
		
		public const string U_UPDATEREDPACKETNOTE = "uUpdateRedPacketNote";
		
		public const string U_UPDATEREDPACKETRICH = "rOpenRedPacketRich";

		public const string R_UPDATEREDPOINT_NATIONREDPACKET = "r_UpdateRedPoint_NationRedpacket";
		#endregion
		
		#region 全服红包
		
		public const string U_CHANGEZHIBOSTATE = "uChangeZhiBoState";
		#endregion

		

		#region 蜀山论剑
		public const string S_GET_SKY_STAIR_INFO = "sGetSkyStairInfo";

		public const string R_GET_SKY_STAIR_INFO = "rGetSkyStairInfo";

		public const string S_SKY_START_MATCH = "sSkyStartMatch";

		public const string S_SKY_STAIR_BUY_TIMES = "sSkyStairBuyTimes";

		public const string S_SKY_STAIR_MISSION_INFO = "sSkyStairMissionInfo";

		public const string R_SKY_STAIR_MISSION_INFO = "rSkyStairMissionInfo";

		public const string S_SKY_STAIR_GET_MISSION_REWARD = "sSkyStairGetMissionReward";

		public const string S_SKY_STAIR_GET_HONOR_INFO = "sSkyStairGetHonorInfo";

		public const string S_SKY_STAIR_GET_HONOR_REWARD = "sSkyStairGetHonorReward";

		public const string S_SKY_STAIR_SEASON_TOP_INFO = "sSkyStairSeasonTopInfo";

		public const string R_SKY_STAIR_AGAINST_STOP_MATCH = "rSkyStairAgainsStoptMatch";
		#endregion
		
		public const string S_GETWORLDSERVER="sGetWorldServer";
		
		public const string S_GETPERSIONALROB="sgetPersionalRob";
		
		public const string R_GETWORLDSERVER="rGetWorldServer";
		
		public const string R_GETPERSIONALROB="rgetPersionalRob";
		#region 跨服寻宝活动(2016.0719)
		
		public const string S_ENTER_SPANSCENE = "sEnterSpanScene";
		
		public const string S_GETBOSSLIST="sGetbosslist";
		
		public const string R_ENTER_SPANSCENE = "rEnterSpanScene";
		
		public const string S_COMMITMINERALS="scommitMinerals";
		#endregion

		#region 红包
		public const string BUY_LUCK_PRIZE="buyluckprize";
		
		public const string R_GIVEBONUS="rgivebonus";
		
		public const string U_UPDATAINFO="uupdatainfo";

		public const string R_CLOSELUCKYINFO="rcloseluckyinfo";

		public const string R_ADDBONUSMSG="raddbonusmsg";

		public const string U_UPDATELUCKY_MONEY="uupdateluckymoney";
		#endregion

		#region 战报
		
		public const string S_GET_MEMBER_INFO="sgetMemberInfo";
		
		public const string R_GET_MEMBER_INFO="rgetMemberInfo";
		
		public const string S_SHOW_WIN="rocordShowWindow";
		#endregion
		#region cs:开始双倍
		public const string R_OPENORUPDATEGROWNDOUBLE="uOpenOrUpdateGrownDouble";
		
		public const string R_CLOSEGROWNDOUBLE = "uCloseGrownDouble";
		
		public const string R_UPDATEBONUSDOUBLEICON = "uUpdateBonusDoubleIcon";
		#endregion
		#region 聚惠出击
		public const string U_WISHHOLIDAYOPEN="rWishHolidayOpen";
		
		public const string U_WISHHOLIDAYCLOSE="rWishHolidayClose";

		public const string S_GETINFOJC = "getInfoJC";
		public const string R_GETINFOJC = "rgetInfoJC";

		public const string S_CLICKJCBOX = "clickJCBox";
		public const string R_CLICKJCBOX = "rclickJCBox";

		public const string S_WISHUPDATE = "wishUpdate";
		public const string R_WISHUPDATE = "rwishUpdate";
		
		public const string R_PLAYMOVEEFFECT = "playmoveeffect";
		
		public const string U_CLEARSHADE = "rClearShade";
		
		public const string U_OPENSHADE = "rOpenShade";
		#endregion
		#region 畅享节日拉霸摇签
		
		public const string S_HOLIDAYSHAKINGS_GETBONUS = "sHoliDayShakings_GetBonus";
		
		public const string S_HOLIDAYSHAKINGS_GETBONUSBOX = "sHoliDayShakings_GetBonusBox";

		public const string R_HOLIDAYSHAKINGS_GETBONUS = "rHoliDayShakings_GetBonus";

		public const string R_HOLIDAYSHAKINGS_GETBONUSBOX = "rHoliDayShakings_GetBonusBox";
		
		public const string U_UPDATEHOLIDAYSHAKSOPEN = "rUpdateHoliDayShaksOpen";
		
		public const string U_UPDATEHOLIDAYSHAKSCLOSE = "rUpdateHoliDayShaksClose";
		
		public const string U_UPDATEHOLIDAYSHAKSPLAYERDATA = "rUpdateHoliDayShaksPlayerData";

		public const string S_SHAKINGSTACKOUTTOPACK =  "sShakingsTackOutToPack ";

		public const string S_SHAKINGSTACKOUTTOPACK_ALL =  "sShakingsTackOutToPackAll ";
		
		public const string S_OPENHOLE =  "sOpenHole ";
		
		public const string R_OPENHOLE =  "rOpenHole ";
		
		public const string S_TACKOUTBALL = "sTackOutBall";

		public const string R_TACKOUTBALL = "rTackOutBall";

		public const string S_INLAYJCBALL = "sinlayJCBall";

		public const string R_INLAYJCBALL = "rinlayJCBall";
		#endregion
		#region 消费返利-新年活动

		public const string S_GETLUCKBOXINFO = "sGetLuckBoxInfo";

		public const string R_GETLUCKBOXINFO = "rGetLuckBoxInfo";
		
		public const string S_GETPAYBONUS = "sGetPayBonus";
		
		public const string R_GETPAYBONUS = "rGetPayBonus";
		
		public const string S_GETCOMSUMEBONUS = "sGetComsumeBonus";
		
		public const string R_GETCOMSUMEBONUS = "rGetComsumeBonus";
		
		public const string S_GETOPENLUCKBOX = "sGetOpenLuckBox";
		
		public const string R_GETOPENLUCKBOX = "rGetOpenLuckBox";

		public const string R_OPENLUCKYBOX = "rOpenLuckyBox";
		
		public const string R_CLOSELUCKYBOX = "rCloseLuckyBox";
		
		public const string UPDATAOPENBOXMAXINFO = "UpDataOpenBoxMaxInfo";

		public const string R_OPENPAYRETURN = "rOpenPayReturn";
		
		public const string R_CLOSEPAYRETURN = "rClosePayReturn";
		
		public const string R_UPDATEPAYRETURNINFO = "rUpdatePayReturnInfo";
		
		public const string S_GETPAYRETURN = "sGetPayReturn";
		
		public const string S_COMMITYETIITEM = "ScommitYetiItem";
		
		public const string S_COMMITYETIGOLD = "ScommitYetiGold";
		
		public const string S_GETYETIALLACCAWARD = "SgetYetiAllAccAward";

		public const string UPDATAYETITOTALCOUNT = "updataYetiTotalCount";
		
		public const string UPDATAYETIPERSONALCOUNT = "updataYetiPersonalCount";
		
		public const string UPDATAYETIALLACCAWARDSTATE = "updataYetiAllAccAwardState";
		
		public const string SHOWALLAWARDTIP = "SHOWALLAWARDTIP";
		
		public const string HIDEALLAWARDTIP = "HIDEALLAWARDTIP";

		public const string R_STARTCOMSUMGIFTBONUS = "rStartComsumGiftBonus";
		
		public const string R_CLOSECOMSUMGIFTBONUS = "rCloseComsumGiftBonus";
		
		public const string R_UPDATECOMSUMGIFTBONUS = "rUpdateComsumGiftBonus";

		public const string S_GETCOMSUMGIFTBONUS = "sGetComsumGiftBonus";
		
		public const string R_GETCOMSUMGIFTBONUS = "rGetComsumGiftBonus";
		#endregion
		#region 单矩每日登陆
		public const string R_SINGLELOGINDAILY="rSingleLoginDaily ";
		
		public const string S_LOGINGAWARD = "sLoginAward ";

		public const string R_LOGINGAWARD="rLoginAward ";
		#endregion
		#region 3月19号打开战力展示界面

		public const string SHOWLUATIPS="ShowLuaTips";
		
		public const string BUYGOODMSG="BuyGoodMsg";
		#endregion

		#region 每日充值
		public const string UPDATE_NATIONRED_BUTTON = "updatenationredbutton";
		
		public const string GETALLFLAGSTATE="GetAllFlagState";
		
		public const string GETONEFLAGSTATE = "GetOneFlagState";
		
		public const string SETONEFLAGSTATE = "SetOneFlagState";
		
		public const string U_TACTIVITY_CHOSELABEL = "u_tactivity_choselabel";
		
		public const string CHOOSE_GETAWARD="choose_getaward";
		
		public const string CHARGIF_AWARD="chargif_award";
		
		public const string CHAREXCHANGE_GETAWARD="charexchange_getaward";
		#endregion
	}
}
