/*
 * Plays an effect model that travels in a straight line from data.point to data.targetPoint, then
 * reports through onOver. start registers this as the current drama step, works out the frame
 * count and loads the model bundle. loadBodyComplete builds the object and schedules onMove and
 * onEnd on the frame timer. onEnd or the delayed destroy releases it, and dispose cancels the
 * pending callbacks to stop early.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 飞碟
/// </summary>
public class DramaExeEffectMove : IExeAction
{
    public UIEventListener.VoidDelegate onOver;

    private Vector2 path;
    public DramaExeVO data;
    private GameObject ball;
    private float count;

    public void start()
    {
        DramaControl2.currentExe = this;

        path = new Vector2(data.point.x, data.point.y);
        // count is the number of one-frame steps, the larger axis distance divided by step. From
        // (0,0) to (300,120) with step 30, y gives 4 and x gives 10, so count is 10.
        count = DataUtils.absFloat((data.targetPoint.y - path.y) / data.step);

        if (DataUtils.absFloat(data.targetPoint.x - path.x) > DataUtils.absFloat(data.targetPoint.y - path.y))
            count = DataUtils.absFloat((data.targetPoint.x - path.x) / data.step);

        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(data.cid, data.effectCategory), loadBodyComplete, null, null, null);
    }

    public void loadBodyComplete(LoadParam param)
    {
        ball = UnityEngine.Object.Instantiate(param.assetbundle.Load(data.cid, typeof(GameObject))) as GameObject;
		ball.name = "effect_" + data.cid;
        ball.transform.localScale = Vector3.one;
        ball.SetActive(true);
        EffectUtil.resetShader(ball.transform);

        // When start and target coincide, the effect sits at the start point and ends after
        // delay*60 frames. With no delay, onEnd follows the last move; otherwise onEnd runs on its
        // own schedule, independent of the movement.
        if (count == 0)
        {
            ball.transform.localPosition = new Vector3(path.x, path.y, 200);
            FrameTimerManager.getInstance().add((int)(data.delay * 60), 1, onEnd);
        }
        else if (data.delay == 0)
        {
            FrameTimerManager.getInstance().add(1, (int)(count), onMove, onEnd);
        }
        else
        {
            FrameTimerManager.getInstance().add(1, (int)(count), onMove);
            FrameTimerManager.getInstance().add((int)(data.delay * 60), 1, onEnd);
        }

        if (data.thingId != 0)
        {
            ThingPlayer _thing = ThingUtil.getThingById(data.thingId);

            // A dir of -1 turns the thing toward the target. The effect then copies the avatar's
            // rotation before the extra rotation below.
            if (data.dir == -1)
                _thing.direction = getDir(data.point, data.targetPoint);
            ball.transform.rotation = _thing.avatar.transform.rotation;
        }

        ball.transform.Rotate(data.rotation);

        // 传送门切换上下
        if (data.cid == "chuansong")
        {
            for (int i = 0; i < ball.transform.childCount; i++)
            {
                // Only the child named chuansongUP stays active.
                ball.transform.GetChild(i).gameObject.SetActive(ball.transform.GetChild(i).name == "chuansongUP");
            }
        }
    }

    private void destroy()
    {
        FrameTimerManager.getInstance().remove(destroy);
        GameObject.Destroy(ball);
        LoadManager.getInstance().removeResource(UrlManager.ModelPath(data.cid, data.effectCategory));
    }

    private void onEnd()
    {
        if (data.destroyDelay != 0)
            FrameTimerManager.getInstance().add((int)(data.destroyDelay * 60), 1, destroy);
        else
            GameObject.Destroy(ball);

        if (onOver != null)
            onOver(null);
    }

    private void onMove()
    {
        if (ball == null)
        {
            FrameTimerManager.getInstance().remove(onMove);
            return;
        }
        // Each tick adds one count-th of the whole displacement, reaching the target after count
        // ticks. z is point.z when positive, else 200.
        path.x += (data.targetPoint.x - data.point.x) / count;
        path.y += (data.targetPoint.y - data.point.y) / count;

        if (data.point.z > 0)
            ball.transform.localPosition = new Vector3(path.x, path.y, data.point.z);
        else
            ball.transform.localPosition = new Vector3(path.x, path.y, 200);
    }

    public void dispose()
    {
        LoadManager.getInstance().removeResource(UrlManager.ModelPath(data.cid, data.effectCategory));
        FrameTimerManager.getInstance().remove(onMove);
        FrameTimerManager.getInstance().remove(destroy);
        FrameTimerManager.getInstance().remove(onEnd);
        if(ball != null) GameObject.Destroy(ball);
        if(onOver != null) onOver(null);
    }


    public int getDir(Vector2 p1, Vector2 p2)
    {
        double radians = MathUtil.getRadiansByPoint(p1, p2);
        int direction = MapConfig.getDirectionByRadians(radians);
        return direction;
    }
}
