/*
 * Draws one row of the faction battle result ranking inside a drag list. createChildren builds the
 * background sprite and seven labels once. setData then takes a msg.FactionBattleRankItem and
 * fills them, so the same cell can be reused for other rows. The contribution color and the
 * background sprite depend on whether the row's camp matches the local player's. Clicking another
 * player's name requests that player's info.
 */
using UnityEngine;
using AssemblyCSharp;

public class FactionBattleFinishItem : DragListCell
{
    msg.FactionBattleRankItem _vo;

    UILabel lblRank;
    UILabel lblName;
    UILabel lblKill;
    UILabel lblDead;
    UILabel lblFlag;
    UILabel lblRankContri;
    UILabel lblWinContri;
    UISprite sp;

    protected override void createChildren()
    {
        base.createChildren();
        transform.localScale = new Vector3(1, 1, 1);
        createUI();
        onClick = onItemClick;
    }

    void onItemClick(GameObject go)
    {

    }

    void createUI()
    {
        sp = UICreate.createUISprite(gameObject, "zqxm_kuang2", 0, 0, null, FactionBattleMgr.getInstance().atlas);
        sp.depth = 4;
        sp.SetDimensions(716, 40);

        lblRank = UICreate.createLabelType(sp.gameObject, "1",
                                        101,
                                        -318, 0, 1, 1, 20);
        lblName = UICreate.createLabelType(sp.gameObject, "11",
                                        101,
                                        -224, 0, 1, 1, 20);
        UIEventListener.Get(lblName.gameObject).onClick = onRole;
        // The name label needs a collider to receive the click. autoResizeBoxCollider keeps the
        // collider matching the text as names change length.
        BoxCollider collider = lblName.gameObject.AddComponent<BoxCollider>();
        lblName.autoResizeBoxCollider = true;
        lblKill = UICreate.createLabelType(sp.gameObject, "0",
                                        101,
                                        -132, 0, 1, 1, 20);
        lblDead = UICreate.createLabelType(sp.gameObject, "0",
                                        101,
                                        -74, 0, 1, 1, 20);
        lblFlag = UICreate.createLabelType(sp.gameObject, "0",
                                        101,
                                        4, 0, 1, 1, 20);
        lblRankContri = UICreate.createLabelType(sp.gameObject, "40000",
                                        101,
                                        128, 0, 1, 1, 20);
        lblWinContri = UICreate.createLabelType(sp.gameObject, "40000",
                                        101,
                                        274, 0, 1, 1, 20);

        int _d;
        // The labels sit at depth 5, one above the row sprite at 4, so they draw on top of it.
        lblWinContri.depth = lblRankContri.depth = lblFlag.depth = lblDead.depth = lblKill.depth = lblName.depth = lblRank.depth = _d = 5;
    }

    #region fun
    void onRole(GameObject obj)
    {
        // Clicking your own name does nothing; info is requested only for other players.
        if (PlayerData.getInstance().data.roleId != _vo.objId)
        {
            OtherPlayerData.GetOtherPlayerInfo(_vo.objId.ToString());
        }
    }
    #endregion

    protected override void setData(object data)
    {
        // Expects a msg.FactionBattleRankItem. Any other object leaves _vo null, and updateInfo
        // then throws on its first read.
        _vo = data as msg.FactionBattleRankItem;

        updateInfo();
    }

    void updateInfo()
    {
        lblRank.text = _vo.rank.ToString();
        // Underline markup marks the name as clickable.
        lblName.text = "[u]" + _vo.name + "[-]";
        lblKill.text = _vo.kill.ToString();
        lblDead.text = _vo.dead.ToString();
        lblFlag.text = _vo.flag.ToString();
        lblRankContri.text = _vo.rankGong.ToString();
        // The contribution text color and the background sprite (zqxm_kuang2 or zqxm_kuang3) both
        // switch on the same camp check.
        lblWinContri.text = (isSameCamp() ? "[41ff00]" : "[ff1400]") + _vo.matchGong + "[-]";
        sp.spriteName = isSameCamp() ? "zqxm_kuang2" : "zqxm_kuang3";
    }

    bool isSameCamp()
    {
        return PlayerData.getInstance().data.camp == _vo.camp;
    }
}
