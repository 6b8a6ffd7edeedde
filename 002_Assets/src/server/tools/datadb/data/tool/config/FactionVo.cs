/*
 * Plain data holder for one faction row in the list windows.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class FactionVo
    {

        public bool _hasFaction = false;
        public long index = 0L;
        public string name;
        public int count = 0;
        public int rank = 0;
        public string leaderName;
        public int lvl = 0;
        public int currentExp = 0;
        public int totalExp = 0;
        public string intro;
        public int position = 0;
        public int fighting = 0;
        public int indexShow = 0;
        public int isApply = 0;
        public int leftRecruitTime = 0;
        /// <summary>
        /// True only when name is neither null nor empty. The _hasFaction field is not read by this
        /// property.
        /// </summary>
        public bool hasFaction
        {
            get
            {
                return name!=""&&name!=null;
            }
        }
        public FactionVo()
        {
        }
        /// <summary>
        /// Returns an empty string when there is no name; otherwise it returns the name in 【】
        /// brackets followed by the display name for position.
        /// </summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(name) == true ? "" : string.Format("【{0}】{1}", name, FactionManager.GetInstance().GetpositionName(position));
        }
    }
}
