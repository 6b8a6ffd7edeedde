/*
 * Holds the shared state of the recharge-select activity: the ActivityRechargeSelect config, the
 * ActivityRechargeSelectValue progress, and the currently picked index and CheckBox that
 * CharChoseePanel reads and resets.
 */
using System.Collections.Generic;
using msg;

namespace AssemblyCSharp
{
    public class CharChoseeManeger
    {
        public static CharChoseeManeger instance;
        public ActivityRechargeSelect ActivityRechargeSelect;
        public ActivityRechargeSelectValue ActivityRechargeSelectValue;
        public CheckBox checkbox;
        /// <summary>
        /// An index of 0 makes the panel's claim button refuse. The panel sets it to 0 on open and
        /// on destroy, so the starting value 1 only holds before the panel first opens.
        /// </summary>
        public int index = 1;

        public static CharChoseeManeger getInstance()
        {
            if (instance == null)
            {
                instance = new CharChoseeManeger();
            }
            return instance;
        }

        /// <summary>
        /// Wraps each award group in an awardlistIndex numbered from 1, so the first group gets
        /// index_now 1. Returns an empty list while the config is null.
        /// </summary>
        public List<awardlistIndex> getitem()
        {
            List<awardlistIndex> re = new List<awardlistIndex>();
            if (ActivityRechargeSelect != null)
            {
                for (int i = 0; i < ActivityRechargeSelect.awardList.Count; i++)
                {
                    awardlistIndex _awardlistIndex = new awardlistIndex();
                    _awardlistIndex.ActivityAward = ActivityRechargeSelect.awardList[i].awardList;
                    _awardlistIndex.index_now = i + 1;
                    re.Add(_awardlistIndex);
                }
            }
            return re;
        }

        /// <summary>
        /// Drives both the tab's red dot and the claim check. It is true only when progress data is
        /// set and its state field is 1.
        /// </summary>
        public bool checkred()
        {
            if (ActivityRechargeSelectValue != null)
            {
                return ActivityRechargeSelectValue.state == 1;
            }
            return false;
        }
    }

    //充值优选数据层，每一个item的数据
    public class awardlistIndex
    {

        public List<ActivityAward> ActivityAward;
        public int index_now;
    }
}
