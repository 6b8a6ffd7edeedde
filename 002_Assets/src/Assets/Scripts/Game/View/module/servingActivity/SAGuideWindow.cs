/*
 * Guide window that lists help entries for one page of the settings config, filtered by the
 * player's level. OnStart loads the config, builds a horizontal DragList of HelpItem cells once,
 * fills it for currentPage, and then sizes, styles and positions the window. setListData reads the
 * "<page>.list" array, turns each entry into a HelpVo and keeps only the entries whose level_limit
 * does not exceed the player's level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using Proto;

public class SAGuideWindow : Window {

	private DragList dragList;
	/// <summary>
	/// Starts at 1, and showWindow stores the requested type here.
	/// </summary>
	private int currentPage = 1;   //当前所选菜单
	private Dictionary<string, object> objArr;

    public static SAGuideWindow instance;
    public static int initIndex = -1;

    protected override void OnStart()
    {
        // objArr must be loaded before CreateChildren, which fills the list from it.
        objArr = SettingUtil.getConfig();
        CreateChildren();
        setSize(832, 432);
        setBGStyle("cellbg1");
        updateReaderQ(3420);
        transform.localPosition = new Vector3(0, 15, 0);
    }

	public void showWindow(int type){
		show ();
		currentPage = type;
	}

    public void CreateChildren()
    {
		// The list is built only once, and later calls only refill it.
		if (dragList == null) {
			dragList = new DragList (this.gameObject, new Vector4(372, -186,772, 374), DragList.Horizontal, "dragList");
			dragList.setCell<HelpItem> (92, 566, 1, 1, 283, -40);
			dragList.setLocation (34, -43, 0);
            dragList.depth = PopupUtil.getNewDepth();
			dragList.setBarVisible (false);
		}
		setListData (currentPage);
    }

    public void SetImgSelected(UISprite item, bool selected)
    {
        if (!selected)
            {
                item.spriteName = "hangBtnNormal";
				item.SetDimensions(80,80);
            }
        else
            {
				item.spriteName = "hangBtnClick";
				item.SetDimensions(90,90);
            }
    }

    public static SAGuideWindow getInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject();
            instance = go.AddComponent<SAGuideWindow>();
            go.name = "SAGuideWindow";
        }
        return instance;
    }

    public void setListData(int cur)
    {
        List<object> list = new List<object>();
		// The key is built from the page number, so page 2 reads "2.list"; each entry needs name,
		// source, star and level_limit.
		List<object> countList = JsonUtil.getMiniObject (objArr, cur.ToString () + ".list")as List<object>;
		Int32 count = countList.Count;
		Int32 level = PlayerData.getInstance().data.lvl;
		for (int i = 0; i < count; i++) {
			Dictionary<string, object> item = countList[i] as Dictionary<string, object>;
			HelpVo vo = new HelpVo ();
			vo.name = item ["name"].ToString ();
			vo.Source = item ["source"].ToString();
			vo.starNum = Convert.ToInt32(item ["star"]);
			vo.level_limit = Convert.ToInt32(item ["level_limit"]);
			// An entry is kept when level_limit is at or below the player's level, so a limit of
			// 30 hides it from a level 29 player.
			if (vo.level_limit <= level) {
				list.Add (vo);
			}
		}
        dragList.setListData(list);
    }

    public override void destroy()
    {
        base.destroy();
    }
}
