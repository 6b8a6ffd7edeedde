/*
 * Hosts the level-gift list inside a welfare window: OnStart records the panel in a static field
 * and builds one horizontal DragList of GraderewardCell rows. Initdata copies the packs from
 * WelfareManager, sorts them by index and hands them to the list. setpos takes a cell only on its
 * first call after OnStart and schedules Setpos on the frame timer, which scrolls the list so that
 * cell sits at the top of the clip area and then unregisters itself. The static field is cleared
 * in OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace AssemblyCSharp
{
    public class GraderewardPanel : BasePanel
    {
        private DragList dragList;
        private DragList TotaldragList;
        private UILabel stateLabel;
        private GraderewardCell GraderewardCell;
        public static GraderewardPanel _GraderewardPanel;
        /// <summary>
        /// True from OnStart until the first setpos call, so only one scroll-to-cell is scheduled
        /// per panel start.
        /// </summary>
        public bool isfrist = false;
        protected override void OnStart()
        {
            _GraderewardPanel = this;
            isfrist = true;
            base.OnStart();
            this.transform.name = "GraderewardPanel";
            OnInitUI();
        }

        private void OnInitUI()
        {
            UISprite btn_remind = UICreate.createUISprite(gameObject, "board2", 500, -235);
            btn_remind.SetDimensions(966, 440);
            dragList = new DragList(gameObject, new Vector4(-2f, -164f, 950f, 430f), DragList.Horizontal, "dragList");
            dragList.setCell<GraderewardCell>(110, 945, 1);
            dragList.setLocation(500, -78, 0);
            dragList.setBarVisible(false);
            dragList.depth = WelfareWindow.instance.getParentDepth() + 1;
        }
        public void Initdata()
        {
            // Returns with the list untouched when no level info has arrived yet.
            if (WelfareManager.GetInstance()._GiftPackLevelInfo == null)
            {
                return;
            }
            List<object> takeslist = new List<object>();
            foreach (msg.GiftPackState info in WelfareManager.GetInstance()._GiftPackLevelInfo.array)
            {
                takeslist.Add(info);
            }
            takeslist.Sort(GradeSort);
            dragList.setListData(takeslist);
        }

        public override void dispose()
        {
            base.dispose();
        }
		private void OnComplete(GameObject go)
		{
            if (GraderewardCell != null)
			{
				float totalky = GraderewardCell.transform.localPosition.y;
                if (totalky <= -770)
                {
                    totalky = -770;
                }

                dragList.updateClipRange(new Vector4(-2, -164 + totalky, 950, 430));
                dragList.setLocation(500, (int)(-78 - totalky), 0);
			}

            
		}
        /// <summary>
        /// Shifts the clip window down and the list up by the cell's y; e.g. y = -220 gives clip
        /// centre y -384 and location y 142. Values below -770 are clamped, so y = -900 acts as
        /// -770.
        /// </summary>
        public void Setpos()
        {
            if (GraderewardCell != null)
            {
                float totalky = GraderewardCell.transform.localPosition.y;
                if (totalky <= -770)
                {
                    totalky = -770;
                }

                dragList.updateClipRange(new Vector4(-2, -164 + totalky, 950, 430));
                dragList.setLocation(500, (int)(-78 - totalky), 0);
            }
            // Removes itself so the timer does not run this again.
            FrameTimerManager.getInstance().remove(Setpos);
        }
        public void setpos(GraderewardCell _GraderewardCell)
        {
            if (isfrist)
            {
                isfrist = false;
                this.GraderewardCell = _GraderewardCell;
                FrameTimerManager.getInstance().add(4, 1, Setpos);
            }
        
        }
        public void OnDestroy()
        {
            _GraderewardPanel = null;
            dispose();

        }
		/// <summary>
		/// Orders packs ascending by index; equal indexes compare as 0.
		/// </summary>
		private int GradeSort(System.Object a, System.Object b)
		{
            if ((a as msg.GiftPackState).index > (b as msg.GiftPackState).index)
			{
				return 1;
			}
            else if ((a as msg.GiftPackState).index == (b as msg.GiftPackState).index)
			{
				return 0;
			}
			return -1;
		}
	}


}
