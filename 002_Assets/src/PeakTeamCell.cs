/*
 * Team slot that builds its visuals on Start: a stone base image, a team badge, a tips bubble
 * whose label reads "8", a plus icon and two localized team labels. It then shows a 3D character
 * model. The model is built from a new UsData that copies the local player's career, ids,
 * category, fashion and equipment lists, not from the player's own data object.
 */
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 队伍Cell
/// </summary>
public class PeakTeamCell : MonoBehaviour
{
    private UILabel lblTeamName;
    private UILabel lblTeamBattle;
    private UILabel lblTips;
    private UISprite teamIcon;
    private UISprite tipsIcon;
    private UISprite plusIcon;

    void Start()
    {
        initUI();
    }

    private void initUI()
    {
        UIAtlasSimpleBg img = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("peakVS", "stone"), 0, 85);
        teamIcon = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("peakVS", "team"), -58, 364);
        tipsIcon = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("peakVS", "tips"), 56, 325);
        plusIcon = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("peakVS", "+"), 0, 230);
        // The tips label is parented to tipsIcon, so its (-7, 10) offset is measured from the
        // bubble, not from the cell.
        lblTips = UICreate.createNormalLabel(tipsIcon.gameObject, "8", -7, 10, 100, 30, 25);
        lblTeamName = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(310662), -37, 384, 150, 30, 20);
        lblTeamBattle = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(310691), -37, 360, 150, 30, 20);

        UsData data = PlayerData.getInstance().data;
        UsData user = new UsData();
        user.occCareer = data.occCareer;
        user.cid = data.cid;
        user.srcCid = data.srcCid;
        user.category = data.category;
        // Fields that are not copied get fixed values: a blank nickname, hp 1, IsUI on and
        // direction 0.
        user.nickname = "";
        user.hp = 1;
        user.kind = AnKind.USER;
        user.fashionList = data.fashionList;
        user.equipList = data.equipList;
        user.IsUI = true;
        user.dir = 0;
        ModelPlayer empty = new ModelPlayer();
        // The model is attached to this cell at (0, 104, -200) with a 180-degree Y rotation.
        // updateBody is then called with the same user data.
        empty.init(this.gameObject, new Vector3(0, 104f, -200f), new Vector3(0f, 180f, 0), user, null, 1.4f);
        empty.updateBody(user);
    }
}
