/*
 * Builds one row of the win streak reward table and, for the main leader, the button that opens
 * reward allocation. setData stores the row index, atlas and depth, then builds everything at
 * once: a streak count label and the reward icons read from FactionBattleConfig for the main world
 * level. The button appears only on the row whose streak count equals the current main streak, and
 * only when the local player is main leader and isMeStrongest holds. That row registers itself as
 * FactionBattleMgr.curStreakItem so later changes can reach it through rUpdateBtnInfo.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class FactionBattleStreakItem : MonoBehaviour
{
    UIAtlas _factionAtlas;
    int _index;
    int _depth;

    List<string> lsItemIDs;

    Button btn;
    UILabel labnum;

    public void setData(int index, UIAtlas atlas, int depth)
    {
        _index = index;
        _factionAtlas = atlas;
        _depth = depth;

        initUI();
    }

    void initUI()
    {
        UISprite _bd = UICreate.createUISprite(gameObject, "board6");
        _bd.SetDimensions(688, 102);
        _bd.gameObject.AddComponent<BoxCollider>().size = new Vector2(_bd.width, _bd.height);
        _bd.gameObject.AddComponent<UIDragScrollView>();
        _bd.depth = _depth;

        int times = FactionBattleConfig.getInstance().getStreakTimesByIndex(_index);

        labnum = UICreate.createLabelType(gameObject, string.Format(LanUtil.getValue(108417), times),
                                        107024,
                                        -322, 0, 214, 34, 20);

        lsItemIDs = FactionBattleConfig.getInstance().getStreakItemIDsByIndex(_index, FactionBattleMgr.getInstance().getMainWorldLevel());
        // The flag list is read at the same index as lsItemIDs, so it must hold at least as many
        // entries. A value of 1 adds the tag over that icon.
        List<int> ls = FactionBattleConfig.getInstance().getWinItemFlagsByIndex(_index, FactionBattleMgr.getInstance().getMainWorldLevel());

        for (int i = 0; i < lsItemIDs.Count; i++)
        {
            // Icons step 90 apart starting at x = -60, so indexes 0, 1 and 2 land at -60, 30 and
            // 120.
            createItem(gameObject, lsItemIDs[i], i * 90 - 60, 0, ls[i] == 1);
        }

        if(FactionManager.GetInstance().isMainLeader() && FactionBattleMgr.getInstance().isMeStrongest() && times == FactionBattleMgr.getInstance().getMainStreakTimes())
        {
            btn = UICreate.createButton(gameObject, LanUtil.getValue(108243),
                                           240, 0, 154, 56, 28);
            btn.name = "btn";
            btn.styleName = "ButtonOrange";
            btn.onClick = onButton;
            btn.setDepth(_depth + 2);

            // The argument is whether this row has exactly two items. When rewards are not
            // assignable, the button turns grey and shows the other text.
            if(!FactionBattleMgr.getInstance().isRewardsCanAssign(lsItemIDs.Count == 2))
            {
                btn.enable = false;
                btn.SetBtnGray(true);
                btn.setText(LanUtil.getValue(108286));
            }

            UICreate.createRedPoint(btn.gameObject, "factionBattleAllocate", 68, 20).depth = _depth + 3;

            FactionBattleMgr.getInstance().curStreakItem = this;

            RedPointManager.GetInstance().SetState(RedPointType.FactionBattleAllocate, FactionBattleMgr.getInstance().isHaveAssign());
        }
    }

    /// <summary>
    /// The red point refresh runs for any row. The button update repeats initUI's condition, so it
    /// only touches the row that created btn.
    /// </summary>
    public void rUpdateBtnInfo()
    {
        RedPointManager.GetInstance().SetState(RedPointType.FactionBattleAllocate, FactionBattleMgr.getInstance().isHaveAssign());

        int times = FactionBattleConfig.getInstance().getStreakTimesByIndex(_index);

        if (FactionManager.GetInstance().isMainLeader() && FactionBattleMgr.getInstance().isMeStrongest() && times == FactionBattleMgr.getInstance().getMainStreakTimes())
        {
            if (!FactionBattleMgr.getInstance().isRewardsCanAssign(lsItemIDs.Count == 2))
            {
                btn.enable = false;
                btn.SetBtnGray(true);
                btn.setText(LanUtil.getValue(108286));
            }
            else
            {
                btn.enable = true;
                btn.SetBtnGray(false);
                btn.setText(LanUtil.getValue(108243));
            }
        }
    }

    void createItem(GameObject parent, string id, float x, float y, bool showTag)
    {
        ToolImage itm = UICreate.create<ToolImage>(parent);
        itm.Value = MoreUtil.PackVo(id);
        itm.cellType = PackConfig.cellClickType.DEFAULT;
        itm.isCountLabelShow = false;
        itm.setPackImageDepth(_depth + 2);

        itm.setLocation(x, y, 0);
        itm.setDepth(_depth + 1);
        if (showTag)
        {
            //像装备底板一样
            UISprite up = UICreate.createUISprite(itm.gameObject, "tab_bq1",-9,9);
            up.depth = _depth + 10;
            up.SetDimensions(20*3+8,20*3+8);

            // The tag sprite is turned 90 degrees and its label -45 degrees relative to it, which
            // leaves the text at 45 degrees overall. The 68-pixel square (20*3+8) is offset by -9,
            // 9 from the icon center.
            up.transform.localEulerAngles = new Vector3(0,0,90);
            UILabel lab = UICreate.createLabelType(up.gameObject,LanUtil.getValue(310361),101020,-3,24,20*6,20,20);
            lab.transform.localEulerAngles = new Vector3(0,0,-45);
            lab.pivot = UIWidget.Pivot.Left;
            lab.effectStyle = UILabel.Effect.None;
            lab.depth = 13;
        }
    }

    #region fun
    void onButton(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionBattleAllocatePanel", 0, 0, null, null));
    }

    void createNum(int n, int x)
    {
        
    }
    #endregion
}
