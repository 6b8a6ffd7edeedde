/*
 * Measures the frame rate about once per second of real time. When low rates keep recurring, it
 * offers to lower the performance level. Update counts frames and turns each elapsed interval into
 * a rate, which it files as low (below 8), middle (below 12) or good. Low and middle samples are
 * tallied against two separate time windows. When a window closes with enough samples, an alert
 * appears whose first callback calls SettingUtil.setGameShield and sets shielding option 2, while
 * the second callback only restarts the tally. The static isAutoCheckScene flag, the scene id and
 * SettingVO options can switch the whole check off.
 */
using UnityEngine;
using AssemblyCSharp;

class FpsControl : MonoBehaviour
{
    /// <summary>
    /// Start times of the low-rate and middle-rate windows; Start seeds both from the same clock
    /// reading.
    /// </summary>
    float f_less_begin_time = 0.0f;
    float f_middle_begin_time = 0.0f;
    const int LESS_FPS = 8;
    const int MIDDLE_FPS = 12;
    const float LESS_FPS_CHECK_INTERVAL = 8.0f;
    const float MIDDLE_FPS_CHECK_INTERVAL = 30.0f;
    const int LESS_FPS_CHECK_TIMES = 12;
    const int MIDDLE_FPS_CHECK_TIMES = 25;

    /// <summary>
    /// This flag is static, so one assignment pauses the check for every instance, and Update
    /// returns at once while it is false.
    /// </summary>
    public static bool isAutoCheckScene = true;
    private void Start()
    {
        // Every clock here uses realtimeSinceStartup, which keeps running when Time.timeScale
        // changes, so a slowed or paused game does not distort the rate.
        f_less_begin_time = Time.realtimeSinceStartup;
        f_middle_begin_time = f_less_begin_time;
        f_LastInterval = f_less_begin_time;
        i_Frames = 0;
    }

    private float f_UpdateInterval = 1.0f;
    private float f_LastInterval;
    private int i_Frames = 0;
    private int less_fps_count = 0;
    private int middle_fps_count = 0;
    private float f_Fps;
    private void Update()
    {
        //刷新帧数
        if (isAutoCheckScene == false || MapConfig.currSceneId == 0 || SettingVO.IsAutoAdjustExpress == false || SettingVO.isShieldAllPlayer == true)
            return;
        ++i_Frames;
        if (Time.realtimeSinceStartup > f_LastInterval + f_UpdateInterval)
        {
            // The rate is frames divided by the real seconds since the last sample. For example, 9
            // frames over 1.1 s gives 8.18, which casts to 8; that is not below LESS_FPS, so it
            // counts as a middle sample.
            f_Fps = i_Frames / (Time.realtimeSinceStartup - f_LastInterval);
            i_Frames = 0;
            f_LastInterval = Time.realtimeSinceStartup;
            if ((int)f_Fps < LESS_FPS)
            {
                less_fps_count++;
            }
            else if ((int)f_Fps < MIDDLE_FPS)
            {
                middle_fps_count++;
            }
            else
            {
                // A good sample returns before either window is checked, so windows only close on
                // low or middle samples. A window can therefore stretch well past its nominal
                // length, and its tally carries across that time.
                return;
            }
            // A middle sample still reaches this low-rate window check, and a low sample still
            // reaches the middle-rate check below.
            if (Time.realtimeSinceStartup > f_less_begin_time + LESS_FPS_CHECK_INTERVAL)
            {
                if (less_fps_count >= LESS_FPS_CHECK_TIMES)
                {
                    if (SettingControl.getInstance().perpormance_level > SettingControl.FLUENT)
                    {
                        // While another alert is open, this return leaves the counters and the
                        // window untouched, so the check repeats on the next sample.
                        if (MyAlert.getInstance().isShow) return;
                        MyAlert.cancelEnable = true;
                        MyAlert.getInstance().showWindow(LanUtil.getValue("107429"), delegate()
                        {
                            SettingUtil.setGameShield(SettingControl.FLUENT);
                            less_fps_count = 0;
                            f_less_begin_time = Time.realtimeSinceStartup;
                            SettingVO.SetShieldingOption(2, true);
                        }, "", () =>
                        {
                            less_fps_count = 0;
                            f_less_begin_time = Time.realtimeSinceStartup;
                        }, 0, false, 24, 400, 300, 480, true);
                    }
                    // Returning here skips the middle-rate check for this sample. When the level
                    // is already FLUENT, nothing resets the counter, so every later low or middle
                    // sample ends here.
                    return;
                }
                // A window that closes short of its threshold restarts with an empty tally.
                less_fps_count = 0;
                f_less_begin_time = Time.realtimeSinceStartup;
            }

            if (Time.realtimeSinceStartup > f_middle_begin_time + MIDDLE_FPS_CHECK_INTERVAL)
            {
                if (middle_fps_count >= MIDDLE_FPS_CHECK_TIMES)
                {
                    // BALANCE is 2, so this alert only appears at levels above 2.
                    if (SettingControl.getInstance().perpormance_level > SettingControl.BALANCE)
                    {
                        if (MyAlert.getInstance().isShow) return;   
                        MyAlert.cancelEnable = true;
                        MyAlert.getInstance().showWindow(LanUtil.getValue("107430"), delegate()
                        {
                            SettingUtil.setGameShield(SettingControl.BALANCE);
                            middle_fps_count = 0;
                            f_middle_begin_time = Time.realtimeSinceStartup;
                            SettingVO.SetShieldingOption(2, true);
                        }, "", () =>
                        {
                            middle_fps_count = 0;
                            f_middle_begin_time = Time.realtimeSinceStartup;
                        }, 0, false, 24, 400, 300, 480, true);
                    }
                    return;
                }
                middle_fps_count = 0;
                f_middle_begin_time = Time.realtimeSinceStartup;
            }
        }
        // Publishes the last measured rate on each frame that passes the gate. On a frame whose
        // sample was good, the earlier return skips this line.
        GlobalVar.fps = (int)f_Fps;
    }

    void OnShowFluencyNotice()
    {
        // Returns without sending when wing, effect, pet and title shielding are all on and the
        // level is already FLUENT or BALANCE. Otherwise it sends an sShowIcon notification with
        // isRemove set.
        if (SettingVO.isShieldWing && SettingVO.isShieldEffect && SettingVO.isShieldPet && SettingVO.isShieldRoleTitle &&
            (SettingControl.getInstance().perpormance_level == SettingControl.FLUENT || SettingControl.getInstance().perpormance_level == SettingControl.BALANCE))
        {
            return;
        }
        IconVo vo = new IconVo();
        vo.type = IconPanel.ICON_FLUENCY;
        vo.isRemove = true;
        AppFacade.getInstance().SendNotification("sShowIcon", vo);
    }
}
