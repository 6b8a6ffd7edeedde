/*
 * Applies client settings and holds them as statics. SettingVO keeps each option in a static
 * field, many as ints where 0 means on, and exposes bool properties that invert them. UpdataSysSet
 * loads the saved keys from PlayerPrefs, and SaveSysSetting writes the same keys back. SettingUtil
 * pushes values into the running game: volumes to AudioUtil, a level to Unity's quality settings,
 * or a performance level to the SettingControl singleton, followed by a visibility pass and an
 * sEditSetting notification. setGameShield is the shared path for FpsControl's alert and for
 * turning shielding option 2 off.
 */
using System.Collections.Generic;
using msg;
using UnityEngine;
using LuaInterface;
using AssemblyCSharp;

namespace AssemblyCSharp
{
    /// <summary>
    /// 基本设置工具类
    /// </summary>
    public class SettingUtil
    {
        /// <summary>
        /// Lazily loaded helper configuration. It stays null, and is fetched again on the next
        /// call, if the loaded value is not a string-keyed dictionary.
        /// </summary>
        private static Dictionary<string, object> config = null;

        public static void rSetting()
        {
            // Called at the end of UpdataSysSet so that loaded volumes reach AudioUtil before
            // updateMusic runs.
            AudioUtil.bgSoundVolumn = SettingVO.Volume;
            AudioUtil.otheroundVolumn = SettingVO.Effect_Volume;
            AudioUtil.updateMusic();
        }

        public static Dictionary<string, object> getConfig()
        {
            if (config == null)
            {
                config = ConfigManager.getInstance().getMiniJson("helper") as Dictionary<string, object>;
            }
            return config;
        }
        /// <summary>
        /// 游戏品质水平
        /// </summary>
        public static void setGameExpress(int express)
        {
            // The level is stored in SettingVO and copied to SettingControl before setUserVisible
            // runs, since that pass reads perpormance_level to pick the player cap.
            SettingVO.gameExpress = express;
            SettingControl.getInstance().perpormance_level = SettingVO.gameExpress;
            SettingControl.getInstance().setUserVisible();
            AppFacade.getInstance().SendNotification("sEditSetting");
        }

        public static void setGameQuality(int level)
        {
            int quality = 0;
            // Maps level 1 to Unity quality index 0, level 2 to 3 and level 3 to 5. Any other
            // level, such as 4, leaves index 0. The level is stored in gameExpress either way.
            switch (level)
            {
                case 1:
                    quality = 0;
                    break;
                case 2:
                    quality = 3;
                    break;
                case 3:
                    quality = 5;
                    break;
            }
            SettingVO.gameExpress = level;
            QualitySettings.SetQualityLevel(quality);
        }
        /// <summary>
        /// 基本屏蔽类型
        /// </summary>
        public static void setGameShield(int level)
        {
            // Turns effect shielding on, then sets the level and recomputes visibility. For
            // example, FpsControl passes FLUENT or BALANCE, and SetShieldingOption passes 3, which
            // is EXQUISITE.
            SettingVO.isShieldEffect = true;
            SettingControl.getInstance().perpormance_level = level;
            SettingControl.getInstance().setUserVisible();
            AppFacade.getInstance().SendNotification("sEditSetting");
        }

        public static void showAnnounceIcon(bool showFlag)
        {
            AppFacade.getInstance().SendNotification("showAnnounce", showFlag);
        }
    }
}

/**
 * 设置数据
 */
public class SettingVO
{
    public static class QualityType { public const int LOW = 1, MIDDLE = 2, HIGH = 3; } // levels of SettingUtil.setGameQuality
    //音乐
    public static int isMusic = 0;  //是否开启音乐

    //公告
    public static int isOpenAnnouncement = 0;   //是否开启公告

    private static int isOpenNotic = 0;     //是否开启排队公告

    private static bool showAttack = false;     //显示攻击按钮

    //方便的时候流畅模式
    public static bool isFluency = false;

    //是否显示翅膀
    public static bool isShieldWing = false;

    //是否显示特效 
    public static bool isShieldEffect = false;

    //是否显示宠物
    public static bool isShieldPet = false;

    //是否显示雷光
    public static bool isShieldLighting = false;

    //是否显示飘字  
    public static bool isShieldFightText = false;

    //是否显示玩家称号
    public static bool isShieldRoleTitle = false;

    //是否显示怪物名
    public static bool isShieldMonsterName = false;

    //是否显示道具名
    public static bool isShieldToolName = false;

    //显示同个视野5个玩家
    public static bool isShowFivePlayer = false;

    //显示同个视野10个玩家
    public static bool isShowTenPlayer = false;

    //显示同个视野20个玩家
    public static bool isShowTwentyPlayer = false;

    public static bool isShieldMap = false;

    //显示自己技能
    public static bool isShieldSelfEffect = false;

    //显示护腕特效
    public static bool isShieldTalisman = false;

    //公告闪烁
    public static bool isAnnounceFlash = false;

    private static float volume = 0.8f; 		//大的音量（背景）

    private static int isSound_Effect = 0;	//是否开启Effect音量 有就是1没有就是0

    public static float effect_Volume = 0.8f;   //小的音量（效果或者动作）0-1

    private static int _gameExpress = 2;	//游戏表现：1流畅优先 2 均衡优先 3兼顾品质 4华丽效果

    /// <summary>
    /// An entry of 0 means the option is on, as GetShieldingOption reads it. Index 2 is set by
    /// FpsControl's alert callbacks and reset to 1 on every load.
    /// </summary>
    private static int[] shieldingOption = new int[] { 1, 1, 1 };//屏蔽选项 0全部玩家 1所有普通怪
    /// <summary>
    /// Gates FpsControl's automatic frame-rate check.
    /// </summary>
    private static bool isAutoAdjustExpress = true;

    public static Dictionary<string, bool> activityMsgPush = new Dictionary<string, bool>();

    public static bool noFeaze = false;

    private static float _noFeazeTimer = 0.0f;

    public static bool msg_BossRefresh = false;					//是否接受Boss刷新开关
    public static bool msg_PrivateChat = false;					//是否接受私聊开关
    public static bool msg_HookDead = false;					//是否接受死亡开关
    public static bool msg_StartHook = false;					//是否接受开始挂机开关
    public static bool msg_Hooktimer = false;					//是否接受倒计时开关
    public static int[] channelShow = new int[] { 0, 0, 0, 0, 0, 0 };
    #region   播放音效

    public static int Sounds = 0;
    public static int[] autoPlay_wifi = { 0, 0, 0, 0 };
    public static int[] autoPlay_4G = { 1, 1, 1, 1 };

    #endregion

    /// <summary>
    /// 游戏内部数据需要自己修改就不用下面提交了
    /// </summary>
    public static void UpdataSysSet()
    {
        // Each key is read only when present, so unsaved options keep their field defaults.
        if (PlayerPrefs.HasKey("isMusic"))
            SettingVO.isMusic = PlayerPrefs.GetInt("isMusic");            //音乐开关

        if (PlayerPrefs.HasKey("volume"))
            SettingVO.volume = PlayerPrefs.GetFloat("volume");            //背景音量

        if (PlayerPrefs.HasKey("isSound_Effect"))
            SettingVO.isSound_Effect = PlayerPrefs.GetInt("isSound_Effect");  //音效音量开关

        if (PlayerPrefs.HasKey("effect_Volume"))
            SettingVO.effect_Volume = PlayerPrefs.GetFloat("effect_Volume");   //音效音量

        if (PlayerPrefs.HasKey("gameExpress"))
        {
            // setGameQuality stores the same level into gameExpress again and applies the matching
            // Unity quality level.
            SettingVO.gameExpress = PlayerPrefs.GetInt("gameExpress");        //品质选项
            SettingUtil.setGameQuality(SettingVO.gameExpress);
        }

        // Only the first key is tested. A missing later key reads as 0 from GetInt, which counts
        // as on.
        if (PlayerPrefs.HasKey("shieldingOption0"))
        {
            for (int i = 0; i < SettingVO.shieldingOption.Length; i++)
            {
                SettingVO.shieldingOption[i] = PlayerPrefs.GetInt("shieldingOption" + i);    //屏蔽选项
                if (i == 0)
                {
                    // A saved all-player shield of 0 also turns effect shielding on.
                    isShieldEffect = shieldingOption[i] == 0;
                }
                else if(i==2)
                {
                    // Option 2 is always reset to 1 after loading, so its saved value never
                    // survives a restart.
                    shieldingOption[i] = 1;
                }
            }
        }

        if (PlayerPrefs.HasKey("isOpenAnnouncement"))
            SettingVO.isOpenAnnouncement = PlayerPrefs.GetInt("isOpenAnnouncement");  //是否开启公告
            
		SettingUtil.rSetting();
    }

    public static void SaveSysSetting()
    {
        // Writes the same keys that UpdataSysSet reads, and PlayerPrefs.Save then flushes them to
        // storage.
        PlayerPrefs.SetInt("isMusic", SettingVO.isMusic);
        PlayerPrefs.SetFloat("volume", SettingVO.volume);

        PlayerPrefs.SetInt("isSound_Effect", SettingVO.isSound_Effect);
        PlayerPrefs.SetFloat("effect_Volume", SettingVO.effect_Volume);

        PlayerPrefs.SetInt("gameExpress", SettingVO.gameExpress);

        for (int i = 0; i < SettingVO.shieldingOption.Length; i++)
        {
            PlayerPrefs.SetInt("shieldingOption" + i, SettingVO.shieldingOption[i]);
        }
        PlayerPrefs.SetInt("isOpenAnnouncement", SettingVO.isOpenAnnouncement);

        PlayerPrefs.Save();
    }

    /// <summary>
    /// 特效
    /// </summary>
    public static bool getShieldEffect(long roleId)
    {
        // While MainWinUtil.HasPanelExp() is true, every effect is treated as shielded. Otherwise
        // the local role id uses isShieldSelfEffect and all other ids use isShieldEffect.
        if (MainWinUtil.HasPanelExp())
        {
            return true;
        }
        long selfId = PlayerData.getInstance().data.roleId;
        if (roleId == selfId)
        {
            return isShieldSelfEffect;
        }
        else
        {
            return isShieldEffect;
        }
    }

    /// <summary>
    /// 背景音乐
    /// </summary>
    public static bool IsMusic
    {
        get
        {
            // A stored 0 reads as true, and setting true stores 0. For example, IsMusic = false
            // stores 1; the sound-effect and announcement properties below follow the same
            // inversion.
            return isMusic == 0 ? true : false;
        }
        set
        {
            isMusic = value ? 0 : 1;
        }
    }

    public static float Volume
    {
        get { return SettingVO.volume; }
        set { SettingVO.volume = value; }
    }

    /// <summary>
    /// 音效
    /// </summary>
    public static bool IsSound_Effect
    {
        get
        {
            return isSound_Effect == 0 ? true : false;
        }
        set
        {
            isSound_Effect = value ? 0 : 1;
        }
    }

    public static float Effect_Volume
    {
        get { return SettingVO.effect_Volume; }
        set { SettingVO.effect_Volume = value; }
    }

    public static int gameExpress
    {
        get { return _gameExpress; }
        set
        {
            _gameExpress = value;
        }
    }

    public static void SetShieldingOption(int index, bool state)
    {
        // true stores 0, the on value, and an index outside 0 to 2 throws. Turning index 2 off
        // also calls setGameShield(3), which turns effect shielding on, sets the level to
        // EXQUISITE and recomputes visibility.
        SettingVO.shieldingOption[index] = state ? 0 : 1;
        if (index == 2 && state == false)
        {
            SettingUtil.setGameShield(3);
        }
    }

    public static bool GetShieldingOption(int index)
    {
        return SettingVO.shieldingOption[index] == 0 ? true : false;
    }

    public static bool isShieldAllPlayer
    {
        get
        {
            // FpsControl reads this to stop its frame check, and SettingControl reads it to pick
            // the hide priority.
            return SettingVO.shieldingOption[0] == 0;
        }
    }

    public static bool isShiledCommonMonster
    {
        get
        {
            return SettingVO.shieldingOption[1] == 0;
        }
    }

    /// <summary>
    /// 公告开关
    /// </summary>
    public static bool IsOpenAnnouncement
    {
        get
        {
            return isOpenAnnouncement == 0 ? true : false;
        }
        set
        {
            isOpenAnnouncement = value ? 0 : 1;
        }
    }

    public static bool IsOpenNotic
    {
        get
        {
            return isOpenNotic == 0 ? true : false;
        }
        set
        {
            isOpenNotic = value ? 0 : 1;
        }
    }

    public static bool IsAutoAdjustExpress
    {
        get
        {
            return isAutoAdjustExpress;
        }
        set
        {
            isAutoAdjustExpress = value;
        }
    }

    public static bool ShowAttack
    {
        get { return showAttack; }
        set { showAttack = value; }
    }

    public static float noFeazeTimer
    {
        get { return _noFeazeTimer; }
        set { _noFeazeTimer = value; }
    }
}
