/*
 * Shows a countdown banner above the bottom-middle anchor, made of an effect background, a prompt
 * sprite and a sprite-digit countdown, through a lazily created shared instance. When the
 * countdown finishes, its callback sends "sFubenExit" unless FuBenUtil.isZhuangBiFuBen() is true,
 * then removes the banner. removeObj can also be called directly, and the isRemove flag makes it
 * act once per show.
 */
using UnityEngine;
using AssemblyCSharp;

class ExitFuBenAlert
{
    GameObject parentObj;
    UIEffect efBG;
    UISprite sprPrompt;
    UISpriteCountDown sprTime;
    int second = 0;
    bool isRemove = false;

    public void show(int second)
    {
        this.second = second;
        parentObj = new GameObject();
        parentObj.transform.parent = DataUtils.getBottomMiddleGo.transform;
        parentObj.name = "ExitFuBenAlert";
        parentObj.transform.localPosition = new Vector3(0, 140f);
        parentObj.transform.localScale = Vector3.one;
        efBG = UICreate.createEffect(parentObj, UrlManager.ModelPath("GUI_yujingbeijing", "effects/mainUI"), 0, 0, 200, null, false);
        sprPrompt = UICreate.createUISprite(parentObj, "zbfb", 20, 0);
        sprPrompt.depth = 1;

        sprTime = UICreate.create<UISpriteCountDown>(parentObj, 0, 0);
        sprTime.transform.localPosition = new Vector3(-123, 0);
        sprTime.transform.parent = parentObj.transform;
        // destroy is passed as the countdown's completion callback.
        sprTime.show(second, "zlts_", destroy);

        isRemove = false;
    }

    private void destroy()
    {
        if (!FuBenUtil.isZhuangBiFuBen())
        {
            AppFacade.getInstance().SendNotification("sFubenExit");
        }
        removeObj();
    }

    public void removeObj()
    {
        // Repeat calls do nothing until show resets isRemove. Removal also sets
        // ObtainTreasureMainPanel.showCountDown to true.
        if (!isRemove)
        {
            isRemove = true;
            // The child components are destroyed first, then the parent object that holds them.
            Object.Destroy(sprTime);
            sprTime = null;

            Object.Destroy(sprPrompt);
            sprPrompt = null;

            Object.Destroy(efBG);
            efBG = null;

            Object.Destroy(parentObj);
            parentObj = null;
            ObtainTreasureMainPanel.showCountDown = true;
        }
    }

    static ExitFuBenAlert instance;
    public static ExitFuBenAlert getInstance()
    {
        if (instance == null)
        {
            instance = new ExitFuBenAlert();
        }
        return instance;
    }
}
