/*
 * Singleton pop-up that shows won activity awards as flying items, ten at a time. SetData splits a
 * longer list into up to three pages kept in tmpData, and PlayAnimation moves on to the next page
 * once the base class has played the current one. Each shown item becomes a PackImage that opens
 * item details when clicked, and the confirm button closes the view.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;
using msg;

public class FloprewardView : BaseTreasureGiveItem<List<ActivityAward>>
{
    private static FloprewardView instances;
    private PackImage _TopPrizeValue;
    List<ToolVO> equipList;
    private List<ActivityAward> _data;
    private List<ActivityAward> imgList;
    Dictionary<int, List<ActivityAward>> tmpData = new Dictionary<int, List<ActivityAward>>();
    int playCount = 1;

    /// <summary>
    /// Created lazily under the window UI root; later calls return the same instance.
    /// </summary>
    public static FloprewardView getInstance()
    {
        if (instances == null)
        {
            GameObject g = UICreate.createGameObject(DataUtils.getWindowUIGo, 0, 0, 0);
            instances = g.AddComponent<FloprewardView>();
            g.name = "FloprewardView";
        }
        return instances;
    }

    protected override void InitSubUI()
    {
        Button btn1 = UICreate.createButton(gameObject, LanUtil.getValue(108119), 0, -175, 154, 56, 28);
        btn1.setDepth(2);
        btn1.onClick = OnclickBuy;
        btn1.styleName = "ButtonSure";
    }

    /// <summary>
    /// More than ten awards are split into pages of ten under keys 1 to 3, and anything past the
    /// thirtieth is dropped. For example, 23 awards give pages of 10, 10 and 3. Page playCount is
    /// then passed back in, takes the ten-or-fewer branch, advances playCount and goes to the base
    /// class.
    /// </summary>
    public override void SetData(List<ActivityAward> data)
    {
        if (data.Count > 10)
        {
            List<ActivityAward> t1 = new List<ActivityAward>();
            List<ActivityAward> t2 = new List<ActivityAward>();
            List<ActivityAward> t3 = new List<ActivityAward>();
            for (int i = 0; i < data.Count; i++)
            {
                if (t1.Count < 10)
                {
                    t1.Add(data[i]);
                }
                else if (t2.Count < 10)
                {
                    t2.Add(data[i]);
                }
                else if (t3.Count < 10)
                {
                    t3.Add(data[i]);
                }
            }
            if (t1.Count > 0)
            {
                tmpData.Add(1, t1);
            }
            if (t2.Count > 0)
            {
                tmpData.Add(2, t2);
            }
            if (t3.Count > 0)
            {
                tmpData.Add(3, t3);
            }

            SetData(tmpData[playCount]);
        }
        else
        {
            playCount++;
            base.SetData(data);
            _data = data;
        }
    }

	protected override void SetInlyUI()
	{
		base.SetInlyUI ();
        if (lab != null)
        {
            GameObject.Destroy(lab.gameObject);
        }
        equipList = new List<ToolVO>();
        imgList = new List<ActivityAward>();
        imgList = _data;
        // Turns each base itemList entry into a ToolVO carrying its count; SetFlyItemData reads
        // these by the same index.
        for (int i = 0; i < itemList.Count; i++)
        {
            ToolVO vo = MoreUtil.getVoById(itemList[i].itemId);
            vo.counts = itemList[i].count;
            equipList.Add(vo);
        }
        reSetUi();
        PlayAnimation(equipList.Count);
	}

	protected override GameObject SetFlyItemData(int i, int count)
	{
        GameObject go = base.SetFlyItemData(i, count);
        PackImage pac = go.AddComponent<PackImage>();
        pac.showBind = false;
        pac.cellType = PackConfig.cellClickType.NONE;
        pac.onClick = onAllClick;
        pac.setPackImageDepth(3);
        pac.Value = equipList[i];
        listGo.Add(go);
        return go;
	}

    protected override void PlayAnimation(int count)
    {
        base.PlayAnimation(count);

        // While paging, once the base index reaches the current page size, the next page is shown
        // if one remains; after the last page nothing further happens.
        if (tmpData.Count > 0 && index >= _data.Count)
        {
            if (tmpData.ContainsKey(playCount))
            {
                SetData(tmpData[playCount]);
            }
        }
    }

    private void OnclickBuy(GameObject obj)
    {
        destroy();
    }

    public override void destroy()
    {
        base.destroy();
    }

    public void onAllClick(GameObject go)
    {
        ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, go.GetComponent<ToolImage>().Value as ToolVO);
    }
}
