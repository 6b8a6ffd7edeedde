/*
 * A list cell for one equipment slot on the wash screen. setData takes a slot number, and initData
 * looks it up in the player's equipList to show an icon, a colored name and a status line from
 * EquipWashData.EquipWashlist, or a placeholder name and status for an empty slot. A click makes
 * this cell the single highlighted selection held in EquipWashData.NowEquipWashCell and sends
 * "ShowChoiceMes". checkred and updatedata refresh the red dot and the status later, and both do
 * nothing for an empty slot.
 */
using AssemblyCSharp;

/*
 * 装备洗练功能中的装备项
 */
public class EquipWashCell : DragListCell
{

    private UILabel indexLabel;

    private UILabel nameLabel;

    private UILabel scoreLabel;

    private UISprite boadSprite;

    private ToolImage icon;

    private object data;

    public EquipVO Equipdata;

    public UISprite Selected;

    private UILabel stateLabel;

    //提示
    private UISprite tipsIcon;

    /// <summary>
    /// Placeholder names for empty slots, indexed by slot number minus one, so slot 1 uses the
    /// first entry. There are twelve entries, so a slot number above 12 indexes past the end.
    /// </summary>
    private string[] indexname = { LanUtil.getValue(310306), LanUtil.getValue(310307), LanUtil.getValue(310308), LanUtil.getValue(310309), LanUtil.getValue(310309)
                                  , LanUtil.getValue(310310), LanUtil.getValue(310311), LanUtil.getValue(310312) ,LanUtil.getValue(310313),
                                  LanUtil.getValue(310314),LanUtil.getValue(310315),LanUtil.getValue(310316)};

    protected override void createChildren()
    {               
        transform.localScale = UnityEngine.Vector3.one;
        onClick = onAllClick;

        base.createChildren();

        boadSprite = UICreate.createUISprite(gameObject, "board3_1", 0, 0, null, MyUISettings.atlas4);
        boadSprite.SetDimensions(305, 100);
        boadSprite.depth = 1;
        boadSprite.name = "itemBg";

        nameLabel = UICreate.createLabelType(gameObject, "", 101020, -42, 26, 1, 1, 20);
        nameLabel.pivot = UIWidget.Pivot.TopLeft;
        nameLabel.transform.localPosition = new UnityEngine.Vector3(-42,36);
        nameLabel.fontSize = 22;
        nameLabel.name = "nameLabel";
        nameLabel.depth = 2;
        nameLabel.effectStyle = UILabel.Effect.None;
        nameLabel.spacingY = 4;

        icon = UICreate.createGameObject(gameObject, -95, 0, 0).AddComponent<ToolImage>();
        icon.setPackImageDepth(2);
        icon.cellType = PackConfig.cellClickType.DEFAULT;
        icon.showItemCount = false;

        Selected = UICreate.createUISprite(gameObject, "frame_xuanzhong", 0, 0, null);
        Selected.gameObject.SetActive(false);
        Selected.SetDimensions(312, 111);
        Selected.depth = 2;

        tipsIcon = UICreate.createUISprite(gameObject, "hongdian", 144, 40, null);
        tipsIcon.depth = 3;
        tipsIcon.gameObject.SetActive(false);
    }

    public void onAllClick(UnityEngine.GameObject go)
    {
        // Only one cell is highlighted at a time: the previous cell gets its plain board back, and
        // switching cells clears EquipWashData.lockattr. Clicking the already selected cell keeps
        // the selection and lockattr but still sends "ShowChoiceMes".
        if (EquipWashData.NowEquipWashCell == null)
        {
            EquipWashData.NowEquipWashCell = this;
            EquipWashData.NowEquipWashCell.Selected.gameObject.SetActive(true);
            EquipWashData.NowEquipWashCell.boadSprite.spriteName = "board3_2";
        }
        else
        {
            if (EquipWashData.NowEquipWashCell != this)
            {
                EquipWashData.NowEquipWashCell.Selected.gameObject.SetActive(false);
                EquipWashData.NowEquipWashCell.boadSprite.spriteName = "board3_1";
                EquipWashData.NowEquipWashCell = this;
                EquipWashData.NowEquipWashCell.Selected.gameObject.SetActive(true);
                EquipWashData.NowEquipWashCell.boadSprite.spriteName = "board3_2";
                EquipWashData.lockattr.Clear();
            }
        }

        AppFacade.getInstance().SendNotification("ShowChoiceMes");        
    }

    protected override void setData(object v)
    {     
        data = v;

        initData();
    }

    /**
    * 数据填充
    */
    private void initData()
    {
        // data holds the slot number; parsing its string form throws if it is not an integer.
        System.Collections.Generic.Dictionary<int, EquipVO> dict = PlayerData.getInstance().data.equipList;

        if (dict.ContainsKey(int.Parse(data.ToString())))
        {
            Equipdata = dict[int.Parse(data.ToString())];

            icon.Value = Equipdata;
            nameLabel.text = SuitManager.GetInstance().GetNameColor(Equipdata.id) + Equipdata.name;
            name = Equipdata.index.ToString();

            // A new status label is created on every initData call; updatedata reuses the latest
            // one.
            stateLabel = UICreate.createLabelType(gameObject, "", 101017, -38, -16, 1, 1, 20);

            // Status rules: below the slot's openLvl, the required level is shown; otherwise a
            // fixed text appears when there are no wash entries, or else the entry count in a
            // color tag. The lookup throws if EquipWashlist has no entry for the slot.
            if (PlayerData.getInstance().data.level < EquipWashData.EquipWashlist[Equipdata.index].openLvl)
            {
                stateLabel.text = (LanUtil.getValue(310317) + EquipWashData.EquipWashlist[Equipdata.index].openLvl + LanUtil.getValue(310318));
            }
            else
            {
                if (EquipWashData.EquipWashlist[Equipdata.index].EquipWashlist.Count == 0)
                {
                    stateLabel.text = LanUtil.getValue(310319);
                }
                else
                {
                    stateLabel.text = "[3c646e]" + EquipWashData.EquipWashlist[Equipdata.index].EquipWashlist.Count.ToString() + LanUtil.getValue(310320);
                }
            }
        }
        else
        {
            // Empty slot: the name and status come from fixed texts, with the slot's placeholder
            // name picked from indexname.
            nameLabel.text = LanUtil.getValue(310321) + indexname[int.Parse(data.ToString()) - 1];
            stateLabel = UICreate.createLabelType(gameObject, "", 105020, -38, -16, 1, 1, 20);

            stateLabel.text = LanUtil.getValue(310322);
        }

        stateLabel.pivot = UIWidget.Pivot.Right;
        stateLabel.transform.localPosition = new UnityEngine.Vector3(-41, -16, 0);
        stateLabel.fontSize = 20;

        checkred();
    }

    public override void clean()
    {
        // Only the board reference is dropped here before the base cleanup.
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }

    public void checkred()
    {
        if (Equipdata == null)
            return;
        msg.RedPointEquip r =  RedPointDataManager.GetInstance().GetEquipdatabyindex(Equipdata.index);
        // The red dot shows when the player level reaches r.xilianopenlv and there is either a
        // free wash left or at least 4 of the "Washmaterial" item in the pack.
        tipsIcon.gameObject.SetActive(PlayerData.getInstance().data.level >= r.xilianopenlv && (r.freexilianCount > 0 || PackListUtil.getInstance().getDragInfoVO(JsonUtil.getString(ConfigManager.getInstance().getMiniJson("EquipWash"), "Washmaterial"), true).counts >= 4));
    }

    public void updatedata()
    {
        if (Equipdata == null)
            return;
        // Applies the same status rules as initData, writing into the label initData created.
        if (PlayerData.getInstance().data.level < EquipWashData.EquipWashlist[Equipdata.index].openLvl)
        {
            stateLabel.text = (LanUtil.getValue(310317) + EquipWashData.EquipWashlist[Equipdata.index].openLvl + LanUtil.getValue(310318));
        }
        else
        {
            if (EquipWashData.EquipWashlist[Equipdata.index].EquipWashlist.Count == 0)
            {
                stateLabel.text = LanUtil.getValue(310319);
            }
            else
            {
                stateLabel.text = "[3c646e]" + EquipWashData.EquipWashlist[Equipdata.index].EquipWashlist.Count.ToString() + LanUtil.getValue(310320);
            }
        }
    }

}
