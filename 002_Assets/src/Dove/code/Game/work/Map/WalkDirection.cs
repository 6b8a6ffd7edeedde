/*
 * Eight walking directions numbered 1 to 8 clockwise from up: U, RU, R, RD, D, LD, L, LU.
 */
namespace AssemblyCSharp
{
    /// <summary>
    /// 行走的八个方向 (与 MapConfig.walkStepDistance 的下标对应)
    /// </summary>
    public class WalkDirection
    {
        public const int DIR_U = 1;
        public const int DIR_RU = 2;
        public const int DIR_R = 3;
        public const int DIR_RD = 4;
        public const int DIR_D = 5;
        public const int DIR_LD = 6;
        public const int DIR_L = 7;
        public const int DIR_LU = 8;
    }
}
