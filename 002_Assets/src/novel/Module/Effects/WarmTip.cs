/*
 * Builds and drives a single on-screen status tip near the top of the window UI, made of a tip
 * sprite whose image names the active TipOption, an extra icon on it, a transfer button and a hook
 * experience panel, plus a 3D target-point arrow loaded in the background. GetInstance creates the
 * one instance lazily, and dispose drops the static reference so the next call builds a fresh one.
 * Show keeps at most one tip visible and lets a new type replace the current one by enum order.
 * The transfer button stops the player's walk, hides the tip and moves the player to the stored or
 * current walk target, through a confirmation popup unless the stored no-more-tips flag is set or
 * the VIP level is in a set range.
 */
using UnityEngine;
using AssemblyCSharp;

public class WarmTip
{
    public QuickReachItem yunSprite = null;
    public bool yunSpriteState = false;
    private static WarmTip instance;
    private TipOption currentTip;
    private UISprite tipSprite;
    private UISprite transferSprite;
    private GameObject arrowEffect;
    private Vector3 arrowPos;
    private bool isActiveArrow = false;

    //挂机经验背景,提示,值
    private UISprite HookExpBG, HookExpImg;

    UILabel HookExpTxt;
    public WarmTip()
    {
        this.currentTip = TipOption.None;
        this.tipSprite = null;
        // All widgets are created only when the window UI object exists; otherwise they stay null
        // and only the arrow load is started.
        GameObject windowGo = DataUtils.getWindowUIGo;
        if (windowGo != null)
        {
            float topY = -150;
            // Show replaces this sprite name with the requested tip type's name.
            this.tipSprite = UICreate.createUISprite(windowGo, TipOption.Walking.ToString(), 0, topY, null, null);
            this.tipSprite.transform.localPosition = new Vector3(0, topY, -10);
            this.tipSprite.gameObject.SetActive(false);

            // This is a child of the tip sprite, so it moves with it; Show turns it on only while
            // yunSpriteState is true.
            this.yunSprite = UICreate.create<QuickReachItem>(this.tipSprite.gameObject, 130, 0, 0);
            this.yunSprite.SetDepth(7);
            this.yunSprite.SetSprYun("iconx_yun");
            this.yunSprite.gameObject.SetActive(false);

            // Clicking this button runs onTransfer.
            this.transferSprite = UICreate.createUISprite(windowGo, "transfer", 130, topY, onTransfer, null);
            this.transferSprite.depth = 1;
            this.transferSprite.gameObject.SetActive(false);

            #region //新建挂机经验显示
            // The experience panel sits 40 units below the tip, carries a HookExpCalc component
            // and starts hidden; its icon and label are its children, so toggling the panel
            // toggles them too.
            HookExpBG = UICreate.createUISprite(windowGo, "zhanlidi", 0, topY - 40, null, MyUISettings.atlas3);
            HookExpBG.gameObject.AddComponent<HookExpCalc>();
            HookExpBG.gameObject.SetActive(false);
            HookExpImg = UICreate.createUISprite(HookExpBG.gameObject, "jyfen", 30, 0, null, MyUISettings.atlas);
            HookExpTxt = UICreate.createLabel(HookExpBG.gameObject, "10", -50, 0, 100, 30, 20);
            HookExpTxt.pivot = UIWidget.Pivot.Center;
            HookExpTxt.effectStyle = UILabel.Effect.Outline;
            HookExpTxt.effectColor = new Color(30f / 255f, 30f / 255f, 30f / 255f);
            HookExpTxt.transform.localPosition = new Vector2(-50, 0);
            HookExpImg.depth = HookExpBG.depth + 1;
            #endregion
        }

        // The arrow bundle loads in the background; until it arrives, ActiveArrow only records the
        // requested state and position.
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("targetPoint", "effects"), LoadArrowEffectComplete, null, null, null, 2);
    }

    private void LoadArrowEffectComplete(LoadParam param)
    {
        arrowEffect = GameObject.Instantiate(param.assetbundle.Load("targetPoint", typeof(GameObject))) as GameObject;
        arrowEffect.name = "arrowEffect";
        // The arrow is parented under the thing root when one exists, so its position is in that
        // object's local space.
        arrowEffect.transform.parent = DataUtils.getThingGo ? DataUtils.getThingGo.transform : null;
        arrowEffect.transform.localScale = Vector3.one;
        arrowEffect.transform.localEulerAngles = new Vector3(0, 0, 180);
        arrowEffect.transform.localPosition = arrowPos;
        EffectUtil.resetShader(arrowEffect.transform, false, true);
        // Applies whatever ActiveArrow last asked for before the load finished.
        arrowEffect.SetActive(this.isActiveArrow);
        // The instantiated copy is kept after the loaded resource is released.
        LoadManager.getInstance().removeResource(param.url);
    }

    public void ActiveArrow(bool isActive, float x = 0, float y = 0)
    {
        this.isActiveArrow = isActive;
        // Map coordinates go to the x and z axes, keeping the arrow on the ground plane.
        this.arrowPos = new Vector3(x, 0, y);
        if (arrowEffect != null)
        {
            arrowEffect.SetActive(isActive);
            arrowEffect.transform.localPosition = arrowPos;
        }
    }

    public void Show(TipOption tipType, bool forceShow = false)
    {
        //0不显示后面的TIP都不显示.
        if (tipType == TipOption.None)
        {
            // While hooking, a None request leaves the tip and currentTip in place and only hides
            // the icon below.
            if (!GlobalVar.hooking)
            {
                this.tipSprite.gameObject.SetActive(false);
                this.currentTip = TipOption.None;
                HideHookExp(false);//修复挂机经验在按Z键时出来
            }
            this.yunSprite.gameObject.SetActive(false);
            return;
        }

        //这个地方做了一个优先级，现在是只显示优先级最高的提示
        if (tipType < this.currentTip || forceShow)
        {
            // A new tip wins only when its enum value is lower than the current one's; with
            // forceShow it wins regardless, and an equal value is ignored.
            this.currentTip = tipType;
            this.tipSprite.gameObject.SetActive(true);
            if (this.yunSpriteState)
            {
                this.yunSprite.gameObject.SetActive(true);
            }
            tipSprite.spriteName = tipType.ToString();
            // Resizes the sprite to the new image's native size, since the tip images differ.
            tipSprite.MakePixelPerfect();
            this.tipSprite.depth = 10;
        }

        // This check runs even when the Hooking tip lost on priority, so the experience panel can
        // appear under a different tip.
        if (tipType == TipOption.Hooking)
        {
            ThingPlayer selectThing = ThingUtil.getThingById(FightConfig.selectedId);
            // The panel is shown in an experience map, or when the selected target is a monster
            // outside a game copy whose cid has '0' at index 5; otherwise its state is left
            // unchanged.
            if (FuBenUtil.isExpMap() || (selectThing != null && !FuBenUtil.isInGameCopy() && selectThing.data.kind == AnKind.MONSTER && selectThing.data.cid[5] == '0'))
                HideHookExp(true);
        }

    }

    private void onTransfer(GameObject g)
    {
        bool value = true;
        // The popup path runs when no 'worldMiniMap' entry exists or the entry is false;
        // TryGetValue sets value to false on a miss.
        if (!NoMoreTipsWindow.tipsDic2.TryGetValue("worldMiniMap", out value) || !value)
        {
            string text = "";
            // Only the message text depends on the bound-gold check; both texts get the same
            // argument.
            if (PlayerData.getInstance().data.moneyData.bind_gold >= 5)
            {
                text = string.Format(LanUtil.getValue("105510"), "10");
            }
            else
            {
                text = string.Format(LanUtil.getValue("105511"), "10");
            }
            // Without a stored destination, the player's current walk target in the current scene
            // becomes the transfer destination.
            if (WorldMapUtil.endPoint == null || WorldMapUtil.endVo == null)
            {
                BaseVo baseVo = new BaseVo();
                baseVo.posX = (int)GlobalVar.player.targetPoint.x;
                baseVo.posY = (int)GlobalVar.player.targetPoint.y;
                baseVo.sceneId = PlayerData.getInstance().data.sceneId;
                WorldMapUtil.endVo = baseVo;
            }
            GlobalVar.player.stopWalking();
            Show(TipOption.None);
            // VIP levels 100 through 109 skip the popup and transfer at once.
            if (VipInfoVO.getInstance().vipLevel >= 100 && VipInfoVO.getInstance().vipLevel <= 109)
            {
                WorldMapUtil.transferPlayer();
            }
            else
            {
                NoMoreTipsWindow.boxShow = true;
                NoMoreTipsWindow.showPopup("worldMiniMap", text, WorldMapUtil.transferPlayer, null, LanUtil.getValue(100205), "");
            }

        }
        else
        {
            // In this branch the built position is not stored; a point from
            // WorldMapUtil.randomPoint is sent with the sTransferToSpecialPosition notification
            // instead.
            if (WorldMapUtil.endPoint == null || WorldMapUtil.endVo == null)
            {
                BaseVo baseVo = new BaseVo();
                baseVo.posX = (int)GlobalVar.player.targetPoint.x;
                baseVo.posY = (int)GlobalVar.player.targetPoint.y;
                baseVo.sceneId = PlayerData.getInstance().data.sceneId;

                GlobalVar.player.stopWalking();
                Show(TipOption.None);

                AppFacade.getInstance().SendNotification("sTransferToSpecialPosition", WorldMapUtil.randomPoint(baseVo));
            }
            else
            {
                GlobalVar.player.stopWalking();
                Show(TipOption.None);
                WorldMapUtil.transferPlayer();
            }
        }
    }

    public TipOption GetCurretnTipType()
    {
        return this.currentTip;
    }

    public static WarmTip GetInstance()
    {
        if (instance == null) instance = new WarmTip();
        return instance;
    }

    public static void dispose()
    {
        instance = null;
    }

    #region //显示挂机经验
    /// <summary>
    /// 显示挂机经验
    /// </summary>
    internal void SetHookExp(string exp)
    {
        // Prefixes an NGUI colour tag so the value is drawn in that colour.
        HookExpTxt.text = "[fff6cd]" + exp;
    }

    /// <summary>
    /// 是否显示经验界面,参数显示与否
    /// </summary>
    internal void HideHookExp(bool active)
    {
        // Sets the panel's active state to the argument: true shows it and false hides it.
        HookExpBG.gameObject.SetActive(active);
    }

    /// <summary>
    /// 挂机经验界面是否显示
    /// </summary>
    internal void SetComponent(bool isShow)
    {
        // Toggles only the rendering of the three widgets, leaving the panel GameObject, and the
        // HookExpCalc component on it, active.
        HookExpBG.enabled = isShow;
        HookExpImg.enabled = isShow;
        HookExpTxt.enabled = isShow;
    }
    #endregion
}
