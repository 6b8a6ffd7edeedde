/*
 * Builds a scrollable two-column grid of limited-time task cells from the limit section of the
 * dailyTask config, creating a cell only for keys TaskDailyManager reports as open. dailyCells
 * maps each config key to its cell, so server updates in RefreshUI and RefreshCells reach the
 * right row and then post RefreshTaskDailyRed. setDailyCellsOrder reorders rows by renaming them,
 * because the grid sorts its children alphabetically. It relies on grid, which initDragPanel sets
 * during initUI.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;
public class TaskLimitedData :BasePanel
{
    private Dictionary<string, TaskLimiteListCell> dailyCells = new Dictionary<string,TaskLimiteListCell>();

    private List<GameObject> dailyCellOrder = new List<GameObject>();

    private UIAtlas uiAtlas;

    private GameObject dragPanel;

    private UIGrid grid;

    private Dictionary<string, object> config;

    public void initUI(UIAtlas a, int depth)
    {
        config = ConfigManager.getInstance().getMiniJson("dailyTask") as Dictionary<string, object>;

        // The config is read first, but with no atlas nothing is built, leaving dailyCells empty
        // and grid unset.
        if (a == null) return;
        uiAtlas = a;

        UISprite board = UICreate.createUISprite(gameObject, "board2", 0, 0);
        board.depth = 1;
        board.SetDimensions(838, 300);
        board.transform.localPosition = new Vector3(434, -237);

        dragPanel = initDragPanel(gameObject.transform);

        if (config != null)
        {
            // The config must contain a limit dictionary, and its keys become the dailyCells keys.
            Dictionary<string, object> list = config["limit"] as Dictionary<string, object>;

            foreach (KeyValuePair<string, object> kv in list)
            {
                if (TaskDailyManager.GetInstance().isOpen(kv.Key))
                {
                    GameObject go = new GameObject();
                    go.transform.parent = dragPanel.transform;
                    go.transform.localScale = Vector3.one;
                    TaskLimiteListCell cell = go.AddComponent<TaskLimiteListCell>();
                    cell.initUI(kv.Value, this.gameObject.transform.parent.gameObject, dragPanel.GetComponent<UIScrollView>(), uiAtlas, depth);
                    dailyCells.Add(kv.Key, cell);
                }
            }
        }
    }

    /// <summary>
    /// Orders the cells in three groups, keeping dictionary order within each group: level reached
    /// and not complete first, level reached and complete next, level not reached last. Each name
    /// is the running index written as two digits, so string order matches numeric order from 0 to
    /// 99; for example, index 2 becomes "02" and sorts before "10".
    /// </summary>
    public void setDailyCellsOrder()
    {
        List<TaskLimiteListCell> okList = new List<TaskLimiteListCell>();
        List<TaskLimiteListCell> fastList = new List<TaskLimiteListCell>();
        List<TaskLimiteListCell> levelNotOkList = new List<TaskLimiteListCell>();

        int index = 0;
        foreach (KeyValuePair<string, TaskLimiteListCell> kv in dailyCells)
        {
            if (kv.Value.isAchieveLevel)
            {
                if (!kv.Value.isComplete)
                {
                    okList.Add(kv.Value);
                }
                else
                {
                    fastList.Add(kv.Value);
                }
            }
            else
            {
                levelNotOkList.Add(kv.Value);
            }
        }

        for (int i = 0; i < okList.Count; i++)
        {
            okList[i].name = index.ToString("D2");
            index++;
        }

        for (int i = 0; i < fastList.Count; i++)
        {
            fastList[i].name = index.ToString("D2");
            index++;
        }

        for (int i = 0; i < levelNotOkList.Count; i++)
        {
            levelNotOkList[i].name = index.ToString("D2");
            index++;
        }

        grid.Reposition();
    }

    public GameObject initDragPanel(Transform parent)
    {
        GameObject panel = new GameObject();
        panel.name = "DragPanel";
        panel.transform.parent = parent;
        panel.transform.localPosition = new Vector3(228, -151, 0);
        panel.transform.localScale = Vector3.one;

        UIScrollView scrollView = panel.AddComponent<UIScrollView>();
        // NGUI's UIScrollView requires a UIPanel, so adding the scroll view also adds the panel
        // fetched here.
        UIPanel p = panel.GetComponent<UIPanel>();
        p.clipping = UIDrawCall.Clipping.SoftClip;
        p.clipOffset = new Vector2(0, 0);
        p.clipSoftness = new Vector2(4, 4);
        p.clipRange = new Vector4(207, -86, 838, 298);
        p.depth = this.depth+2;

        scrollView.movement = UIScrollView.Movement.Vertical;
        scrollView.contentPivot = UIWidget.Pivot.Bottom;
        scrollView.disableDragIfFits = true;

        // Alphabetic sorting makes the grid follow the names written by setDailyCellsOrder. Each
        // line holds two cells of 412 by 113.
        grid = panel.AddComponent<UIGrid>();
        grid.sorting = UIGrid.Sorting.Alphabetic;
        grid.maxPerLine = 2;
        grid.cellWidth = 412;
        grid.cellHeight = 113;

        return panel;
    }

    /// <summary>
    /// Keys without a cell are skipped. The red-dot notification is sent once after the loop, even
    /// when no key matched or the list is empty.
    /// </summary>
    internal void RefreshUI(List<LimitTask> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (dailyCells.ContainsKey(list[i].key))
            {
                dailyCells[list[i].key].RefreshData(list[i]);
            }
        }
        AppFacade.getInstance().SendNotification("RefreshTaskDailyRed");
    }

    /// <summary>
    /// Unlike RefreshUI, this sends the notification only when the key has a cell. Neither refresh
    /// method reorders the grid.
    /// </summary>
    public void RefreshCells(LimitTask daily)
    {
        string key = daily.key;
        if (dailyCells.ContainsKey(key))
        {
            dailyCells[key].RefreshData(daily);
            AppFacade.getInstance().SendNotification("RefreshTaskDailyRed");
        }
    }

}
