/*
 * Builds a small sub-window that lists equipment from bag data provider 1 whose id has "11" at
 * character positions 1–2 and whose item config has a validTime of zero or less. When
 * WingRefinWindow has a live instance, every such item is listed; otherwise only items whose
 * config "generation" equals CompoundCenter.Needwingindex are listed. The items go into a
 * horizontal DragList of ChoiceWingCell cells, with a text label when nothing qualifies. Closing
 * the window asks any open WingRefinWindow to show its wing model again and unloads unused assets.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Proto;
using PureMVC.Interfaces;
using AssemblyCSharp;


public class CompoundChoiceWing:SubWindow
{
    //选择翅膀list
    private DragList dragList;

    protected override void OnStart()
    {
        z = -550;

        InitUI();
    }

    public override void destroy()
    {
        // Runs before base.destroy, so the refinement window is told to show its model while this
        // sub-window is still being torn down.
        if (WingRefinWindow._instance != null)
        {
            WingRefinWindow._instance.showWingModel();
        }
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }

    private void InitUI()
    {
        setSize(270, 306);
        abt = LanUtil.getValue(262005);
        updateReaderQ(3450);

        UISprite ty = UICreate.createUISprite(content, "board2", 135, -80);
        ty.SetDimensions(260, 296);
        //初始化可升阶的神翼

        Hashtable bagData = PackListUtil.getInstance().getDataProvides(1);
        List<object> Data = new List<object>();
        foreach (object vos in bagData.Values)
        {
            if (vos is EquipVO)
            {
                EquipVO evo = vos as EquipVO;

                string vid = evo.id;

                // Takes the two characters at index 1 and 2 of the id, so an id like "211045"
                // yields 11 and passes. int.Parse throws on ids shorter than three characters or
                // whose characters there are not digits.
                int Cvo_file = int.Parse(vid.Substring(1, 2));
                if (Cvo_file == 11)
                {
                    int Cvo_generation = JsonUtil.getInt(PackConfig.getItemByID(((evo.id)).ToString()), "generation");//等阶

                    int Cvo_vcleTime = JsonUtil.getInt(PackConfig.getItemByID(((evo.id)).ToString()), "validTime");
                    // A positive validTime excludes the item; zero, negative, or a missing key as
                    // returned by JsonUtil.getInt keeps it.
                    if (Cvo_vcleTime <= 0)//是否可装备
                    {
                        //强化界面已开启
                        if (WingRefinWindow._instance != null)
                        {
                            Data.Add(vos as EquipVO);
                        }
                        else
                        {
                            // Without the refinement window, only items of the generation set in
                            // CompoundCenter.Needwingindex are offered.
                            if (Cvo_generation == CompoundCenter.Needwingindex) Data.Add(vos as EquipVO);
                        }
                    }
                }
            }
        }


        dragList = new DragList(content, new Vector4(0, -99, 260, 296), DragList.Horizontal, "dragList");
        dragList.setCell<ChoiceWingCell>(100, 260, 1, 1, 0, 0);
        dragList.setLocation(134, 17);//重新设置位置
        dragList.setBarVisible(false);
        dragList.dragable(true);
        // One depth above the parent window, so the list renders over the window's own widgets.
        int listDepth = this.getParentDepth() + 1;
        dragList.depth = listDepth;
        dragList.setListData(Data);

        // The empty-list label is added on top of an already created, empty DragList rather than
        // replacing it.
        if (Data.Count == 0)
        {
            UICreate.createLabelType(content, LanUtil.getValue(262006), 101024, 135, -48, 1, 1, 20);
        }
    }

    private void InitJHlist()
    {



    }

    private void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "GrowshowBtn")
        {
        }
        else if (go.transform.name == "decomposeBtn")
        {
            this.destroy();
            AppFacade.getInstance().SendNotification("sPromotoPetGrowUp");
        }
    }

    
    
}
