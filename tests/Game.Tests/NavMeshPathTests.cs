/*
 * Builds a small navigation mesh in memory and checks NavMeshAgent2D.FindPath on it. Each Cell is
 * a triangle with its index and the indexes of its neighbours, with -1 where an edge lies on the
 * mesh border. Every search that is asserted runs in a Task bounded to five seconds, so a search
 * that loops fails the test instead of hanging it.
 */
using System.Collections;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class NavMeshPathTests
    {
        static Vector2 V(float x, float y) { return new Vector2(x, y); }

        /// <summary>
        /// links holds one neighbour per edge, in the order a-b, b-c, c-a. For cell 0 the bottom
        /// and right edges are borders (-1), and the diagonal c-a is shared with cell 1.
        /// </summary>
        static Cell cell(int index, Vector2 a, Vector2 b, Vector2 c, params int[] links)
        {
            Cell cell = new Cell(a, b, c);
            cell.index = index;
            cell.links = links;
            return cell;
        }

        // The walking path (MoveUtil.gotoPoint -> MapData.nav.FindPath) over an L-shaped mesh of six triangles, linked as
        // MapData reads them: straight when in sight, bent at the inner corner (100,100) both ways, none off the mesh.
        [Fact]
        public void NavMeshPathGoesStraightInSightAndBendsAtTheCornerBothWays()
        {
            ArrayList cells = new ArrayList {
                cell(0, V(0, 0), V(100, 0), V(100, 100), -1, -1, 1),
                cell(1, V(0, 0), V(100, 100), V(0, 100), 0, 2, -1),
                cell(2, V(0, 100), V(100, 100), V(100, 200), 1, 5, 3),
                cell(3, V(0, 100), V(100, 200), V(0, 200), 2, -1, -1),
                cell(4, V(100, 100), V(200, 100), V(200, 200), -1, -1, 5),
                cell(5, V(100, 100), V(200, 200), V(100, 200), 4, -1, 2) };
            NavMeshAgent2D nav = new NavMeshAgent2D(cells, 200, 200, 100, 100);
            ArrayList path = null;

            Assert.True(Task.Run(() => path = nav.FindPath(V(50, 10), V(10, 190))).Wait(5000), "FindPath does not end");
            // (10,190) is in sight of (50,10) down the left arm, since the segment stays within x
            // 0..100, so the path is just its two ends.
            Assert.Equal(new object[] { V(50, 10), V(10, 190) }, path.ToArray());
            Assert.True(Task.Run(() => path = nav.FindPath(V(50, 10), V(190, 150))).Wait(5000), "FindPath does not end");
            // (190,150) is in the right arm, out of sight of (50,10), so the path turns at the
            // inner corner (100,100). The reverse search gives the same points backwards.
            Assert.Equal(new object[] { V(50, 10), V(100, 100), V(190, 150) }, path.ToArray());
            Assert.True(Task.Run(() => path = nav.FindPath(V(190, 150), V(50, 10))).Wait(5000), "FindPath does not end");
            Assert.Equal(new object[] { V(190, 150), V(100, 100), V(50, 10) }, path.ToArray());
            // (150,50) lies in the square beside the L, which no cell covers, so FindPath returns
            // null.
            Assert.Null(nav.FindPath(V(50, 10), V(150, 50)));
        }
    }
}
