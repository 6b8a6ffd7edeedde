/*
 * Boss window page at index 0 that always sends sEnterBossPage on creation, with no check of
 * BossMainWindow.currentSelect. Its refresh flag lives in a static field shared by every instance
 * and returned by getRefresh.
 */
using AssemblyCSharp;
using UnityEngine;

    public class ItemOne : BossBasePanel
    {
        public static bool is_redpoint = false;
        public static bool is_fresh = false;

        protected override void createChildren()
        {
            base.createChildren();
            AppFacade.getInstance().SendNotification("sEnterBossPage");
        }

        protected override void SetRefresh(bool fresh)
        {
            base.SetRefresh(fresh);
            is_fresh = fresh;
        }

        public override int getIndex()
        {
            return 0;
        }

        public override bool getRefresh()
        {
            return is_fresh;
        }

        public override string getTitle()
        {
            return LanUtil.getValue(110442);
        }
    }
