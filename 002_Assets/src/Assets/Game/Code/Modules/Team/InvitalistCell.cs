/*
 * Shows one player row in the invitation list: a name label, an occupation-and-level label, an
 * occupation icon and an invite button. setData stores the row object and initData fills the
 * widgets from it. initData also names the invite button after the player's objId. The click
 * handler sends that name with "SaskTeam", adds a label from LanUtil 281015 and hides the button.
 */
using AssemblyCSharp;
using UnityEngine;

public class InvitalistCell : DragListCell
{
    private UILabel indexLabel;
    private UILabel nameLabel;
    private UILabel LvLabel;
    private UIAtlasImage boadSprite;
    private object data;
    private msg.PkShowHuman NearHumandata;
    private UISprite Icon;
    private Button InvitaBtn;

    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();
        boadSprite = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("Intensify", "qianghua_frame"), 0, 0, 550, 100);
        boadSprite.setDepth(1);
        boadSprite.enable = false;
        boadSprite.name = "itemBg";
        nameLabel = UICreate.createLabelType(gameObject, "", 124020, -160, 18, 1, 1, 20);
        nameLabel.pivot = UIWidget.Pivot.Left;
        nameLabel.name = "nameLabel";
        nameLabel.depth = 2;
        LvLabel = UICreate.createLabelType(gameObject, "", 127020, -160, -18, 1, 1, 20);
        LvLabel.pivot = UIWidget.Pivot.Left;
        LvLabel.name = "LvLabel";
        LvLabel.depth = 2;
        InvitaBtn = UICreate.createButton(boadSprite.gameObject, LanUtil.getValue(281014), 185, 0, 154, 55, 28);
        InvitaBtn.name = "InvitaBtn";
        InvitaBtn.setDepth(2);
        InvitaBtn.styleName = "ButtonOrange";
        InvitaBtn.onClick = onClickHandler;
        Icon = UICreate.createUISprite(gameObject, "101", -215, 0, null, ChatManager.GetInstance().uiAtlas);
        Icon.depth = 5;
        Icon.SetDimensions(88, 88);
    }

    void onAllClick(GameObject go)
    {
    }

    protected override void setData(object v)
    {
        data = v;
        initData();
    }

    private void initData()
    {
        // The "as" cast yields null for anything but PkShowHuman, and the next line then throws,
        // so list data must be PkShowHuman.
        NearHumandata = data as msg.PkShowHuman;
        nameLabel.text = NearHumandata.baseInfo.name;
        LvLabel.text = ChangeoccManager.GetInstance().Get0ccName(NearHumandata.baseInfo.occ) + "  " + ChangeoccManager.GetInstance().GetLevellabbylvocc(NearHumandata.baseInfo.level, NearHumandata.baseInfo.occ) + LanUtil.getValue(310099);
        // The icon sprite name is the occupation number as text; occ 2 selects sprite "2" in the
        // chat atlas.
        Icon.spriteName = NearHumandata.baseInfo.occ + "";
        // The button's name carries the player id, so onClickHandler needs no other reference to
        // this row's data.
        InvitaBtn.name = NearHumandata.baseInfo.objId.ToString();
    }


    public override void clean()
    {
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }

    void onClickHandler(GameObject go)
    {
        // TeamCommand turns "SaskTeam" into a TeamProxy.SaskTeam call with this id string.
        AppFacade.getInstance().SendNotification("SaskTeam", go.name);
        UICreate.createLabelType(gameObject, LanUtil.getValue(281015), 107026, 120, 0, 1, 1, 20);
        InvitaBtn.gameObject.SetActive(false);
    }

}
