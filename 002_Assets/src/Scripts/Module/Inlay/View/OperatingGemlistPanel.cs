/*
 * Lists the gems that fit the equipment being inlaid in a horizontal drag list of
 * OperatGemStoneCell rows, with the chosen gem first. The equipment's id gives a config key, and
 * that key's Inlaytype filters the pack's items. The shop button closes the panel and opens the
 * mall.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;


public class OperatingGemlistPanel : SubWindow
{

    private Dictionary<string, object> InlayconfigData;

    #region 初始化UI
    protected override void OnStart()
    {
        z = -550;
        InlayconfigData = ConfigManager.getInstance().getMiniJson("Inlay") as Dictionary<string, object>;
        InitUI();

    }
    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }


    private DragList dragList;

    private void InitUI()
    {
        setSize(546, 380);
        abt = LanUtil.getValue(LanUtil.getValue(310261));
        updateReaderQ(3500);
        Button btn = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310249)), 280, -270, 155, 50);
        btn.name = "GoshopBtn";
        btn.setDepth(2);
        btn.onClick = OnBtnClick;
        btn.styleName = "ButtonOrange";
        btn.effectStyle(UILabel.Effect.None, Color.white);
        UISprite backtitle = UICreate.createUISprite(content, "board2",275,-92);
        backtitle.SetDimensions(510, 296);
        #region 配置表宝石及原装备宝石获取

        var InLayEquipInfo = IntensifyData.NowInLayData;

        string equipId = InLayEquipInfo.id;

        // Characters 1 and 2 of the equipment id form the config key. For example, "05" there
        // reads as 5 and looks up "5.Inlaytype". The id needs at least three characters.
        int configId = int.Parse(equipId.Substring(1, 2));

       var configInlaytype = JsonUtil.getInt(InlayconfigData, configId.ToString() + ".Inlaytype");

        var curEquipList = PackListUtil.getInstance().getDataProvides(2);

        var Gemlist =new List<object>();
        var inlayGem = MoreUtil.PackVo(IntensifyData.ChoiceGemuid.ToString());
        // Renaming the chosen gem to this text is what makes its cell show the operate button
        // instead of the change button.
        inlayGem.name = LanUtil.getValue(LanUtil.getValue(310259));
        Gemlist.Add(inlayGem);
        foreach (var item in curEquipList.Values)
        {
            if (item is PropsVO)
            {
              var curitem=  item as PropsVO;
              var itemid = curitem.id;
                // A pack item is listed when its own characters 1 and 2 parse to the equipment's
                // Inlaytype. Non-numeric characters there make int.Parse throw.
                int isallid = int.Parse(itemid.Substring(1, 2));
                if (configInlaytype == isallid)
                {
                    Gemlist.Add(item as PropsVO);
                }
            }
            
        }

        #endregion
        dragList = new DragList(content, new Vector4(0, -95, 510, 290), DragList.Horizontal, "dragList");

        dragList.setCell<OperatGemStoneCell>(102, 510, 1, 1);
        dragList.setLocation(275, 0, 0);
        dragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
        dragList.setBarVisible(false);
        dragList.dragable(true);
        var depthAdd = getParentDepth() + 1;
        dragList.depth = depthAdd;
        var equipList = PlayerData.getInstance().data.equipList;
        var dataList = new List<object>();//整理后的数据数组

        foreach (var kvp in equipList)
        {
            dataList.Add(kvp.Value);
        }

        // After the chosen gem, rows follow the order in which the pack's values are enumerated.
        dragList.setListData(Gemlist);
        if (Gemlist.Count == 0)
        {
            UILabel nullInflay = UICreate.createLabelType(content, "", 101024,90,-80);
            nullInflay.pivot = UIWidget.Pivot.Left;
            nullInflay.text = LanUtil.getValue(310250);
        }
    }
    private void InitJHlist()
    {

    }

    private void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "GoshopBtn")
        {
            destroy();
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0));
        }
        else if (go.transform.name == "decomposeBtn")
        {
            destroy();
            AppFacade.getInstance().SendNotification("sPromotoPetGrowUp");
        }
    }

    #endregion
}
