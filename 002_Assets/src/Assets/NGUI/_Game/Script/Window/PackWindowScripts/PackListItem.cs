/*
 * A page of a draggable pack grid. Each instance takes the next page number from a counter shared
 * through PackUtil. Pages numbered up to initPageIndex build their 25 cells at once, and the rest
 * wait for initThisPage. Slots below packCounts become item cells, and the rest become locked
 * background cells that open the unlock window. When the counter reaches 6, a notification is sent
 * and the counter returns to 0. Item cells can take a click handler where one click shows details
 * and two clicks send the item to the warehouse.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
    public class PackListItem : DragListCell
    {
        public const int blockXGap = 18;
        public const int blockYGap = 18;

        /// <summary>
        /// Read only while cells are built, so changing it later does not affect cells that already
        /// exist.
        /// </summary>
        public static bool isDoubleClick = false;

        public GameObject listpanel;

        private GameObject outItem;

        public List<PackCellImage> bgarr = new List<PackCellImage>();
        public List<PackImage> celllist = new List<PackImage>();

        /// <summary>
        /// 25 cells in columns of 5 gives five rows per page.
        /// </summary>
        private int perPageNum = 25;
        private int perColNum = 5;

        public int packListIndex = 0;
        private bool _isInit = false;

        private int clickNumber = 0;

        public PackListItem()
        {
        }

        protected override void createChildren()
        {
            // The shared counter is incremented before it is read, so the first page is 1. That
            // number later sets which global slots this page covers.
            packListIndex = ++PackUtil.getInstance().packListIndex; //计数PackUtil 单身实例化时加载页码  当加载完成时 进行翻页重置归0
            if (packListIndex <= PackUtil.getInstance().initPageIndex)
            {
                initImagePanel(packListIndex, bgarr, celllist);
            }
            // Resetting to 0 makes the next set of pages number from 1 again.
            if (packListIndex >= 6)
            {
                AppFacade.getInstance().SendNotification("packListItemInitFinish");
                PackUtil.getInstance().packListIndex = 0;  // 初始化 翻页
            }
        }

        private void setBgCollider()
        {
            this.bgCollider.enabled = false;
            this.bgCollider.enabled = true;
        }

        /// <summary>
        /// 生成背包面板
        /// </summary>
        /// <param name="num">当前分页索引</param>
        private void initImagePanel(int num, List<PackCellImage> bgarr, List<PackImage> celllist)
        {
            // The guard makes the build run once, so a later initThisPage on a built page does
            // nothing.
            if (_isInit) return;
            _isInit = true;
            base.createChildren();
            bgCollider.enabled = false;

            listpanel = new GameObject();
            listpanel.name = "imagePanel" + num;
            listpanel.layer = gameObject.layer;
            listpanel.transform.parent =  transform;

            listpanel.gameObject.transform.localPosition = new Vector3(-125f, -10, 0);         //使用固定值，使背包定位在整个容器的中心
            listpanel.gameObject.transform.localScale = Vector3.one;
            for (int i = 0; i < perPageNum; i++)
            {
                // For example, i = 7 gives column 2 and row 1. Then xpos = 2*packBgWidth + 36 and
                // ypos = -(packBgHeight + 18), with negative y moving down the rows.
                int xpos = i % perColNum * PackUtil.packBgWidth + (i % perColNum) * blockXGap;
                int ypos = -(int)(PackUtil.packBgHeight * Math.Floor((double)(i / perColNum)) + blockYGap * Math.Floor((double)(i / perColNum)));
                // Global slot index: page 2 with i = 0 gives 25.
                string pos = (i + (num - 1) * perPageNum).ToString();
                // Slots at or beyond packCounts are built as locked background cells instead of
                // item cells.
                if (int.Parse(pos) >= PackListUtil.getInstance().packCounts)
                {
                    /*生成背包背景格子*/
                    GameObject cell = new GameObject();
                    PackCellImage cellimg = cell.AddComponent<PackCellImage>();
                    // OpenLockGrid drops the first two characters of this name and parses the rest
                    // as the slot index, so the name must keep that shape.
                    cell.name = LanUtil.StringProfile("bg", pos);
                    cell.layer = listpanel.layer;
                    cell.transform.parent = listpanel.transform;
                    cellimg.setSize(PackUtil.packBgSize, PackUtil.packBgSize);
                    cellimg.setBoxColliderPro(Vector3.zero, new Vector3(90, 90));

                    cellimg.packType = 2;  // 1:锁链格子  2:出售格子  3:回收格子
                    cellimg.bgType = 1;    // 1:白色格子  2:黄色格子 3:空格子 

                    cellimg.setLocation(xpos,ypos, -1.5f);

                    // NGUI's UIDragPanelContents lets a drag that starts on the cell scroll the
                    // panel.
                    cell.AddComponent<UIDragPanelContents>();

                    cellimg.onClick = OpenLockGrid;
                    bgarr.Add(cellimg);
                } else
                {
                    /*生成背包物品*/
                    GameObject celll = new GameObject();
                    PackImage cellll = celll.AddComponent<PackImage>();
                    cellll.ShowNotUseIcon();
                    celll.name = LanUtil.StringProfile("cell", pos);
                    celll.layer = listpanel.layer;
                    cellll.cellType = PackConfig.cellClickType.NONE;

                    celll.transform.parent = listpanel.transform;

                    cellll.itemFrom = "PackWindow";

                    cellll.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
                    cellll.setBoxColliderPro(Vector3.zero, new Vector3(90, 90));

                    cellll.setLocation(xpos, ypos, 0);

                    celllist.Add(cellll);
                    if (isDoubleClick)
                    {
                        cellll.onClick = doubleClick;
                    }

                    cellll.gameObject.AddComponent<UIDragPanelContents>();
                }

            }


        }

        private void doubleClick(GameObject go)
        {
            PackImage packImage = go.GetComponent<PackImage>();
            // A cell with no item ignores clicks, so they never count toward a double click.
            if (packImage.Value == null)
            {
                return;
            }

            this.clickNumber++;
            // The first click schedules ResetClick 0.8 seconds later. That call decides between
            // showing details and doing nothing.
            if (this.clickNumber < 2)
            {
                Invoke("ResetClick", 0.8f);
            }

            // A second click inside the window sends the item's uuid with sPutInWarehouse. The
            // pending ResetClick then only clears the count.
            if (this.clickNumber >= 2)
            {
                outItem = go;
                AppFacade.getInstance().SendNotification("sPutInWarehouse", outItem.GetComponent<PackImage>().Value.uuid);
            }
            else
            {
                outItem = go;
            }
        }

        private void ResetClick()
        {
            // Only one click arrived, so the details of the last clicked cell open, cast to
            // ToolVO.
            if (clickNumber < 2)
            {
                ItemDetailUtil.openDetail(PackConfig.cellClickType.PACK_IN_WAREHOUSE, outItem.GetComponent<PackImage>().Value as ToolVO);
            }
            clickNumber = 0;
        }

        private void OpenLockGrid(GameObject go)
        {
            // For example, "bg30" becomes "30", and slot 30 goes to the unlock window.
            string num = go.name.Remove(0, 2);
            UnlockBoxWindow.getInstance().ShowWindow(int.Parse(num), 1);
        }

        public void initThisPage()
        {
            // Builds a page that createChildren skipped, using the page number saved there.
            initImagePanel(packListIndex, bgarr, celllist);
        }

        public bool isInit()
        {
            return _isInit;
        }

        protected override void setData(object v)
        {
    
        }

        /// <summary>
        /// Each cell's Clean runs before the lists are cleared and set to null. A second call then
        /// skips both loops.
        /// </summary>
        public override void clean()
        {
            int len;
            if (this.celllist != null)
            {
                len = this.celllist.Count;

                for (int i = 0; i < len; i++)
                {
                    PackImage cell = this.celllist[i];
                    cell.Clean();
                }
                this.celllist.Clear();
                this.celllist = null;
            }
            if (this.bgarr != null)
            {
                len = this.bgarr.Count;

                for (int i = 0; i < len; i++)
                {
                    PackCellImage cell = this.bgarr[i];
                    cell.Clean();
                }
                this.bgarr.Clear();
                this.bgarr = null;
            }
        }
    }
}
