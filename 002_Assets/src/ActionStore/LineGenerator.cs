/*
 * Walks the integer points of a straight line between two points using Bresenham's error term, one
 * call at a time. start sets up the walk. hasNext and next then read and advance the same fields,
 * so start must run before them and again for each new line. Before any start, dx is -1, so count
 * is 0 and hasNext is false.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    class LineGenerator
    {
        private Vector2 terminal;
        private int steep;
        private int dy;
        private int y0;
        private int y1;
        private int sx;
        private int sy;
        private int i;
        private int e;
        Vector2 origin;
        int segSize;
        int x0;
        int x1;

        private int dx = -1;
        /// <summary>
        /// This is the number of points along the major axis, endpoints included. For example,
        /// (0,0) to (3,1) gives 4.
        /// </summary>
        public int count
        {
            get { return dx + 1; }
        }

        public void start(Vector2 start, Vector2 end)
        {
            x0 = (int)start.x;
            y0 = (int)start.y;
            x1 = (int)end.x;
            y1 = (int)end.y;
            dx = DataUtils.absInt(x1 - x0);
            sx = x1 - x0 > 0 ? 1 : -1;
            dy = DataUtils.absInt(y1 - y0);
            sy = y1 - y0 > 0 ? 1 : -1;
            // When the line rises faster than it runs, the axes are swapped so that x is always
            // the stepping axis. steep 0 marks this case, and next swaps the coordinates back.
            if (dy > dx)
            {
                //交换x,y
                steep = 0;
                int t = x0; x0 = y0; y0 = t;
                t = dx; dx = dy; dy = t;
                t = sx; sx = sy; sy = t;
            }
            else
            {
                steep = 1;
            }
            // This is the initial decision value 2dy - dx. For (0,0) to (3,1) it is -1, and the
            // walk yields (0,0), (1,0), (2,1), (3,1).
            e = (dy << 1) - dx;
            i = 0;
        }

        public bool hasNext()
        {
            return i <= dx;
        }

        /// <summary>
        /// The current point is returned first, and then the walk advances up to dist steps. The
        /// final point is returned once, after which i passes dx and hasNext turns false.
        /// </summary>
        public Vector2 next(Vector2 point, int dist = 1)
        {
            if (steep != 0)
            {
                point.x = x0;
                point.y = y0;
            }
            else
            {
                point.x = y0;
                point.y = x0;
            }
            if (i == dx)
            {
                i++;
                return point;
            }
            int d = 0;
            while (d < dist && i < dx)
            {
                while (e >= 0)
                {
                    y0 += sy;
                    e -= dx << 1;
                }
                x0 += sx; e += dy << 1;

                i++;
                d++;
            }
            return point;
        }
    }
}
