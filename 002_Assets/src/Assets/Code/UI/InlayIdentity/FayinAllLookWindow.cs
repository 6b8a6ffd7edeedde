/*
 * A singleton sub-window that shows every fayin group from FayinManager's show data as a vertical
 * stack of cells inside one drag list. OnStart sets depth and render queue, builds the widgets in
 * InitUI, then fills the list in UpdateData. When the list finishes filling, ChagePositon restacks
 * the cells so that each one starts below the previous group's rows of items, at five items per
 * row. destroy unloads unused assets, tears down the base window, then calls doclose with true and
 * clears it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using msg;
using ProtoBuf.Meta;
using AssemblyCSharp;

public class FayinAllLookWindow : SubWindow
{    
    public delegate void myCloseDo(bool isShow);
    public myCloseDo doclose;
    private DragList m_showDraList;
    public override void destroy()
    {
        AssemblyCSharp.LoadManager.UnloadUnusedAssets();
        base.destroy();
        doclose(true);
        doclose = null;
    }

    protected override void OnStart()
    {
        z = -400;
        base.OnStart();
        updateReaderQ(3500);
        InitUI();
        // UpdateData must come after InitUI, because it writes into m_showDraList, which InitUI
        // creates.
        UpdateData();
    }
    public void showthisWindow()
    {
        show();
    }
    private void InitUI()
    {
        setSize(760, 440);
        abt = LanUtil.getValue("151017");

        UISprite Sprite = UICreate.createUISprite(content, "window_board", 380, -150, null, null);
        Sprite.SetDimensions(726, 410);
        Sprite.depth = -2;
        
        m_showDraList = new DragList(content, new Vector4(232, -152, 728, 400),DragList.Horizontal,"dragList");
        m_showDraList.setLocation(145, 0, 0);
        m_showDraList.setCell<FayinShowGroup>(480, 580, 1, 1, 217, 50);
        m_showDraList.setBarVisible(false);
        m_showDraList.depth = PopupUtil.getNewDepth();
        // ChagePositon runs when the list has laid out its cells and replaces their vertical
        // positions.
        m_showDraList.onComplete = ChagePositon;

   
        
    }
    public void UpdateData()
    {
        // Rebuilds m_showData so the next line reads fresh groups.
        FayinManager.GetInstance().RetrunDataFayinShowData();
        m_showDraList.setListData(FayinManager.GetInstance().m_showData.GetData().ToArray().ToList<object>());
    }
    public void ChagePositon(GameObject go)
    {
        List<FayinShowData.GroupOneFayin> m_OneList = FayinManager.GetInstance().m_showData.GetData();
        m_showDraList.getTileList.enabled = false;
        int position = 0;
        // Cell 0 keeps its position, and each later cell i is placed from the item count of group
        // i-1, so cells and data entries are assumed to line up one to one.
        for (int i = 1; i < m_showDraList.getTileList.cellList.Count; i++)
        {
            int mapCount = m_OneList[i - 1].m_fayinShowList.Count;
            // Height of the previous group is its rows times 110 plus 100, with a partial row
            // counted as a full row: 10 items give 2*110+100=320, 7 items give (1+1)*110+100=320,
            // and 0 items give 100.
            if (mapCount % 5 == 0)
            {
                position = mapCount / 5 * 110 + 100;

            }
            else
            {
                position = (mapCount / 5+1) * 110 + 100;
            }
            // The previous cell's y is negative going down, so negating it and adding makes the
            // offsets add up: if the previous cell sits at y=-320 with 7 items, this cell goes to
            // y=-640.
            position += -(int)m_showDraList.getTileList.cellList[i - 1].transform.localPosition.y;
            m_showDraList.getTileList.cellList[i].transform.localPosition = new Vector3(0, -position, 0);
        }
        
    }

    private static FayinAllLookWindow instance;

    /// <summary>
    /// Creates the window lazily on a new GameObject named FayinAllLookWindow, and later calls
    /// reuse that component.
    /// </summary>
    public static FayinAllLookWindow getInstance()
    {
        if (instance == null)
        {
            var gameO = new GameObject();
            instance = gameO.AddComponent<FayinAllLookWindow>();
            gameO.name = "FayinAllLookWindow";
           
        }
        return instance;
    }

}
