/*
 * Static helpers that slow game time for a final-blow moment and restore it. AttackAtKeyPoint and
 * showLastFightSlowly lower Time.timeScale. reback sets the scale back to 1 and fixedDeltaTime
 * back to 0.033. Only when showLastFightSlowly has set isRunning does reback also schedule removal
 * of the lastFightEffect object 90 frames later.
 */
using UnityEngine;
using AssemblyCSharp;

public class LastFightUtil
{
    public static bool isRunning = false;

    private const float SlowTime = 0.1f;

    private static float lastTime;
    public static float deltaTime = 0f;
    public static ParticleSystem particle;

    /**
     * 最後一剎
     */
    public static void showLastFight(ThingPlayer target)
    {
        ActivityData data = new ActivityData();
        data.roleId = 101010;
        data.kind = AnKind.ACTIVITY_THING;
        data.category = "effects";
        data.srcCid = "leaguekill";
        data.px = (int)target._currentPoint.x;
        data.py = (int)target._currentPoint.y;

        ActivityEffect effect = new LastEffect();
        effect.data = data;
        ThingUtil.add(effect);
    }
    
    /**
     * 最後一剎，慢速回放
     */
    public static void showLastFightSlowly(float speed = 0.15f, int time = 30)
    {
        isRunning = true;

        // With the defaults, timeScale becomes 0.15 and fixedDeltaTime 0.033 × 0.15 ≈ 0.005 s,
        // which keeps physics steps in line with the slowed clock; reback undoes both after time
        // frames.
        FrameTimerManager.getInstance().add(time, 1, reback);
        
        // 时间缩放比例
        Time.timeScale = speed;
        // Fixed Update间隔
        Time.fixedDeltaTime = 0.033f * Time.timeScale;
    }

    private static void onFrame()
    {
        // realtimeSinceStartup ignores timeScale, so deltaTime measures real elapsed time even
        // during slow motion.
        deltaTime = Time.realtimeSinceStartup - lastTime;
        lastTime = Time.realtimeSinceStartup;
    }
    
    /// <summary>
    /// Sets the scale to 0.1 and spawns a LastEffect at the target's current point; that effect's
    /// own timers call reback.
    /// </summary>
    public static void AttackAtKeyPoint(AnimalPlayer target)
    {
        if (target == null)
            return;
        
        // 时间缩放比例
        Time.timeScale = SlowTime;
        // Fixed Update间隔
        Time.fixedDeltaTime = 0.033f * Time.timeScale;
        showLastFight(target);
    }
    
    public static void reback()
    {
        FrameTimerManager.getInstance().remove(reback);
        
        //恢复time flow
        Time.timeScale = 1f;
        Time.fixedDeltaTime = 0.033f;

        // A slowdown from AttackAtKeyPoint leaves isRunning false, so no delayed cleanup is
        // scheduled here.
        if (!isRunning)
            return;

        isRunning = false;
        FrameTimerManager.getInstance().add(90, 1, onDelayDestory);
    }
    
    private static void onDelayDestory()
    {
        FrameTimerManager.getInstance().remove(onDelayDestory);
        GameObject go = GameObject.Find("lastFightEffect");
        if (go != null)
        {
            Object.Destroy(go);
        }
    }
}
