/*
 * Holds basic per-skill attack range and use settings.
 */
namespace AssemblyCSharp
{
    public class BaseSkill
    {
        public int kid;
        public int attackDis;
        public bool multi = false;

        public int minBackRange;
        public int maxBackRange;
        public bool used = false;
        public int rushRange = 0;

        /// <summary>
        /// Resets only kid and attackDis; the other fields keep their values.
        /// </summary>
        public void clear()
        {
            kid = 0;
            attackDis = 0;
        }
    }
}
