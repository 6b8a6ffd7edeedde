/*
 * Holds shared rotation constants built straight from x, y, z and w components. They are named for
 * facings such as front, back, left, right and the diagonals, plus a tilted view, alongside an
 * integer table called towards.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class Direction2D
    {
        //无转向
        public static Quaternion ZERO = new Quaternion(0,0,0,0);
        //背面全面观察
        public static Quaternion BACK = new Quaternion(1, 0, 0, 0);

        //右上
        public static Quaternion RIGHT_UP = new Quaternion(0.9f, 0.0f, 0.4f, 0);
        //右
        public static Quaternion RIGHT = new Quaternion(0.7f, 0.0f, 0.7f, 0);
        //右下
        public static Quaternion RIGHT_DOWN = new Quaternion(0.4f, 0.0f, 0.9f, 0);
        //全面观察
        public static Quaternion FRONT = new Quaternion(0, 0, 1, 0);
        //左下
        public static Quaternion LEFT_DOWN = new Quaternion(0.4f, 0, -0.9f, 0);
        //左
        public static Quaternion LEFT = new Quaternion(0.7f, 0, -0.7f, 0);
        //左上
        public static Quaternion LEFT_UP = new Quaternion(0.9f, 0, -0.4f, 0);

        //斜视角
        public static Quaternion TITLE_RATATION = new Quaternion(0.9f, 0, 0, -0.3f);


        /// <summary>
        /// The array has nine entries. Because it is a public static array, any caller can change
        /// an element and every reader sees the change.
        /// </summary>
        public static int[] towards = {0,-90,-45,0,45,90,135,180,-135};
    }
}
