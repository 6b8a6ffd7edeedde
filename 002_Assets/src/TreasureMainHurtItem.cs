/*
 * Renders a compact row of a boss damage ranking: rank, a flag sprite, the player name and the
 * formatted damage, over a background chosen by rank. createChildren builds the widgets once, and
 * setData fills them from a msg.BossRankItem. Clicking the name selects that player in the scene
 * when found as a UserPlayer; otherwise it shows a floating message.
 */
using UnityEngine;
using AssemblyCSharp;

public class TreasureMainHurtItem : DragListCell
{
    private GameObject sp;
    private UISprite spOwn;
    private msg.BossRankItem vo = null;
    private UILabel lblRank;
    private UISprite lblFlag;
    private UILabel lblName;
    private UILabel lblHurt;
    private UISprite bg1;

    protected override void createChildren()
    {
        base.createChildren();
        transform.localScale = Vector3.one;
        createUI();
        onClick = onItemClick;
    }

    void onItemClick(GameObject go)
    {
    }

    private void createUI()
    {
        bg1 = UICreate.createUISprite(gameObject, "db_bg_1", -16, 0, null, null);
        bg1.depth = 4;
        bg1.SetDimensions(305, 27);

        sp = UICreate.createGameObject(gameObject, 0f, 0f, 0f);

        lblRank = UICreate.createLabelType(sp.gameObject, "1", 139, -146, 0, 1, 1, 16);
        lblFlag = UICreate.createUISprite(sp.gameObject, "db_txt_gs", 110, 0);
        lblFlag.SetDimensions(54, 31);
        lblFlag.depth = 5;

        lblName = UICreate.createLabelType(sp.gameObject, "11", 139, -70, 0, 1, 1, 16);
        UIEventListener.Get(lblName.gameObject).onClick = onRole;
        // The BoxCollider lets the name label receive clicks. autoResizeBoxCollider keeps it sized
        // to the text.
        var boxCollider = lblName.gameObject.AddComponent<BoxCollider>();
        lblName.autoResizeBoxCollider = true;

        lblHurt = UICreate.createLabelType(sp.gameObject, "0", 139, -18, 0, 90, 20, 16);

        lblRank.depth = lblName.depth = lblHurt.depth = lblFlag.depth = 5;
    }

    void onRole(GameObject obj)
    {

        // vo is set only in setData, so a click needs data to have been assigned first.
        ThingPlayer player = ThingUtil.getThingById((long)vo.objId);
        if (player != null && (player as UserPlayer) != null)
        {
            (player as UserPlayer).selected = true;
        }
        else
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(115086));
        }
    }


    protected override void setData(object data)
    {
        vo = data as msg.BossRankItem;
        bg1.spriteName = getBgName();
        lblRank.text = vo.rank.ToString();
        // An owner of 1 picks "db_txt_gs"; any other value picks "db_txt_cy".
        lblFlag.spriteName = (vo.owner == 1) ? "db_txt_gs" : "db_txt_cy";
        lblName.text = vo.name;
        lblHurt.text = NumberUtil.FormatCount(vo.damage);
    }

    private string getBgName()
    {
        // Ranks below 4 build the sprite name from the rank, so rank 2 gives "db_bg_2"; rank 4 and
        // above use "db_bg_4".
        return vo.rank < 4 ? "db_bg_" + vo.rank : "db_bg_4";
    }

}
