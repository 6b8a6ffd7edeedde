/*
 * Shows one row of the online-time reward list. SetState(vo, index) builds the whole row: a
 * draggable background, a title panel with the time label, item icons, a not-finished label, a
 * claim button and a claimed label. The private SetState then shows the parts that match vo.state.
 * ChangeUI only re-applies the state, so it needs the row to be built first. One static selection
 * effect is shared by all rows and moved to whichever row is clicked.
 */
using UnityEngine;


public class OnlineUnitUI: MonoBehaviour
{
    UISprite bg;
    UISprite redBG;
    UILabel timeLab;
    /// <summary>
    /// Static, so every row shares one instance. It is created only by the row built with index 0,
    /// and each click moves it under the clicked background.
    /// </summary>
    private static UIEffect selectedEffect;
    FinishLabel weiImg;
    Button btnGet;
    FinishLabel yi_Img;

    /// <summary>
    /// Stored from the bonus so the claim button can send it.
    /// </summary>
    private int currentAwardID;

    void Start()
    {

    }
    /// <summary>
    /// Builds new widgets on each call, so it is meant to run once per row. The collider is 15
    /// taller than the background to enlarge the click area.
    /// </summary>
    public void SetState(OnlineBonusVo onlineBonusVo, int index)
    {
        bg = UICreate.createUISprite(this.gameObject, "board4_1", -5, 0, null, MyUISettings.atlas4);
        bg.SetDimensions(950, 105);
        bg.gameObject.AddComponent<BoxCollider>().size = new Vector2(bg.width, bg.height + 15);
        bg.gameObject.AddComponent<UIDragPanelContents>();
        UIEventListener.Get(bg.gameObject).onClick = this.SelectedClick;

        redBG = UICreate.createUISprite(bg.gameObject, "fuli_tittlebg1", -358, 0);
        redBG.SetDimensions(230, 102);
        redBG.depth = bg.depth + 1;

        for (int i = 0; i < onlineBonusVo.toolVoList.Count; i++)
        {
            // Icons sit 94 apart starting at x -160; for example, item 2 is at x 28.
            GameObject go = UICreate.createGameObject(bg.gameObject, (-160 + i * 94), 0, 0);
            PackImage picImg = go.AddComponent<PackImage>();
            picImg.cellType = PackConfig.cellClickType.NONE;
            picImg.showBind = true;
            picImg.showItemCount = true;
            picImg.Value = onlineBonusVo.toolVoList[i];
            picImg.SetHotActive(true, 0.8f);
            picImg.setHoteffActive(true, SetQueue);
            picImg.onClick = this.openDetail;
        }
        if (index == 0)
        {
            selectedEffect = UICreate.createEffect(bg.gameObject, UrlManager.ModelPath("onlineGift", "effects/mainUI"), 25, -115, 0, EffectRange);
        }

        // Must come before SetState, because SetState sets timeLab's color.
        CreateTimeSprite(onlineBonusVo.time, redBG);

        // The not-finished label, the claim button and the claimed label share one spot near x
        // 365, so SetState turns on just one of them.
        weiImg = UICreate.createfinishlabel(bg.gameObject, (int)FinishIconType.notFinished, 365, 0);
        weiImg.setDepth(bg.depth + 1);

        btnGet = UICreate.createButton(bg.gameObject, LanUtil.getValue(267021), 360, 0, 154, 56, 30);
        btnGet.SetStyleName("ButtonOrange");
        btnGet.setDepth(bg.depth+1);
        currentAwardID = onlineBonusVo.awardID;
        btnGet.onClick = GetOnlineData;


        yi_Img = UICreate.createfinishlabel(bg.gameObject, (int)FinishIconType.yiLingQu, 365, 0);
        yi_Img.setDepth(bg.depth + 1);
        SetState(onlineBonusVo);

    }

    /// <summary>
    /// Gives each loaded item effect render queue 3450 and applies EffectUtil.SetClip.
    /// </summary>
    void SetQueue(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform,3450);
        EffectUtil.SetClip(go);
    }

    /// <summary>
    /// 设置显示状态
    /// </summary>
    /// <param name="onlineBonusVo"></param>
    private void SetState(OnlineBonusVo onlineBonusVo)
    {
        if (onlineBonusVo.state == 0)
        {
            weiImg.gameObject.SetActive(true);
            btnGet.gameObject.SetActive(false);
            yi_Img.gameObject.SetActive(false);
            bg.spriteName = "board4_1";
            redBG.spriteName = "fuli_tittlebg1";
            timeLab.color = new Color(60f / 255f, 100f / 255f, 110f / 255f);
        }
        else if (onlineBonusVo.state == 1)
        {
            weiImg.gameObject.SetActive(false);
            btnGet.gameObject.SetActive(true);
            yi_Img.gameObject.SetActive(false);
            bg.spriteName = "board4_2";
            redBG.spriteName = "fuli_tittlebg2";
            timeLab.color = new Color(60f / 255f, 100f / 255f, 110f / 255f);
        }
        else if (onlineBonusVo.state == 2)
        {
            weiImg.gameObject.SetActive(false);
            btnGet.gameObject.SetActive(false);
            yi_Img.gameObject.SetActive(true);
            bg.spriteName = "board4_3";
            redBG.spriteName = "fuli_tittlebg3";
            timeLab.color = new Color(130f / 255f, 70f / 255f, 10f / 255f);
        }

    }

    public void ChangeUI(OnlineBonusVo onlineBonusVo)
    {
        SetState(onlineBonusVo);
    }

    void openDetail(GameObject go)
    {
        AssemblyCSharp.ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT,go.GetComponent<PackImage>().Value as ToolVO);
    }
    void EffectRange(GameObject go)
    {
        EffectUtil.SetClip(go);
    }
    /// <summary>
    /// The listener is on the row's background, so go is that background and the effect moves onto
    /// it.
    /// </summary>
    void SelectedClick(GameObject go)
    {
        selectedEffect.transform.parent = go.transform;
        selectedEffect.transform.localPosition = new Vector2(25, -115);
    }

    void GetOnlineData(GameObject go)
    {
        AssemblyCSharp.AppFacade.getInstance().SendNotification("s_GetOnLineUnit", currentAwardID);
    }

    /// <summary>
    /// The label text is a localized prefix, then the number, then a localized suffix; for p 30 it
    /// is prefix + "30" + suffix. The fixed position is set after creation and overrides the values
    /// passed to the constructor.
    /// </summary>
    private void CreateTimeSprite(int p, UISprite redBG)
    {
        string str = p.ToString();
        timeLab = UICreate.createLabelType(redBG.gameObject, LanUtil.getValue(310846) + str + LanUtil.getValue(310116), 106030, -45, 0, 1, 1, 20);
        timeLab.pivot = UIWidget.Pivot.Left;
        timeLab.transform.localPosition = new Vector3(-102, 0, 0);
    }
}
