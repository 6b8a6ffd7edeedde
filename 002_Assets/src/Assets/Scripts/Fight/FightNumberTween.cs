/*
 * Maps fight-number type codes to named entries of TweenEffectUtil's effect config and caches the
 * results in static dictionaries. doEffect fetches the config for a type and starts it on the
 * number's GameObject through TweenEffectUtil.addNewTween. getOverFrame turns that config's "time"
 * into a frame count at 30 frames per second. Neither cache is cleared, so each type is resolved
 * only once per run.
 */
using System.Collections.Generic;
public class FightNumberTween
{
    static Dictionary<int, object> configs = new Dictionary<int, object>();
    static Dictionary<int, int> overFrames = new Dictionary<int, int>();
    public static void doEffect(FightNumberEffect numImg,int type,UnityEngine.GameObject target = null)
    {
        //获取动效配置
        object config =  getTypeConfig(type);

        //执行动效
        TweenEffectUtil.addNewTween(numImg.gameObject, config);
    }

    public static object getTypeConfig(int type)
    {
        // The result is stored even when it is null, so a missing entry is looked up only once.
        if (configs.ContainsKey(type))
        {
            return configs[type];
        }
        object config =null;
        switch (type)
        {
            case 6:
                config = JsonUtil.getMiniObject(TweenEffectUtil.getConfig(), "baoji");
                break;
            case 5:
                config = JsonUtil.getMiniObject(TweenEffectUtil.getConfig(), "huixin");
                break;
            case 4:
                config = JsonUtil.getMiniObject(TweenEffectUtil.getConfig(), "gedang");
                break;
            case 2:
                config = JsonUtil.getMiniObject(TweenEffectUtil.getConfig(), "shan");
                break;
            case 0:
                config = JsonUtil.getMiniObject(TweenEffectUtil.getConfig(), "normal");
                break;
            case 1:
                config = JsonUtil.getMiniObject(TweenEffectUtil.getConfig(), "addHp");
                break;
            case 8:
                config = JsonUtil.getMiniObject(TweenEffectUtil.getConfig(), "poisoning");
                break;
            case 7:
                config = JsonUtil.getMiniObject(TweenEffectUtil.getConfig(), "bleeding");
                break;
            case 9:
                config = JsonUtil.getMiniObject(TweenEffectUtil.getConfig(), "shieldDefense");
                break;
            case 11:
                config = JsonUtil.getMiniObject(TweenEffectUtil.getConfig(), "faqiHurt");
                break;
            case 10:
                config = JsonUtil.getMiniObject(TweenEffectUtil.getConfig(), "normalAttack");
                break;
            // Type 10 and any code without its own case, such as 3, share the "normalAttack"
            // entry.
            default:
                config = JsonUtil.getMiniObject(TweenEffectUtil.getConfig(), "normalAttack");
                break;
        }
        configs[type] = config;
        return config;
    }

    public static int getOverFrame(int type)
    {
        if (overFrames.ContainsKey(type))
        {
            return overFrames[type];
        }
        object config = getTypeConfig(type);
        float time = JsonUtil.getFloat(config, "time");
        // Truncates toward zero: a time of 0.8 gives 24 frames, and 0.55 gives 16 because 16.5 is
        // cut to 16.
        int frame = (int)(time * 30);
        overFrames[type] = frame;
        return frame;
    }
}
