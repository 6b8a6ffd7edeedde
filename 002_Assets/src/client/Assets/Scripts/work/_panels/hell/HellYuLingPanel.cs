/*
 * Shows every entry of HellManager's dataYuLing as a horizontal drag list of HellListCell cells,
 * filled once when the UI is built.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class HellYuLingPanel : BasePanel
{
    DragList draglist;
    
	protected override void OnStart()
	{		
		initUI();
	}

	private void initUI()
	{
		name = "HellYuLingPanel";
		draglist = new DragList(this.gameObject, new Vector4(-3, -224, 598, 558), DragList.Horizontal, "dragList");
        draglist.setCell<HellListCell>(120, 588, 1, 1, 0, 0);
        draglist.setLocation(270, 200, 0);
        draglist.setBarVisible(false);
        draglist.depth = PopupUtil.getNewDepth();
		setData(null);
	}

    public override void setData (object body)
    {   if (HellManager.GetInstance().dataYuLing == null) return;
        List<HellDataVO> list = HellManager.GetInstance().dataYuLing;
        list.Sort((a, b) => (a.id - b.id));
        var array = new List<object>();
        for(int i = 0; i < list.Count; i++) {
            var vo = HellConfig.GetVOYuLing(list[i].id);
            array.Add(vo);
        }
        draglist.setListData(array);
    }

    /// <summary>
    /// Releases the drag list once; the null check makes repeated calls harmless.
    /// </summary>
    public override void dispose ()
    {
        if(draglist != null) {
            draglist.dispose();
            draglist = null;
        }
    }
}
