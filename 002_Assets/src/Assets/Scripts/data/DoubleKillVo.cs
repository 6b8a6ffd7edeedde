/*
 * Holds the winner name, loser name and count for double-kill messages.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class DoubleKillVo
    {
        public string winNmae;

        public string loseName;

        public int count;
    }
}
