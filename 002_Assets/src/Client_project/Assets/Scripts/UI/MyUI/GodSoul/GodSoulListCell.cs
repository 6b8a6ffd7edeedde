/*
 * Shows one god soul as a clickable icon cell. The icon comes from the soul's icon name and the
 * corner text from its level. Clicking opens the god soul bag detail, and a glow effect is shown
 * when GodSoulManager rates the soul as better. SetData may arrive before or after Start, and
 * whichever comes second triggers the fill.
 */
using UnityEngine;
using AssemblyCSharp;

public class GodSoulListCell : MonoBehaviour {

    private ToolImage itemImage;
    private GodSoulVO godSoulVO;
    private UIEffect effGouSoulCell;

    /// <summary>
    /// Keeps UpdateData from touching itemImage before createChildren has made it.
    /// </summary>
    private bool isCreate = false;

    public void Start()
    {
        createChildren();
    }

    protected void createChildren()
    {
        GameObject perGameObj = UICreate.createGameObject(gameObject, 0, 0, 0);
        itemImage = UICreate.create<ToolImage>(perGameObj, 0, 0, 0);
        itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        itemImage.setLocation(0, 0, 0);
        itemImage.isCountLabelShow = false;
        itemImage.setPackImageDepth(2);

        itemImage.onClick = OnClickCell;

        itemImage.gameObject.AddComponent<UIWidget>().depth = 5;
        // Lets drags that start on the cell move the enclosing scroll panel.
        itemImage.gameObject.AddComponent<UIDragPanelContents>();

        isCreate = true;

        if (godSoulVO != null) UpdateData();
    }

    private void OnClickCell(GameObject go)
    {
        ShowTips();
    }

    private void ShowTips()
    {
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GODSOULBAG, GodSoulUtil.SoulVoWithToolVo(godSoulVO));
    }

    public void  SetData(object data)
    {
        godSoulVO = data as GodSoulVO;
        if (!isCreate) return;
        UpdateData();
    }

    private void UpdateData()
    {
        itemImage.Url = UrlManager.ModuleAtlasPath("godSoul", godSoulVO.icon);
        string leval = string.Format("Lv.{0}", godSoulVO.level);
        itemImage.SetBRightText(leval);

        UpdateEffectState();
    }

    public void UpdateEffectState()
    {
        if (godSoulVO == null) return;
        bool isPlay = GodSoulManager.GetInstance().IsCellBetter(godSoulVO);
        SetEffectState(isPlay);
    }

    private void SetEffectState(bool isPlay)
    {
        // The effect is created only when it must be shown; if it should stay hidden and was never
        // made, nothing is loaded. Once created, it is only toggled active or inactive.
        if (!isPlay)
        {
            if (effGouSoulCell == null) return;
        }
        if (effGouSoulCell == null)
        {
            effGouSoulCell = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_bag", "effects/mainUI"), 0, 0, 0,LoadFinishEffect);
        }

        if (isPlay)
        {
            effGouSoulCell.gameObject.SetActive(true);
        }
        else
        {
            effGouSoulCell.gameObject.SetActive(false);
        }
    }

    public void LoadFinishEffect(GameObject go)
    {
        EffectUtil.SetClip(go);
    }
}
