/*
 * A bag window that lists fayin items for inlaying into the slot passed through SetOpenData.
 * Clicking a cell sends "sFayinInlay" with the item's uuid and that slot index. OnStart builds the
 * UI, registers the mediator, and loads data; after that the mediator calls UpdateData on each bag
 * update, and destroy removes the mediator. UpdateData shows count over capacity, drops type 1
 * items, and sorts items whose type is not yet held ahead of held ones, then by quality, id and
 * level, each descending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AssemblyCSharp;
using msg;
public class FayinBagWindow : SubWindow
{
    private FayinBagMediator fayinBagMediator;
    private DragList draglist;
    private UILabel labCount;//背包数量
    private UILabel labDes;//提示:增加背包数量
    private UILabel labNoDes;//空背包提示语

    /// <summary>
    /// Slot index received through SetOpenData and sent with every inlay request.
    /// </summary>
    private int index;
    public override void destroy()
    {
        AssemblyCSharp.LoadManager.UnloadUnusedAssets();
        AppFacade.getInstance().RemoveMediator(FayinBagMediator.NAME);
        base.destroy();
    }

    protected override void OnStart()
    {        
        z = -450;  
        base.OnStart();
        InitUI();
        // The mediator is registered after InitUI, so a notification that calls UpdateData finds
        // its labels and list already built.
        fayinBagMediator = new FayinBagMediator(this);
        AppFacade.getInstance().RegisterMediator(fayinBagMediator);
        UpdateData();
    }
    private void InitUI()
    {
        updateReaderQ(3490);
        setSize(760, 490); 
        abt = LanUtil.getValue("151028");

        UISprite Sprite = UICreate.createUISprite(content, "window_board", 378, -152, null, null);
        Sprite.SetDimensions(716, 411);
        Sprite.depth = -2;
        

        draglist = new DragList(content, new Vector4(174, -136, 716, 392), DragList.Horizontal, "dragList");
        draglist.setLocation(201, -21, -10);
        draglist.setCell<FayinBagCell>(115, 352, 2, 1, 0, 0);
        draglist.setBarVisible(false);
        draglist.depth = getParentDepth() + 1;

        // Replaces any handler that another window set on the static delegate.
        FayinBagCell.OnClick = SelectFayin;

        labCount = UICreate.createLabelType(content, "", 107, 20, -385, 300, 30, 24);
        labDes = UICreate.createLabelType(content, LanUtil.getValue(151005), 107, 442, -385, 300, 30, 24);

        labNoDes = UICreate.createLabelType(content, LanUtil.getValue(151011), 107, 274, -131, 300, 30, 24);
    }
    private void SelectFayin(FayinVO fayinVO)
    {
        InlayFayin fayin = new InlayFayin();
        fayin.uuid = fayinVO.uuid;
        fayin.index = index;
        AppFacade.getInstance().SendNotification("sFayinInlay", fayin);//告诉服务端发镶嵌消息
    }

    public void UpdateData()
    {
        List<FayinVO> list = FayinManager.GetInstance().bagData.GetData();
        int count = list.Count;
        int bagSize = FayinManager.GetInstance().bagData.maxSize;
        string bagCount = LanUtil.getValue("151029");

        // The count comes from the full bag, type 1 items included, so 12 items with capacity 40
        // read "label: 12/40" even when fewer cells appear.
        labCount.text = string.Format("{0}: {1}/{2}", bagCount, count, bagSize);
        // The empty hint depends on the unfiltered count, so a bag holding only type 1 items shows
        // an empty list without the hint.
        if (list.Count > 0)
        {
            // RemoveById returns a new list, so the sort below does not reorder bagData's own
            // list.
            list = RemoveById(list);
            list.Sort(ToCommndFayin);
            labNoDes.gameObject.SetActive(false);
        }
        else
        {
            labNoDes.gameObject.SetActive(true);
        }
        draglist.setListData(list.ToArray().ToList<object>());
  

    }

    /// <summary>
    /// An item whose type is already held sorts after one whose type is not: if A is held and B is
    /// not, the result is 1 and A goes after B. When both or neither are held, ReturnInt decides.
    /// </summary>
    private int ToCommndFayin(FayinVO oneF, FayinVO twoF)
    {
        bool oneType = FayinManager.GetInstance().data.HaveType(oneF.type, true);
        bool twoType = FayinManager.GetInstance().data.HaveType(twoF.type, true);

        int returnFinally = 0;
        if (oneType)
        {
            if (twoType)
            {
                returnFinally = ReturnInt(oneF, twoF);
            }
            else
            {
                returnFinally = 1;
            }
        }
        else
        {
            if (twoType)
            {
                returnFinally = -1;
            }
            else
            {
                returnFinally = ReturnInt(oneF, twoF);
            }
        }

        return returnFinally;
    }
    /// <summary>
    /// 对比
    /// </summary>
    /// <param name="oneF"></param>
    /// <param name="twoF"></param>
    /// <returns></returns>
    private int ReturnInt(FayinVO oneF, FayinVO twoF)
    {
        if (oneF.quality > twoF.quality)
        {
            return -1;
        }
        else if (oneF.quality < twoF.quality)
        {
            return 1;
        }
        else
        {
            if (oneF.id > twoF.id)
            {
                return -1;
            }
            else if (oneF.id < twoF.id)
            {
                return 1;
            }
            else
            {
                if (oneF.level > twoF.level)
                {
                    return -1;
                }
                else if (oneF.level < twoF.level)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }
    }
    /// <summary>
    /// Filters on the type field, keeping items whose type differs from type, which defaults to 1.
    /// </summary>
    private List<FayinVO> RemoveById(List<FayinVO> listOld, int type=1)
    {
        List<FayinVO> returnL = new List<FayinVO>();

        for (int i = 0; i < listOld.Count; i++)
        {
            if (listOld[i].type != type)
            {
                returnL.Add(listOld[i]);
            }
        }   
        return returnL;
    }


    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        // data must be a boxed int, or the cast throws.
        index = (int)data;
    }
}
