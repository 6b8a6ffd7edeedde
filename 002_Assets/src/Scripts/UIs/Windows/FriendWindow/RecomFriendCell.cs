/*
 * A drag-list row for one recommended player. createChildren builds the board, name and level
 * labels, class icon and add button, and setData expects a NewPlayerInfo to fill them. Pressing
 * the button sends "sAddFriendToList" with the player's objId. The isAddFriend flag decides
 * whether the button shows as done and grayed or as active. Tapping the row itself does nothing,
 * because onAllClick is empty.
 */
using UnityEngine;
using msg;
using AssemblyCSharp;

public class RecomFriendCell : DragListCell
{
    UISprite boadSprite;
    UISprite  Selected;

    private object data;
    public NewPlayerInfo MPlayerInfo;
    string uuid;
    UISprite Icon;
    UILabel nameLabel;
    UILabel lvLabel;
    Button ADDBtn;
    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();

        boadSprite = UICreate.createUISprite(this.gameObject, "board3_1", 0, 0, null, MyUISettings.atlas4);
        boadSprite.SetDimensions(346, 100, 1);
        boadSprite.depth = 2;

        // Both labels start with the cell name as text; initData overwrites them.
        nameLabel = UICreate.createLabelType(this.gameObject, this.name, 124022, 0, 0, 1, 1, 20);
        nameLabel.pivot = UIWidget.Pivot.Left;
        nameLabel.name = "nameLabel";
        nameLabel.transform.localPosition = new Vector3(-76, 20);
        nameLabel.depth = 3;

        lvLabel = UICreate.createLabelType(this.gameObject, this.name, 127020, 0, 0, 1, 1, 20);
        lvLabel.pivot = UIWidget.Pivot.Left;
        lvLabel.name = "nameLabel";
        lvLabel.transform.localPosition = new Vector3(-75, -18);
        lvLabel.depth = 3;

        // Placeholder sprite name; initData replaces it with the player's occ value as a string.
        Icon = UICreate.createUISprite(this.gameObject, "000", -122, 0, null, ChatManager.GetInstance().uiAtlas);
        Icon.SetDimensions(80, 80);
        Icon.depth = 4;

        ADDBtn = UICreate.createButton(this.gameObject,LanUtil.getValue(263041), 105, -15, 154, 56, 28);
        ADDBtn.styleName = "ButtonCheng";
        ADDBtn.name = "ADDBtn";
        ADDBtn.setSize(115, 45);
        ADDBtn.setDepth(3);
        ADDBtn.onClick = OnBtnClick;
    }

   public void onAllClick(GameObject go)
   {
   }

    private void OnBtnClick(GameObject go)
    {
        // Requires setData to have supplied a NewPlayerInfo first, because MPlayerInfo is read
        // here.
        AppFacade.getInstance().SendNotification("sAddFriendToList", MPlayerInfo.objId);
    }

    protected override void setData(object v)
    {
        this.data = v;
        initData();
    }

    void initData()
    {
        // The `as` cast yields null for any other type, and the next line then throws.
        MPlayerInfo = data as NewPlayerInfo;
        nameLabel.text = MPlayerInfo.name;
        // Level text comes from ChangeoccManager using both level and occ, followed by a localized
        // suffix.
        lvLabel.text = ChangeoccManager.GetInstance().GetLevellabbylvocc(MPlayerInfo.level,MPlayerInfo.occ) + LanUtil.getValue(263010);
        Icon.spriteName = MPlayerInfo.occ.ToString();
 
        if (MPlayerInfo.isAddFriend)
        {
            ADDBtn.setText(LanUtil.getValue(310378));
            ADDBtn.SetBtnGray(true);
            ADDBtn.changeLabelColor(new Color32(130,130,130,255));
        }
        else
        {
            // Text, button state, gray and colour are all reset in this branch, so a reused cell
            // that last showed an added player is fully restored.
            ADDBtn.setText(LanUtil.getValue(310379));
            ADDBtn.ReSetBtnState(false);
            ADDBtn.SetBtnGray(false);
            ADDBtn.changeLabelColor(new Color32(60, 100, 110, 255));
        }

    }

    public override void clean()
    {
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }
}
