/*
 * Moves the player avatar in a straight line from its current position to data.point, one step per
 * frame. It then commits the end point to the player data and reports through onOver; the map y is
 * the avatar's local z.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

/// <summary>
/// 主角掉落
/// </summary>
public class DramaExeFall : IExeAction
{
    public UIEventListener.VoidDelegate onOver;

    private Vector2 path;
    private Vector2 sourcePath;
    private float count;
    private ArrayList pathArr;

    public DramaExeVO data;

    public void start()
    {
        DramaControl2.currentExe = this;

        path = new Vector2(GlobalVar.player.avatar.transform.localPosition.x, GlobalVar.player.avatar.transform.localPosition.z);
        sourcePath = new Vector2(path.x, path.y);
        // From (100,200) to (520,270) with step 42, x dominates, so count is 10 and each frame
        // adds 42 to x and 7 to y. A count below 1 becomes 1.
        count = DataUtils.absFloat((data.point.y - path.y) / data.step);

        if (DataUtils.absFloat(data.point.x - path.x) > DataUtils.absFloat(data.point.y - path.y))
            count = DataUtils.absFloat((data.point.x - path.x) / data.step);
        if ((int)count < 1)
            count = 1;

        FrameTimerManager.getInstance().add(1, (int)count, onMove, onEnd);
    }

    private void onEnd()
    {
        PlayerData.getInstance().data.px = (int)path.x;
        PlayerData.getInstance().data.py = (int)path.y;

        GlobalVar.player.targetTilePoint = path;
        GlobalVar.player._currentPoint = path;
        GlobalVar.player.avatar.transform.localPosition = new Vector3(path.x, 0, path.y);

        onOver(null);
    }

    public void dispose()
    {
        FrameTimerManager.getInstance().remove(onMove);
        GlobalVar.player.avatar.GetComponent<Animator>().SetInteger("action", 0);

        // Ending early still commits whatever position the movement had reached and calls onOver.
        onEnd();
    }

    private void onMove()
    {
        path.x += (data.point.x - sourcePath.x) / count;
        path.y += (data.point.y - sourcePath.y) / count;
        GlobalVar.player.avatar.transform.localPosition = new Vector3(path.x, 0, path.y);
        GlobalVar.player._currentPoint = path;

        if (data.moveCamera)
        {
            GlobalVar.player.updateSceneXY();
        }
    }
}
