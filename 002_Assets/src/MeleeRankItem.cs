/*
 * One row of the melee ranking list. The first setRankItem call only starts loading the ranking
 * atlas; loadAtlas then builds the row and shows the data. Later calls store the data and refresh
 * the labels at once when the row exists. Clicking the name asks for that player's info unless it
 * is the local player.
 */
using UnityEngine;
using System;
using AssemblyCSharp;
using msg;
using idlrpc;


public class MeleeRankItem : MonoBehaviour
{
    private int rank;
    private UILabel lblRank;

    private UILabel lblRole;
    private UILabel lblScore;
    private UILabel lblKill;

    private UISprite spRank;
    private UISprite spBg;

    private UIAtlas atlas;

    private PersonalBattleRankItem data;
    private bool isInit = false;

    /// <summary>
    /// Builds the background, divider, four centered labels and the rank sprite under spBg; the
    /// placeholder texts are replaced by setData.
    /// </summary>
    public void initUI()
    {
        spBg = UICreate.createUISprite(this.gameObject, "", 5, 0, null, null);
        spBg.SetDimensions(452, 50);
        spBg.depth = 0;
        spBg.name = "x";

        UISprite divider = UICreate.createUISprite(spBg.gameObject, "Line", 0, 0, null, MyUISettings.atlas);
        divider.SetDimensions(452, 6);
        divider.transform.localPosition = new Vector3(11, -25);
        
        lblRank = UICreate.createLabelType(spBg.gameObject, "1st", 107, -190, 0, 1, 1, 20);
        lblRole = UICreate.createLabelType(spBg.gameObject, LanUtil.getValue(310181), 107, -56, 0, 1, 1, 20);
        BoxCollider roleCollider = lblRole.gameObject.AddComponent<BoxCollider>();
        lblRole.autoResizeBoxCollider = true;
        UIEventListener.Get(lblRole.gameObject).onClick = onRole;
       
        lblScore = UICreate.createLabelType(spBg.gameObject, "10000", 107, 68, 0, 1, 1, 20);
        lblKill = UICreate.createLabelType(spBg.gameObject, "20:20", 107, 156, 0, 1, 1, 20);
        
        
        spRank = UICreate.createUISprite(spBg.gameObject, "iconx_paihang1", -188, 0, null, MyUISettings.atlas);
        spRank.depth = 1;

        lblRank.pivot = lblRole.pivot = lblScore.pivot = lblKill.pivot = UIWidget.Pivot.Center;
        lblRank.effectStyle = lblRole.effectStyle = lblScore.effectStyle = lblKill.effectStyle = UILabel.Effect.None;

        // The collider sized to the background lets UIDragScrollView pass drags on the row to its
        // scroll view.
        BoxCollider bgCollider = spBg.gameObject.AddComponent<BoxCollider>();
        bgCollider.size = new Vector2(spBg.width, spBg.height);

        spBg.gameObject.AddComponent<UIDragScrollView>();
        
    }
    private void onRole(GameObject obj)
    {
        // No request is made for the local player's own row.
        if (PlayerData.getInstance().data.roleId != data.objId)
        {
            OtherPlayerData.GetOtherPlayerInfo(data.objId.ToString());
        }
    }

    public void setRankItem(PersonalBattleRankItem data)
    {
        this.data = data;
        // While the atlas is loading isInit is already true but lblRank is still null, so the data
        // is only stored and loadAtlas shows the latest one.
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
            LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("ranking", "").Replace("?", ""), this.loadAtlas, null, null, null, 2);
        }
        
    }

    private void setData()
    {
        rank = data.rank;
        setRankStyle();
        lblRole.text = data.name != null ? data.name : "";
        // Numbers become text by concatenation with an empty string.
        lblScore.text = data.score + "";
        lblKill.text = data.maxMultiKill + "";
    }

    private void loadAtlas(LoadParam param)
    {
        atlas = param.uiatlas;
        initUI();
        // Runs only after initUI, so every label exists.
        setData();
    }

    private void setRankStyle()
    {
        // Ranks 1 to 3 use a sprite, e.g. rank 2 shows iconx_paihang2; higher ranks show the
        // number.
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
