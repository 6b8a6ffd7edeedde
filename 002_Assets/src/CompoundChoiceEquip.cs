/*
 * Popup listing the equipment that can be put into a compound. It rebuilds
 * CompoundCenter.nowCanChoiclist from pack equipment, drops items already in nowhaveChoiclist, and
 * shows the rest as ChoicEquipCell entries in a horizontal DragList, with a label when nothing is
 * left. A cell click fills the slot and destroys this window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
public class CompoundChoiceEquip : SubWindow
{
    private DragList dragList;

    protected override void OnStart()
    {
        z = -550;
        InitUI();
        
    }
    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }


    private void InitUI()
    {

        //标题
        this.setSize(270, 306);
        this.abt = LanUtil.getValue (262003);
        updateReaderQ((int) ReaderType.选择装备);
        UISprite bg = UICreate.createUISprite(content, "board2", 135, -80);
        bg.SetDimensions(260, 296);

        Hashtable bag = PackListUtil.getInstance().getDataProvides(1);
        // Cleared on each open, so items picked earlier or gone from the pack are not left over.
        CompoundCenter.nowCanChoiclist.Clear();
        

        List<object> equipOnPack = PackListUtil.getInstance().GetEquipOnPack();
        List<object> choosableEquips = new List<object>();

        foreach (object item in equipOnPack)
        {
            if (item is EquipVO)
            {
                EquipVO vo  = item as EquipVO;
                int parts = ToolUtil.getEquipsPart(vo.id);
                // Leaves out the wing, cuff, necklace, both ring and foot parts, and keeps only
                // ids whose sixth character parses to 3 or more. Example: an id with "4" at index
                // 5 passes and one with "2" does not.
                if (parts != ToolUtil.PART_WING && parts != ToolUtil.PART_CUFF && parts != ToolUtil.PART_NECKLACE && parts != ToolUtil.PART_RING1 && parts != ToolUtil.PART_RING2 && int.Parse(vo.id.Substring(5, 1)) >= 3 && (parts != ToolUtil.PART_FOOT))
                {

                    CompoundCenter.nowCanChoiclist[vo.uuid] = vo;
                }
            }
          
        }
        // Removing the picked uuids after the fill keeps every item already picked off the list,
        // even while it is still in the pack.
        foreach (string key in CompoundCenter.nowhaveChoiclist.Keys)
        {
            CompoundCenter.nowCanChoiclist.Remove(key);
        }

        foreach (string key in CompoundCenter.nowCanChoiclist.Keys)
        {
            choosableEquips.Add(CompoundCenter.nowCanChoiclist[key]);
        }

        dragList = new DragList(content, new Vector4(0, -99, 260, 296), DragList.Horizontal, "dragList");
        dragList.setCell<ChoicEquipCell>(100, 260, 1, 1, 0, 0);
        dragList.setLocation(134, 17, 0);
        dragList.setBarVisible(false);
        dragList.dragable(true);
        // One step above the parent depth, so the list draws over the window's background.
        dragList.depth = getParentDepth() + 1;

        dragList.setListData(choosableEquips);


        if (choosableEquips.Count == 0)
        {

            UILabel nolist = UICreate.createLabelType(content, LanUtil.getValue(262004), 101024, 135, -48, 1, 1, 20);
        }

    }

    private void InitJHlist()
    {

    }


    /// <summary>
    /// Picks the action by button name. "decomposeBtn" closes this window first and then sends
    /// "sPromotoPetGrowUp".
    /// </summary>
    void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "GrowshowBtn")
        {
        }
        else if (go.transform.name == "decomposeBtn")
        {
            destroy();
            AppFacade.getInstance().SendNotification("sPromotoPetGrowUp");
        }

    }

}
