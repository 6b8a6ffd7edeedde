/*
 * Boss window page at index 5 whose refresh flag is a static field shared by all instances and
 * returned by getRefresh. On creation it sends sEnterBossPage when BossMainWindow.currentSelect is
 * nonzero; when that is 0 it sends rEnterOtherPage with first set to true and floor set to 5.
 */
using AssemblyCSharp;
using System.Collections;
using UnityEngine;


    public class ItemSix : BossBasePanel
    {
        public static bool is_fresh = false;
        public static bool is_redpoint = false;

        public override bool getRefresh()
        {
            return is_fresh;
        }

        protected override void SetRefresh(bool fresh)
        {
            // The base class gets the flag too; only the static copy feeds getRefresh.
            base.SetRefresh(fresh);
            is_fresh = fresh;
        }

        protected override void createChildren()
        {
            base.createChildren();
            if (BossMainWindow.currentSelect != 0)
            {
                AppFacade.getInstance().SendNotification("sEnterBossPage");
            }
            else
            {
                Hashtable ht = new Hashtable();
                ht.Add("first", true);
                ht.Add("floor", this.getIndex());
                AppFacade.getInstance().SendNotification("rEnterOtherPage", ht);
            }
        }

        public override int getIndex()
        {
            return 5;
        }

        public override string getTitle()
        {
            return LanUtil.getValue(110445);
        }
    }
