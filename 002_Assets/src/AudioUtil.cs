/*
 * Static audio helper that reads the "sound" config once and looks up each id's file name, level
 * and priority from it. It wraps AudioManager.play for fixed UI and game sound ids, and turns
 * SettingVO's music and effect switches into volume changes on the "sceneSound" item and on the
 * other sound levels. isAllMute, isStop and isFirstEnterGame are shared static state: setAllMute
 * and updateMusic set isAllMute, beforeSceneChange sets isStop, and the first updateMusic with
 * music on starts the current scene's looping music.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AssemblyCSharp;

public class AudioUtil
{
    // 音效层级
    public static int LEVEL_SCENE = 1; //场景中的声音
    public static int LEVEL_SCENE_SOUND = 2;
    public static int LEVEL_FIGHT = 3; //战斗中的声音
    public static int LEVEL_WINDOW = 4; //打开UI窗口产生的声音
    public static int LEVEL_EVENT = 5; //游戏事件产生的声音
    public static int LEVEL_PRIVATE_SOUND = 6; //私有模块声音
    public static int LEVEL_NEWBIE = 7; //新手引导

    //metadata
    public static float UI_SOUND = 0.5f; //是否压低声音到UI_SOUND，1是不开启
    public static float NEWBIE_SOUND = 0.1f;
    public static float EVENT_SOUND = 0.5f;

    public static List<int> levelSoundList = new List<int>();

    public static bool isAllMute = false;
    public static bool isStop = false;

    public static float bgSoundVolumn = 1f;

    //除了listBgAudio外其它模块声音
    public static float otheroundVolumn = 1f;

    /// <summary>
    /// Cached parsed config. It stays null until getMiniJson returns a dictionary, so a failed or
    /// non-dictionary load is tried again on the next call.
    /// </summary>
    private static Dictionary<string, object> config;

    public static Dictionary<string, object> getAudioConfig()
    {
        if (null == config)
        {
            config = ConfigManager.getInstance().getMiniJson("sound") as Dictionary<string, object>;
        }
        return config;
    }

    /// <summary>
    /// Builds the lookup key from the id plus a field suffix, so id "lv_up" gives "lv_up.fileName".
    /// getLevelById and getPriorityById do the same with ".level" and ".priority".
    /// </summary>
    public static string getFileNameById(string id)
    {
        return JsonUtil.getString(key: id + ".fileName", data: AudioUtil.getAudioConfig());
    }



    public static int getLevelById(string id)
    {
        return JsonUtil.getInt(key: id + ".level", data: AudioUtil.getAudioConfig());
    }

    public static int getPriorityById(string id)
    {
        return JsonUtil.getInt(key: id + ".priority", data: AudioUtil.getAudioConfig());
    }

    public static bool isFirstEnterGame = true;

    //点击关闭静音;点击后变为静音
    public static void setAllMute(bool isMute)
    {
        // Muting sets isAllMute and fades all music out. Unmuting leaves isAllMute unchanged
        // (updateMusic clears it), rechecks the background sound and then fades music back in.
        if (isMute)
        {
            isAllMute = true;
            AudioManager.muteAllMusicByFadeOut();
        }
        else
        {
            AudioManager.checkBgSound();
            AudioManager.muteAllMusicByFadeIn();
        }
    }


    public static void beforeSceneChange()
    {
        // Lowers all music to 0.1 at LEVEL_PRIVATE_SOUND before the scene switches; updateMusic's
        // first-entry branch sets isStop back to false.
        isStop = true;
        AudioManager.allMusicDownTo(0.1f, LEVEL_PRIVATE_SOUND);
    }


    //声音播放截取
    public static void playBeginClickBtnSound(string fileName = "btn_1")
    {
        AudioManager.playBeginMusic(fileName, LEVEL_WINDOW);
    }

    public static void playClickBtnSound()
    {
        AudioManager.play("ui_btn_1", false);
    }

    public static void biaoqianClickBtnSound()
    {
        AudioManager.play("ui_label_1", false);
    }

    public static void playLevelUp()
    {
        AudioManager.play("lv_up", false);
    }

    public static void succeed()
    {
        AudioManager.play("succeed", false);
    }

    public static void fail()
    {
        AudioManager.play("fail", false);
    }

    /***
     * 受击音效与普通攻击同步
     **/
    public static void injury(AttackVO data)
    {
        if (data.attackPlayer != null && data.attackPlayer.data != null)
        {
            // Only a hit from a player attacker, with an injury effect name containing "Hit_" and
            // the one skill id checked here, plays the hurt sound; every other attack is silent.
            if (data.attackPlayer.data.kind == AnKind.PLAYER && data.injury_effect.Contains("Hit_") && data.skillId == 410000001)
            {
                AudioManager.play("monster_hurt", false);
            }
        }
    }

    /***
     * 任务完成提示
     */
    public static void playFinishTask(bool isFinish = true)
    {
        if (isFinish)
        {
            AudioManager.play("f_task", false);
        }
        else
        {
            AudioManager.play("a_task", false);
        }
    }

    /***
     * 世界BOSS音效
     */
    public static void playWorldBossSound(string id)
    {
        // Only this one id has a sound, and the id itself is the sound id passed to play.
        if ("419010005" == id)
        {
            AudioManager.play(id, false);
        }

    }

    /**
	 * 根据设置面板中的值， 决定当前时刻播放哪一个背景音乐；
	 */
    public static void updateMusic()
    {
        // With both switches off, everything is muted once (the isAllMute check avoids repeating
        // the fade-out) and no volumes are touched.
        if (!SettingVO.IsMusic && !SettingVO.IsSound_Effect)
        {
            if (!isAllMute)
                setAllMute(true);
            return;
        }
        else
        {
            isAllMute = false;
        }

        // There are three background cases. Music on with volume above 0 fades sceneSound to
        // SettingVO.Volume. Music off with volume 0 or less silences and mutes it at once. Any
        // other mix, such as music on at volume 0 or music off with volume above 0, fades it to 0.
        if (SettingVO.IsMusic && SettingVO.Volume > 0)
        {
            // On the first pass only, this starts the current scene's music looped, keyed by the
            // scene id as a string, before sceneSound is faded.
            if (isFirstEnterGame)
            { //游戏登录时打开背景音乐的设置
                isFirstEnterGame = false;
                AudioUtil.isStop = false;
                AudioManager.play(MapConfig.currSceneId.ToString(), true);
            }

            AudioItem audioItem = AudioManager.GetAudioItem("sceneSound");
            float volume = SettingVO.Volume;
            audioItem.fade(volume);
        }
        else if (!SettingVO.IsMusic && SettingVO.Volume <= 0)
        {
            AudioItem audioItem = AudioManager.GetAudioItem("sceneSound");
            audioItem.volume = 0;
            audioItem.mute = true;
        }
        else
        {
            if (isAllMute) return;

            AudioItem audioItem = AudioManager.GetAudioItem("sceneSound");
            audioItem.fade(0);
        }

        //设置
        if (SettingVO.IsSound_Effect)
        {
            AudioManager.allOtherMusicTo(SettingVO.effect_Volume, LEVEL_PRIVATE_SOUND);
        }
        else
        {
            AudioUtil.otheroundVolumn = 0;
            AudioManager.allOtherMusicTo(AudioUtil.otheroundVolumn, LEVEL_PRIVATE_SOUND);
        }
        // Any enabled switch ends the first-entry state, so later calls skip the scene-music
        // start.
        if (SettingVO.IsMusic || SettingVO.IsSound_Effect)
            isFirstEnterGame = false;
    }

    public static void updateOpenUIBgSound()
    {
        // Lowers LEVEL_WINDOW sounds to UI_SOUND while a UI window is open; updateCloseUIBgSound
        // restores them to 1.
        AudioManager.allMusicDownTo(UI_SOUND, LEVEL_WINDOW);
    }

    public static void updateCloseUIBgSound()
    {
        AudioManager.allMusicDownTo(1, LEVEL_WINDOW);
    }



    public static void playPetSkill(string skillId)
    {
        AudioManager.play(skillId, false);
    }

    public static void playMountLvlUp()
    {
        AudioManager.play("mount_lvlup", false);
    }

    public static void playPetSkillGet()
    {
        AudioManager.play("pet_skillget", false);
    }

    public static void playPetSoulUp()
    {
        AudioManager.play("pet_soulup", false);
    }
}
