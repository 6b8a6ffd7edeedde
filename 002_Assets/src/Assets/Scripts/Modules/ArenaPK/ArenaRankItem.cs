/*
 * One row of the arena ranking list. The first setRankItem call loads the ranking atlas, and
 * loadAtlas then builds the widgets and fills them. Later calls refill the widgets directly once
 * they exist. Ranks 1–3 show a medal sprite and other ranks show a number. Clicking the name asks
 * for that player's info unless the row is the player's own.
 */
using UnityEngine;

public class ArenaRankItem : MonoBehaviour
{
    private int rank;
    private UILabel lblRank;
    private UILabel lblRole;
    private UILabel lblScore;
    private UILabel lblWin;
    private UISprite spRank;
    private UISprite spBg;
    private UIAtlas atlas;
    private msg.ArenaRankItem data;
    /// <summary>
    /// Set on the first setRankItem call, before the atlas arrives.
    /// </summary>
    private bool isInit = false;

    void Start()
    {

    }

    public void initUI()
    {
        spBg = UICreate.createUISprite(gameObject, "", 5, 0, null);
        spBg.SetDimensions(452, 50);
        spBg.depth = 0;
        spBg.name = "x";
        // 底线
        UISprite spLineBg = UICreate.createUISprite(spBg.gameObject, "Line", 0, 0, null, MyUISettings.atlas);
        spLineBg.SetDimensions(452, 6);
        spLineBg.transform.localPosition = new Vector3(11, -25);

        // The default texts are replaced by setData.
        lblRank = UICreate.createLabelType(spBg.gameObject, "1st", 107, -190, 0, 1, 1, 20);
        
        lblRole = UICreate.createLabelType(spBg.gameObject, LanUtil.getValue(310181), 107, -56, 0, 1, 1, 20);
        UIEventListener.Get(lblRole.gameObject).onClick = onRole;
        BoxCollider boxCollider = lblRole.gameObject.AddComponent<BoxCollider>();
        lblRole.autoResizeBoxCollider = true;
        lblScore = UICreate.createLabelType(spBg.gameObject, "10000", 107, 68, 0, 1, 1, 20);
        lblWin = UICreate.createLabelType(spBg.gameObject, "10/10", 107, 156, 0, 1, 1, 20);
        spRank = UICreate.createUISprite(spBg.gameObject, "iconx_paihang1", -188, 0, null, MyUISettings.atlas); spRank.depth = 1;
        lblRank.pivot = lblRole.pivot = lblScore.pivot = lblWin.pivot = UIWidget.Pivot.Center;
        lblRank.effectStyle = lblRole.effectStyle = lblScore.effectStyle = lblWin.effectStyle = UILabel.Effect.None;
        // The collider and UIDragScrollView let a drag on the row scroll the parent list.
        spBg.gameObject.AddComponent<BoxCollider>().size = new Vector2(spBg.width, spBg.height);
        spBg.gameObject.AddComponent<UIDragScrollView>();
        
    }

    void onRole(GameObject obj)
    {        
        // Clicking your own row does nothing.
        if(PlayerData.getInstance().data.roleId == data.objId)
        {
            return;
        }
        OtherPlayerData.GetOtherPlayerInfo(data.objId.ToString());
    }

    public void setRankItem(msg.ArenaRankItem data)
    {
        this.data = data;
        // If a second call arrives before the atlas loads, lblRank is still null and setData is
        // skipped. loadAtlas then shows the data stored most recently.
        if (isInit)
        {
            if (lblRank != null)
            {
                setData();
            }
        }
        else
        {
            isInit = true;
            LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("ranking", "").Replace("?", ""), loadAtlas, null, null, null, 2);
        }
    }

    void setData()
    {
        rank = data.rank;
        setRankStyle();
        // A null name shows as empty text.
        lblRole.text = data.name ?? "";
        lblScore.text = data.score + "";
        // Shown as wins/fails, for example 7 wins and 3 losses give "7/3".
        lblWin.text = data.winTimes + "/" + data.failTimes;
    }

    void loadAtlas(LoadParam param)
    {
        atlas = param.uiatlas;
        initUI();
        setData();
    }

    private void setRankStyle()
    {
        // Any rank of 3 or below, including 0, takes the sprite branch. Rank 2, for example, uses
        // "iconx_paihang2".
        if (rank > 3)
        {
            spRank.gameObject.SetActive(false);
            lblRank.gameObject.SetActive(true);
            lblRank.text = rank + "";
        }
        else
        {
            spRank.gameObject.SetActive(true);
            lblRank.gameObject.SetActive(false);
            spRank.spriteName = "iconx_paihang" + rank;
            spRank.MakePixelPerfect();
        }
    }
}
