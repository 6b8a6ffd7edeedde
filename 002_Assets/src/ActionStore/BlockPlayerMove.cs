/*
 * Holds one movement step (type, speed, destination and current cells) and tests whether two steps
 * have destinations within a given straight-line distance.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    struct BlockPlayerMove
    {
        public int moveType;

        public float speed;

        public int desX;

        public int desY;

        public int curX;

        public int curY;

        public static bool isNear(BlockPlayerMove b1, BlockPlayerMove b2, int near)
        {
            float dis = Vector2.Distance(new Vector2(b1.desX, b1.desY), new Vector2(b2.desX, b2.desY));
            // The bound is inclusive, so destinations exactly near apart still count as near.
            return dis <= near;
        }

    }
}
