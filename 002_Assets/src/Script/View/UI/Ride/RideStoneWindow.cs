/*
 * Shows the upgrade-stone panel as a horizontal DragList of RideStoneCell rows. On start it
 * registers its mediator and builds the layout. It then draws the cached stones, or, if
 * RideManager is not initialised yet, sends S_RIDE_INFO and waits for REFRESH_RIDE. destroy
 * removes the mediator by name, so later refreshes no longer reach this window.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 骑乘进阶石界面
/// </summary>
public class RideStoneWindow : SubWindow
{
    private RideStoneMediator rideStoneMediator;
    private DragList draglist;

    protected override void OnStart()
    {
        this.z = -550;
        // The mediator is registered before the data request, so the REFRESH_RIDE that follows the
        // reply reaches this window.
        rideStoneMediator = new RideStoneMediator(this);
        AppFacade.getInstance().RegisterMediator(rideStoneMediator);
        InitUI();
        // isInited is set by RideProxy.ParseRideInfo; before that, the stone list is empty.
        if (RideManager.GetInstance().isInited)
            UpdateData();
        else
            AppFacade.getInstance().SendNotification(NotiConst.S_RIDE_INFO);
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        content.transform.localPosition = Vector3.zero;
    }

    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        AppFacade.getInstance().RemoveMediator(RideStoneMediator.NAME);
        base.destroy();
    }

    private void InitUI()
    {
        this.setSize(634, 398);
        abt = LanUtil.getValue(112018);
        updateReaderQ(3400);

        UISprite bg1 = UICreate.createUISprite(base.gameObject, "tab01", 316, -32);
        bg1.SetDimensions(610, 40);

        UICreate.createUIAtlasSimpleBg(bg1.gameObject, UrlManager.ModuleAtlasPath("magicWeapon", "jiange"), -200, 0, 2, 28);
        UICreate.createUIAtlasSimpleBg(bg1.gameObject, UrlManager.ModuleAtlasPath("magicWeapon", "jiange"), 160, 0, 2, 28);

        UICreate.createLabelType(bg1.gameObject, LanUtil.getValue(112019), 2, -266, 0, 100, 30, 20);
        UICreate.createLabelType(bg1.gameObject, LanUtil.getValue(112020), 2, -100, 0, 200, 30, 20);
        UICreate.createLabelType(bg1.gameObject, LanUtil.getValue(112021), 2, 200, 0, 100, 30, 20);

        UISprite bg2 = UICreate.createUISprite(content, "board2", 316, -218);
        bg2.SetDimensions(608, 340);
        bg2.depth = -1;

        draglist = new DragList(this.gameObject, new Vector4(0, -116, 590f, 325f), DragList.Horizontal, "dragList");
        draglist.setCell<RideStoneCell>(100, 610, 1, 1, 0);
        draglist.setLocation(316, -103, 0);
        draglist.setBarVisible(false);
        draglist.depth = PopupUtil.getNewDepth();
    }

    /// <summary>
    /// Builds one RideStoneVO per entry of rideStoneList, in its configured order. Each combines
    /// the server's used count with the item config's max, unlocklevel and attribute pairs.
    /// </summary>
    public void UpdateData()
    {
        List<object> list = new List<object>();

        List<msg.RideStone> rideStoneList = RideManager.GetInstance().rideStoneList;
        for (int i = 0; i < rideStoneList.Count; i++)
        {
            msg.RideStone stone = rideStoneList[i];
            RideStoneVO vo = new RideStoneVO();
            string items = stone.itemId.ToString();
            vo.itemid = items;
            vo.value = (int)stone.count;
            vo.max = JsonUtil.getInt(PackConfig.getItemByID(items.ToString()), "max");
            vo.needLevel = JsonUtil.getInt(PackConfig.getItemByID(items.ToString()), "unlocklevel");
            List<object> att = JsonUtil.getMiniObject(PackConfig.getItemByID(items.ToString()), "attribute") as List<object>;
            // Each attribute is a [name, amount] pair; health, defense and attack fill hp, defense
            // and attack, and any other name is ignored.
            for (int j = 0; j < att.Count; j++)
            {
                List<object> attvalue = att[j] as List<object>;
                if (attvalue[0].ToString() == "health")
                {
                    vo.hp = int.Parse(attvalue[1].ToString());
                }
                else if (attvalue[0].ToString() == "defense")
                {
                    vo.defense = int.Parse(attvalue[1].ToString());
                }
                else if (attvalue[0].ToString() == "attack")
                {
                    vo.attack = int.Parse(attvalue[1].ToString());
                }
            }
            list.Add(vo);
        }
        draglist.setListData(list);
    }
}
