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
        CompoundCenter.nowCanChoiclist.Clear();
        

        List<object> list = PackListUtil.getInstance().GetEquipOnPack();
        List<object> list1 = new List<object>();

        foreach (object item in list)
        {
            if (item is EquipVO)
            {
                EquipVO vo  = item as EquipVO;
                int parts = ToolUtil.getEquipsPart(vo.id);
                if (parts != ToolUtil.PART_WING && parts != ToolUtil.PART_CUFF && parts != ToolUtil.PART_NECKLACE && parts != ToolUtil.PART_RING1 && parts != ToolUtil.PART_RING2 && int.Parse(vo.id.Substring(5, 1)) >= 3 && (parts != ToolUtil.PART_FOOT))
                {

                    CompoundCenter.nowCanChoiclist[vo.uuid] = vo;
                }
            }
          
        }
        foreach (string item in CompoundCenter.nowhaveChoiclist.Keys)
        {
            string key = item;
            CompoundCenter.nowCanChoiclist.Remove(key);
        }

        foreach (string item in CompoundCenter.nowCanChoiclist.Keys)
        {
            string key = item;
            list1.Add(CompoundCenter.nowCanChoiclist[key]);
        }

        dragList = new DragList(content, new Vector4(0, -99, 260, 296), DragList.Horizontal, "dragList");
        dragList.setCell<ChoicEquipCell>(100, 260, 1, 1, 0, 0);
        dragList.setLocation(134, 17, 0);
        dragList.setBarVisible(false);
        dragList.dragable(true);
        int depth = getParentDepth() + 1;
        dragList.depth = depth;

        dragList.setListData(list1);


        if (list1.Count == 0)
        {

            UILabel nolist = UICreate.createLabelType(content, LanUtil.getValue(262004), 101024, 135, -48, 1, 1, 20);
        }

    }

    private void InitJHlist()
    {

    }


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
