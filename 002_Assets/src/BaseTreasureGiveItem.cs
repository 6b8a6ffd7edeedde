/*
 * Builds a modal reward popup that reveals a row of drawn items one at a time. OnStart runs
 * initUI, which lays out a dimmed backdrop, a back button and the main panel bg1. The virtual
 * InitSubUI then adds the single and ten-draw buttons, cost icons and a hidden confirm button.
 * SetData stores the payload in itemList and starts a coroutine that waits for bg1 before calling
 * SetInlyUI, which subclasses extend to clear old items and start PlayAnimation. Each item's scale
 * tween ends in PlayNextItem, which advances index and chains to the next item until all are
 * shown; a floating hint bubble then appears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;
using UnityEngineInternal;

public class BaseTreasureGiveItem<T> : BaseTipsWindow
{
    private UISprite blackBG;
    protected SimpleBg bg1;
    protected UILabel oneTxt;
    protected UILabel freeTxt;
    protected UILabel oneCJMoney;
    protected UILabel tenCJMoney;
    /// <summary>
    /// Snapshot of the player's gold taken when InitSubUI runs; nothing here refreshes it
    /// afterwards.
    /// </summary>
    protected double gold = 0;

    protected UISprite moneyImg;
    protected UISprite moneyTenImg;

    protected CustomInlayButton oneBtn;
    protected CustomInlayButton tenBtn;

    protected Button sureButton;
    /// <summary>
    /// Reward objects from the current reveal; subclasses add to it in SetFlyItemData, and
    /// SetInlyUI destroys and clears them before each new reveal.
    /// </summary>
    protected List<GameObject> listGo = new List<GameObject>();
    /// <summary>
    /// Z depth applied to the window in OnLaterStart and reSetUi.
    /// </summary>
    protected int posZ = -300;
    /// <summary>
    /// Position of the next item to reveal; SetInlyUI resets it to 0 and PlayNextItem advances it.
    /// </summary>
    protected int index = 0;
    protected UILabel lab;
    protected T itemList;
    /// <summary>
    /// Total items in the running reveal, saved so PlayNextItem can continue the chain with the
    /// same count.
    /// </summary>
    protected int count;
    /// <summary>
    /// When true, PlayNextItem adds a prize effect on each item once its tween ends; it stays false
    /// unless a subclass sets it.
    /// </summary>
    protected bool isbatch = false;

    /// <summary>
    /// Most recently revealed item, read by PlayNextItem for the batch effect.
    /// </summary>
    private GameObject goItem;
    
    //弹出UI提示
    private UISprite qipao;

    protected override void OnStart()
    {
        base.OnStart();
        initUI();
    }

    private void GetUIAtlas(LoadParam param)
    {
    }

    protected void initUI()
    {
        // Full-screen dim layer at depth 0, 1500x1000 with 80% alpha, behind everything else.
        blackBG = UICreate.createUISprite(gameObject, "black_bg", 0, 0, null, null);
        blackBG.depth = 0;
        blackBG.SetDimensions(1500, 1000);
        blackBG.color = new Color(1, 1, 1, 0.8f);


        CustomInlayButton backButton = UICreate.createCustomInlayButton(gameObject, "backBtn", "fh", "fh", "",
            470, 260, BackClick, "MyUISettings");
        backButton.depth = 2;
        // Shrinks the back button while it is held; see BackPress.
        backButton.onPress = BackPress;


        bg1 = UICreate.createSimpleBg(gameObject, UrlManager.GetImagesPath("bg/bgjs_kaiqi.png"), 0, 100, 0, 0);
        bg1.depth = 1;
        // A 2000x1000 collider on the panel catches touches so they do not reach UI behind the
        // popup.
        var bInfo = bg1.gameObject.AddComponent<BoxCollider>();
        bInfo.size = new Vector2(2000, 1000);

        SimpleBg titlePath = UICreate.createSimpleBg(bg1.gameObject, UrlManager.GetImagesPath("bg/xunbao_txt1.png"), 0,
            30, 0, 0);
        titlePath.depth = 2;

        // Runs last because overrides parent their widgets to bg1, which must already exist.
        InitSubUI();
    }

    protected void SetUIPosition(int x, int y)
    {
        bg1.transform.localPosition = new Vector2(x, y);
    }

    protected virtual void InitSubUI()
    {
        oneBtn = UICreate.createCustomInlayButton(bg1.gameObject, "oneBtn", "btn3", "btn4", "",
            -270, -300, OneBtnClick, "MyUISettings");
        oneBtn.setSize(150, 55);
        oneTxt = UICreate.createLabel(oneBtn.gameObject, LanUtil.getValue(231103), 0, 0, 100, 30, 24);
        oneTxt.pivot = UIWidget.Pivot.Center;
        oneTxt.transform.localPosition = new Vector2(0, 0);
        oneTxt.effectStyle = UILabel.Effect.None;

        oneBtn.depth = 2;
        oneTxt.depth = oneBtn.depth + 1;

        //金钱图标
        moneyImg = UICreate.createUISprite(oneBtn.gameObject, "money_3", 0, 50, null, null);
        moneyImg.SetDimensions(40, 40);
        moneyImg.depth = 3;
        gold = PlayerData.getInstance().data.moneyData.gold;


        freeTxt = UICreate.createLabel(oneBtn.gameObject, LanUtil.getValue(231104), -60, 0, 100, 30, 30);
        // The free label starts hidden and stays so unless a subclass activates it.
        freeTxt.gameObject.SetActive(false);
        freeTxt.depth = oneBtn.depth + 1;
        freeTxt.effectStyle = UILabel.Effect.None;

        tenBtn = UICreate.createCustomInlayButton(bg1.gameObject, "tenBtn", "btn4", "btn3", "",
             270, -300, TenBtnClick, "MyUISettings");
        tenBtn.setSize(150, 55);
        tenBtn.depth = 2;

        UILabel tenTxt = UICreate.createLabel(tenBtn.gameObject, LanUtil.getValue(231105), 0, 0, 100, 30, 24);
        tenTxt.pivot = UIWidget.Pivot.Center;
        tenTxt.transform.localPosition = new Vector2(0, 0);
        tenTxt.depth = tenBtn.depth + 1;
        tenTxt.effectStyle = UILabel.Effect.None;

        moneyTenImg = UICreate.createUISprite(tenBtn.gameObject, "money_3", 0, 50, null, null);
        moneyTenImg.SetDimensions(40, 40);
        moneyTenImg.depth = 3;

      
        sureButton = UICreate.createButton(bg1.gameObject, LanUtil.getValue(103004), 0, -395, 154, 56, 28);
        sureButton.name = "sureButton";
        sureButton.styleName = "Button";
        sureButton.onClick = back;
        sureButton.setDepth(2);
        // The confirm button starts hidden; when pressed it closes the window through back.
        sureButton.gameObject.SetActive(false);
    }

    private void back(GameObject go)
    {
        destroy();
    }

    protected virtual void TenBtnClick(GameObject go)
    {
    }

    protected virtual void OneBtnClick(GameObject go)
    {
    }

    public virtual void SetData(T data)
    {
        itemList = data;
        // SetData may run before OnStart has built bg1, so the layout is deferred to the
        // SetFlyData coroutine.
        StartCoroutine(SetFlyData(data));
    }

    /// <summary>
    /// 设置一次花费图标
    /// </summary>
    /// <param name="str">str.</param>
    public void setSpriteName(string str,string str1)
    {
        // str sets the single-draw cost icon and str1 sets the ten-draw icon; both icons exist
        // only after the base InitSubUI has run.
        moneyImg.spriteName = str;
        moneyTenImg.spriteName = str1;
    }

    protected IEnumerator SetFlyData(T data)
    {
        // Polls roughly every frame until initUI has created bg1, then builds the reveal.
        while (bg1 == null)
        {
            yield return new WaitForSeconds(0.001f);
        }
        SetInlyUI();
    }

    protected virtual void SetInlyUI()
    {
        // Destroys the previous reveal's objects so repeated SetData calls do not stack items;
        // overrides call this first and then start PlayAnimation.
        if (listGo != null)
        {
            foreach (GameObject go in listGo)
            {
                UnityEngine.Object.Destroy(go);
            }
            listGo.Clear();
        }
        index = 0;
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();

        // Keeps x and y but moves the window to posZ (-300), in front of other UI.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, posZ);
    }

    /// <summary>
    /// 播放动画
    /// </summary>
    /// <param name="count"></param>
    protected virtual void PlayAnimation(int count)
    {
        // Each call either reveals item index or, after the last one, shows the hint bubble. Each
        // tween's completion calls PlayNextItem, which re-enters here, so one call with the item
        // count plays the whole sequence.
        this.count = count;

        if (index < count)
        {
            goItem = SetFlyItemData(index,this.count);
            TweenScale scaleData = goItem.AddComponent<TweenScale>();
            // Each item pops from 10% to full size over 0.2s after a 0.1s delay.
            scaleData.@from = new Vector2(0.1f, 0.1f);
            scaleData.to = Vector2.one;
            scaleData.style = UITweener.Style.Once;
            scaleData.tweenGroup = 1;
            scaleData.delay = 0.1f;
            scaleData.duration = 0.2f;
            scaleData.AddOnFinished(PlayNextItem);
        }
        else if (index >= count && qipao == null)
        {
            qipao = UICreate.createUISprite(bg1.gameObject, "z-xuanz5", -360, 180, null, null);
            qipao.depth = bg1.depth + 1;
            // The bubble is turned 180 degrees, and its label below is turned back so the text
            // reads upright.
            qipao.transform.localEulerAngles= new Vector3(0, 0, 180);
            qipao.SetDimensions(300, 100);
            // Bobs the bubble 15 units up and down continuously.
            TweenPosition scaleData = qipao.gameObject.AddComponent<TweenPosition>();
            scaleData.from = new Vector3(-360, 115);
            scaleData.to = new Vector3(-360, 100);
            scaleData.style = UITweener.Style.PingPong;
            scaleData.duration = 0.8f;

            UILabel txt = UICreate.createLabel(qipao.gameObject, LanUtil.getValue(LanUtil.getValue(310813)), 120, -8,
                100,
                30, 20);
            txt.transform.localEulerAngles = new Vector3(0, 0, 180);
            txt.overflowMethod = UILabel.Overflow.ShrinkContent;
            txt.SetDimensions(248, 40);
            txt.depth = qipao.depth + 1;
        }
    }

    
    public void PlayNextItem()
    {
        // Advances before re-entering PlayAnimation; once index equals count, the bubble branch
        // runs instead.
        index++;
        if (isbatch)
        {
            UIEffect ue = UICreate.createEffect(goItem.gameObject, UrlManager.ModelPath("GUI_getPrize", "effects/mainUI"), 0,
            0, 0, SetQueue, true);
        }

        PlayAnimation(count);
    }

    /// <summary>
    /// The base version spawns a prize effect on bg1 at the item's slot in the row; overrides
    /// attach an icon to the returned object.
    /// </summary>
    protected virtual GameObject SetFlyItemData(int index,int count)
    {
        UIEffect ue = UICreate.createEffect(bg1.gameObject, UrlManager.ModelPath("GUI_getPrize","effects/mainUI"), 0, 0, 0, SetQueue, true);
        ue.transform.localPosition = GetFlashPos(count,index);
        return ue.gameObject;
    }

    /// <summary>
    /// Callback given to each createEffect call here; it applies the 4000 render-queue adjustment
    /// to everything under bg1, not only to the new effect.
    /// </summary>
    private void SetQueue(GameObject go)
    {
        EffectUtil.SetRenderQueueAdd(bg1.transform, 4000);
    }

    public Vector2 GetFlashPos(int count, int index)
    {
        // Centers a row with items 100 apart: for count 3, indexes 0, 1 and 2 give x -100, 0 and
        // 100; for count 1, x is 0. y is fixed at -60.
        Vector2 vec = new Vector2((count - 1) * -50 + index * 100, -60);
        return vec;
    }

    protected void reSetUi()
    {
        // Unlike OnLaterStart, this also resets x and y to 0.
        gameObject.transform.localPosition=new Vector3(0,0,posZ);
    }

    private void BackPress(GameObject go, bool state)
    {
        if (state == true)
        {
            // A press shrinks the button to 70% of its current scale; release resets it to full
            // size.
            go.transform.localScale = go.transform.localScale * 0.7f;
        }
        else
        {
            go.transform.localScale = Vector3.one;
        }
    }

    protected virtual void BackClick(GameObject go)
    {
        destroy();
    }

    public override void destroy()
    {
        // Releases the atlas resource before the base teardown.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("fayin", "uiatlas"));
        base.destroy();
    }
}
