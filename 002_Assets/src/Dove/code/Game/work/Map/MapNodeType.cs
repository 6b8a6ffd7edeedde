/*
 * Classifies grid flag values: any value at or above WALK_MIN_VALUE is walkable, and 6 is the only
 * value isAlpha accepts.
 */
namespace AssemblyCSharp
{
    class MapNodeType
    {
        public static int WALK_MIN_VALUE = 5;
        public static int SWIMMING = 7;
        public static int AREA_SAFE = 10;
        public static int AREA_UN_SAFE = 11;
        public static int AREA_NEUTRAL = 12;
        public static bool isWalk(int type)
        {
            // The -1 that MapData returns for outside coordinates is therefore never walkable.
            return type >= WALK_MIN_VALUE;
        }
        public static bool isAlpha(int type)
        {
            return type == 6;
        }
    }
}
