/*
 * Shows a vertical, drag-scrollable list of eight fixed cells filled from the FayinManager data.
 * OnStart builds the widgets through InitUI and then schedules updatelist, which copies each data
 * entry into the cell of the same index and switches the first unused cell into its enter state.
 * The static _instance points at the open window and is cleared again in destroy. FayinVO is the
 * per-entry record the cells receive.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using UnityEngine;

public class FayinSubWindow : SubWindow
{
    public static FayinSubWindow _instance;
    private UILabel Statelabel;
    private FayinCell[] fayinCells;
    protected override void OnStart()
    {
        z = -550;
        _instance = this;
        InitUI();
        // Invoke finds the method by its string name, so renaming updatelist silently stops the
        // list from filling; the fill runs 0.1 seconds after start.
        Invoke("updatelist", 0.1f);
    }
    public override void destroy()
    {
        // Clearing the static reference first means code that checks _instance sees null once the
        // window is torn down.
        _instance = null;
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }

    private void InitUI()
    {
        setSize(670, 436);
        abt = LanUtil.getValue(151035);
        updateReaderQ(3590);

        UISprite board = UICreate.createUISprite(content, "board2", 335, -140);
        board.SetDimensions(636, 408);

        Statelabel = UICreate.createLabelType(gameObject, "", 109020, 420, -180, 1, 1, 20);
        Statelabel.depth = 2;

        GameObject fayinCellContainer = UICreate.createGameObject(content, 390, 6, 0);
        fayinCellContainer.name = "fayinCellContainer";
        UIScrollView scrollview = fayinCellContainer.AddComponent<UIScrollView>();
        scrollview.gameObject.name = "dragright";
        scrollview.movement = UIScrollView.Movement.Vertical;
        scrollview.disableDragIfFits = true;
        UIPanel scrollPanel = fayinCellContainer.GetComponent<UIPanel>();
        scrollPanel.clipping = UIDrawCall.Clipping.SoftClip;
        scrollPanel.clipSoftness = new Vector2(2, 2);
        scrollPanel.clipOffset = new Vector2(0, 0);
        scrollPanel.depth = getParentDepth() + 1;
        GameObject cellRoot = UICreate.createGameObject(scrollview.gameObject, -50, -480 + 313, 0);
        scrollPanel.baseClipRegion = new Vector4(-55, -147, 638, 404);

        fayinCells = new FayinCell[8];
        for (int i = 0; i < fayinCells.Length; i++)
        {
            // Cells step down 84 units from y 180, so cell 0 sits at 180 and cell 7 at -408; the
            // 75-high collider leaves a 9-unit gap, and UIDragScrollView lets a drag on a cell
            // scroll the list.
            fayinCells[i] = UICreate.create<FayinCell>(cellRoot.gameObject, -155, 180 - 84 * i, 0);
            fayinCells[i].gameObject.AddComponent<UIDragScrollView>();
            fayinCells[i].m_index = i;
            BoxCollider collider = fayinCells[i].gameObject.AddComponent<BoxCollider>();
            collider.size = new Vector3(625, 75);
            collider.center = new Vector3(150, 0);
        }
    }

    private void updatelist()
    {
        FayinManager fayMgr = FayinManager.GetInstance();
        int size = fayMgr.data.size;
        int i = 0;
        for (; i < size; i++)
        {
            FayinVO fayVo = fayMgr.data.GetData(i);
            fayinCells[i].SetData(fayVo);
        }

        // A spare cell exists only with fewer than eight entries; i is then the first empty slot,
        // e.g. with 5 entries cell 5 gets ChangeEnterState.
        if (i < 8)
        {
            fayinCells[i].ChangeEnterState();
        }
    }

    private void OnBtnClick(GameObject go)
    {
    }
}


public class FayinVO
{
    public int id;
    public int index;
    public string name;
    public string colorName;
    public int exchange;
    public int quality;
    public int type;
    public Dictionary<int, List<FayinPropertyVO>> propertys;
    public string openDesc;

    public int level;
    public int fullLevel;
    public string uuid;
    public double levelExp;
    public double recycleExp;
    public string getWay;   //面板右下奇怪的这个文字

    public string colorStr;
    public string getWayDes;    //物品tip中获取途径描述
    public List<string[]> gainList;	//多行提示

    /// <summary>
    /// Selects the property list for the current level; the Dictionary indexer throws
    /// KeyNotFoundException if propertys has no entry for level.
    /// </summary>
    public List<FayinPropertyVO> curPropertys { get { return propertys[level]; } }

}
