/*
 * Data for a follower of kind SHOUHU in the roles category. It holds the owner id, the self flag
 * and the two sprite names that ShouHuModle shows in its label.
 */
using System.Collections.Generic;

namespace AssemblyCSharp
{
    public class ShouHuData : AnData
    {
        public long ownerId;
        public bool self;

        public string effTitleType;
        public string effTitleVal;

        public ShouHuData()
        {
            kind = AnKind.SHOUHU;
            category = "roles";
        }

        public void setEffect(Dictionary<string, object> effects)
        {
            if (effects == null)
                return;
            // Only the first key enumerated is used: it becomes effect, and its value's text
            // becomes effectHook. An empty dictionary changes nothing.
            foreach (string effType in effects.Keys)
            {
                effect = effType;
                effectHook = effects[effType].ToString();
                return;
            }
        }
    }
}
