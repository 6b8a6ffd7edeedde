/*
 * Builds one reward row in the faction battle allocation list and keeps its tip, button and red
 * point in step with FactionBattleMgr. setDatas creates every widget once and stores the reward id
 * and a side code. rUpdate later rewrites the tip and button by the same rules without rebuilding,
 * so setDatas must run first. Both end in updateRedPoint, which copies the button's enabled state
 * into one of two red point types. Pressing the button opens the role allocation panel.
 */
using UnityEngine;
using AssemblyCSharp;

public class FactionBattleAllocateItem : MonoBehaviour
{
    string _id;
    int type;
    UILabel lblTip;
    Button btn;

    public void setDatas(string id, int depth, bool isCan, bool isRed)
    {
        _id = id;
        // Side code is 1 for the red flag and 2 otherwise. It picks the red point key and the red
        // point type, and it goes into the panel parameter as "_id|type".
        type = isRed ? 1 : 2;
        UISprite _bd = UICreate.createUISprite(gameObject, "board6");
        _bd.SetDimensions(540, 102);
        // A collider sized to the board lets the row catch touches, and UIDragScrollView passes
        // drags on the row to the scroll view around it.
        _bd.gameObject.AddComponent<BoxCollider>().size = new Vector2(_bd.width, _bd.height);
        _bd.gameObject.AddComponent<UIDragScrollView>();
        _bd.depth = depth;

        ToolImage itm = UICreate.create<ToolImage>(gameObject, -216);
        ToolVO tvo = MoreUtil.PackVo(id);
        itm.Value = tvo;
        itm.isCountLabelShow = false;
        itm.setPackImageDepth(depth + 2);
        itm.cellType = PackConfig.cellClickType.DEFAULT;

        itm.setDepth(depth+1);

        UILabel lab = UICreate.createLabelType(gameObject, "[" + ToolUtil.QuasInt[tvo.color] + "]" + tvo.name + "[-]",
                                        101,
                                        -110, 20, 1, 1, 20);
        // The tip has three cases. When isCan is false, it formats getNeedStreakMore into a text.
        // When allowed and assignable, it shows a fixed text. When allowed but not assignable, it
        // formats getRewardsCanAssignByFlag into another text. rUpdate repeats this same
        // expression.
        lblTip = UICreate.createLabelType(gameObject, isCan ? (FactionBattleMgr.getInstance().isRewardsCanAssignByFlag(isRed) ? LanUtil.getValue(108244) : string.Format(LanUtil.getValue(108289), FactionBattleMgr.getInstance().getRewardsCanAssignByFlag(isRed))) : string.Format(LanUtil.getValue(108288), FactionBattleMgr.getInstance().getNeedStreakMore()),
                                        101,
                                        -110, -20, 1, 1, 20);
        lab.pivot = lblTip.pivot = UIWidget.Pivot.Left;
        // With a left pivot, x = -216 + 52 = -164 starts both texts just to the right of the icon
        // placed at -216.
        lab.transform.localPosition = new Vector3(-216 + 52, 20);
        lblTip.transform.localPosition = new Vector3(-216 + 52, -20);

        btn = UICreate.createButton(gameObject, LanUtil.getValue(isCan ? (FactionBattleMgr.getInstance().isRewardsCanAssignByFlag(isRed) ? 108243 : 108286) : 108287),
                           170, 0, 154, 56, 28);
        btn.name = "btn";
        btn.styleName = "ButtonOrange";
        btn.onClick = onButton;
        btn.setDepth(depth + 2);

        // The button is enabled only when isCan holds and the manager also reports this flag's
        // rewards as assignable; otherwise it is greyed.
        btn.enable = isCan && FactionBattleMgr.getInstance().isRewardsCanAssignByFlag(isRed);
        btn.SetBtnGray(!btn.enable);

        UICreate.createRedPoint(btn.gameObject, "factionBattleAllocate" + type, 68, 20).depth = depth + 3;

        updateRedPoint();
    }

    public void rUpdate(bool isCan, bool isRed)
    {
        lblTip.text =  isCan ? (FactionBattleMgr.getInstance().isRewardsCanAssignByFlag(isRed) ? LanUtil.getValue(108244) : string.Format(LanUtil.getValue(108289), FactionBattleMgr.getInstance().getRewardsCanAssignByFlag(isRed))) : string.Format(LanUtil.getValue(108288), FactionBattleMgr.getInstance().getNeedStreakMore());
        btn.setText(LanUtil.getValue(isCan ? (FactionBattleMgr.getInstance().isRewardsCanAssignByFlag(isRed) ? 108243 : 108286) : 108287));
        btn.enable = isCan && FactionBattleMgr.getInstance().isRewardsCanAssignByFlag(isRed);
        btn.SetBtnGray(!btn.enable);

        updateRedPoint();
    }

    void updateRedPoint()
    {
        if (type == 1)
        {
            RedPointManager.GetInstance().SetState(RedPointType.FactionBattleAllocate1, btn.enable);
        }
        else
        {
            RedPointManager.GetInstance().SetState(RedPointType.FactionBattleAllocate2, btn.enable);
        }
    }

    #region fun
    void onButton(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionBattleAllocateRolePanel", 0, 0, null, _id + "|" + type));
    }
    #endregion
}
