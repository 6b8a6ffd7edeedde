/*
 * Builds the scrolling list of daily task entries and keeps it ordered. initUI reads the "daily"
 * section of the "dailyTask" config, creates the scroll panel and grid, and adds one
 * TaskDailyListCell per open task, stored under its config key. RefreshUI and RefreshCells pass
 * server DailyTask records to the cell with the matching key and send "RefreshTaskDailyRed";
 * RefreshUI also reorders the list. Order is set by renaming cells, so the grid's alphabetic sort
 * places them.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 日常任务引导界面框架，每个任务条目在这个框架内生成
/// </summary>
public class TaskDailyData : BasePanel
{
        private UIAtlas uiAtlas;
        /* 每个任务条目的排序 */
        private List<GameObject> dailyCellOrder = new List<GameObject>();
        /* 每个任务条目的实例 */
        private Dictionary<String, TaskDailyListCell> dailyCells = new Dictionary<String, TaskDailyListCell>();

        private GameObject dragPanel;
        /// <summary>
        /// Created in initDragPanel; setDailyCellsOrder calls Reposition on it, so initUI must have
        /// built the panel first.
        /// </summary>
        private UIGrid grid;
        private Dictionary<String,object>config;

        public void initUI(UIAtlas a, int depth)
        {
                config = ConfigManager.getInstance().getMiniJson("dailyTask") as Dictionary<String, object>;
                // Without an atlas no list is built and grid stays unset.
                if (a == null) return;
                uiAtlas = a;


                UISprite spBG = UICreate.createUISprite(gameObject,"board2", 0, 0);
                spBG.depth =1;
                spBG.SetDimensions(838, 300);
                spBG.transform.localPosition = new Vector3(434, -237);

                dragPanel = initDragPanel(gameObject.transform);

                if (config !=null)
                {
                        Dictionary<String,object> dic = config["daily"] as Dictionary<String, object>;
                        foreach (KeyValuePair<String, object> each in dic)
                        {
                                // Only tasks the manager reports as open get a cell; cells are
                                // keyed by the config key, which RefreshUI matches against
                                // DailyTask.key.
                                if (TaskDailyManager.GetInstance().isOpen(each.Key))
                                {

                                        GameObject dailyCellOne = new GameObject();
                                        dailyCellOne.transform.parent = dragPanel.transform;
                                        dailyCellOne.transform.localScale = Vector3.one;

                                        TaskDailyListCell cell = dailyCellOne.AddComponent<TaskDailyListCell>();
                                        cell.initUI(each.Value, gameObject.transform.parent.gameObject, dragPanel.GetComponent<UIScrollView>(), uiAtlas,  depth);
                                        dailyCells.Add(each.Key,cell);
                                }
                        }
                }
        }

        /// <summary>
        /// 把任务条目按状态排序
        /// </summary>
        public void setDailyCellsOrder()
        {

                // Splits cells into three groups: reached level and incomplete (normal), reached
                // level and complete (finished), and below level (invalid). Each group is sorted,
                // then all are numbered in that order.
                List<TaskDailyListCell> normal = new List<TaskDailyListCell>();
                List<TaskDailyListCell> finished = new List<TaskDailyListCell>();
                List<TaskDailyListCell> invalid = new List<TaskDailyListCell>();

                int i = 0;

                foreach (KeyValuePair<String, TaskDailyListCell> each in dailyCells)
                {
                        if (each.Value.isAchieveLevel)
                        {
                                if (each.Value.isComplete)
                                {
                                        finished.Add(each.Value);
                                }
                                else
                                {
                                        normal.Add(each.Value);
                                }

                        }
                        else
                        {
                                invalid.Add(each.Value);
                        }
                }
                finished.Sort(sortComplete);
                normal.Sort(sortById);
                invalid.Sort(sortById);
                for (int j = 0; j < normal.Count; j ++)
                {
                        // Names are two-digit numbers, so the grid's alphabetic sort follows this
                        // order; e.g. two normal cells and one finished cell become "00", "01",
                        // "02".
                        normal[j].gameObject.name = i.ToString("D2");
                        i++;
                }
                for (int j = 0; j < finished.Count; j ++)
                {
                        finished[j].gameObject.name = i.ToString("D2");
                        i++;
                }

                for (int j = 0; j < invalid.Count; j ++)
                {
                        invalid[j].gameObject.name = i.ToString("D2");
                        i++;
                }

                // Re-lays out the grid using the new names.
                grid.Reposition();
        }

        /// <summary>
        /// 按条目的完成程度来排序
        /// </summary>
        /// <param name="one"></param>
        /// <param name="two"></param>
        /// <returns></returns>
        private int sortComplete(TaskDailyListCell one, TaskDailyListCell two)
        {

                // Finished cells with assist flag 1 come before those with 0; equal flags or other
                // values fall back to ascending shorId.
                if (one.getAssitFlag() == 1 && two.getAssitFlag() == 0)
                {
                        return -1;
                }
                else if (one.getAssitFlag() == 0 && two.getAssitFlag() == 1)
                {
                        return 1;
                }
                return sortById(one, two);
        }

        /// <summary>
        /// 按条目的ID排序，从小到大
        /// </summary>
        /// <param name="one"></param>
        /// <param name="two"></param>
        /// <returns></returns>
        private int sortById(TaskDailyListCell one, TaskDailyListCell two)
        {
                // Sorts ascending by shorId; equal ids compare as 0, so List.Sort may leave them
                // in any order.
                if (one.shorId > two.shorId)
                {
                        return 1;
                }
                else if (one.shorId < two.shorId)
                {
                        return -1;
                }
                return 0;
        }

        /// <summary>
        /// 创建任务条目框架
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public GameObject initDragPanel(Transform parent)
        {
                GameObject go = new GameObject();
                go.name = "DragPanel";
                go.transform.parent = parent;
                go.transform.localPosition = new Vector3(228, -151, 0);
                go.transform.localScale = Vector3.one;
                // In NGUI, adding UIScrollView also adds a UIPanel, which is fetched next to set
                // the soft clip area.
                UIScrollView scroll = go.AddComponent<UIScrollView>();
                UIPanel panel = go.GetComponent<UIPanel>();
                panel.clipping = UIDrawCall.Clipping.SoftClip;
                panel.clipOffset = new Vector2(0f, 0f);
                panel.clipSoftness = new Vector2(4, 4);
                panel.clipRange = new Vector4(207, -86, 838, 298);
                // depth here is the class member, not the depth argument of initUI, which is out
                // of scope.
                panel.depth = depth + 2;
                scroll.movement = UIScrollView.Movement.Vertical;
                scroll.contentPivot = UIWidget.Pivot.Bottom;
                scroll.disableDragIfFits = true;

                grid = go.AddComponent<UIGrid>();
                // Alphabetic sorting lets cell names decide the order; with two cells per row at
                // 412 by 113, five cells fill three rows.
                grid.sorting = UIGrid.Sorting.Alphabetic;
                grid.maxPerLine = 2;
                grid.cellWidth = 412f;
                grid.cellHeight = 113f;
                return go;
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        /// <param name="list"></param>
        internal void RefreshUI(List<msg.DailyTask> list)
        {
                for (int i = 0; i < list.Count; i++)
                {

                        // Records whose keys have no cell are skipped; the list is still reordered
                        // and the red mark refresh sent, even when none matched.
                        if (dailyCells.ContainsKey(list[i].key) == true)
                        {
                                dailyCells[list[i].key].RefreshData(list[i]);
                        }
                }
                setDailyCellsOrder();
                AppFacade.getInstance().SendNotification("RefreshTaskDailyRed");
        }
        public void RefreshCells(msg.DailyTask daily)
        {
                // Updates one cell without reordering; the red mark refresh is sent only when the
                // key has a cell.
                String key = daily.key;
                if (dailyCells.ContainsKey(key))
                {
                        dailyCells[key].RefreshData(daily);
                        AppFacade.getInstance().SendNotification("RefreshTaskDailyRed");
                }
        }
}
