/*
 * Finds paths across a 2D navigation mesh of cells that each have three sides and three neighbour
 * links. The constructor files every cell into each block of a coarse grid that its bounding box
 * overlaps, so FindClosestCell only tests the cells of one block. FindPath locates the start and
 * end cells and runs BuildPath, which searches outward from the end cell until the start cell is
 * popped. GetPath then follows the parent chain from the start cell and uses a funnel
 * (GetFurthestWayPoint) to reduce it to corner points. The open heap, the closed list and the
 * fields stored on each cell are reused by every search, and the static session id tells fresh
 * cell data from stale.
 */
using System;
using System.Collections;
using UnityEngine;

public class NavMeshAgent2D
{
	/// <summary>
	/// Heap ordering: the lower cost m_f comes first, and ties are broken by m_h; a result of 0
	/// means the two cells are equal.
	/// </summary>
	public int CellCompare(System.Object a, System.Object b) 
	{ 
		Cell c1 = (Cell) a;
		Cell c2 = (Cell) b;
		
		int f = c1.m_f - c2.m_f;
		
		if ( f != 0 )
			return f;
		
		return System.Convert.ToInt32(c1.m_h -c2.m_h);
	} 
	
	public static float EPSILON = 0.000001f;
	private static int pathSessionId = 0;
	private int m_mapWidth = 0;
	private int m_mapHeight = 0;
	private int m_blockPerWidth = 0;
	private int m_blockPerHeight = 0;
	
	private int m_blockWidth  = 0;
	private int m_blockHeight = 0;
	
	
	private ArrayList m_cellVector;
	private Heap m_openList;
	private ArrayList m_closeList;
	
	private ArrayList m_indexCells;
	
	public NavMeshAgent2D(ArrayList cellVector, int mapWidth, int mapHeight, int blockPerWidth, int blockPerHeight)
	{
		m_cellVector = cellVector;
		
		m_openList = new Heap(m_cellVector.Count, new HeapCompare(this.CellCompare));
		m_closeList = new ArrayList();
		
		m_mapWidth = mapWidth;
		m_mapHeight = mapHeight;
		m_blockPerWidth = blockPerWidth;
		m_blockPerHeight = blockPerHeight;
		
		// Ceiling division, with blockPerWidth used as the block size in map units. For example,
		// width 100 with size 30 gives 3 + 1 = 4 block columns.
		m_blockWidth = (m_mapWidth / m_blockPerWidth) + ((m_mapWidth % m_blockPerWidth > 0) ? 1 : 0);
		m_blockHeight = (m_mapHeight / m_blockPerHeight) + ((m_mapHeight % m_blockPerHeight > 0) ? 1 : 0);
		
		m_indexCells = new ArrayList();
		
		int size = m_blockWidth * m_blockHeight;
		for(int i = 0; i < size; ++i)
			m_indexCells.Add(new ArrayList());
		
		foreach(Cell cell in m_cellVector)
		{
			Vector2 minPt = cell.minPoint();
			Vector2 maxPt = cell.maxPoint();
			
			// Converts the cell's bounding box to block coordinates and clamps it into the grid.
			// For example, x from 25 to 65 with size 30 gives columns 0 through 2, and the cell is
			// added to each of them.
			int bLeft = (System.Convert.ToInt32(minPt.x) / m_blockPerWidth);
			int bT = (System.Convert.ToInt32(minPt.y) / m_blockPerHeight);
			int bRight = (System.Convert.ToInt32(maxPt.x) / m_blockPerWidth);
			int bBottom = (System.Convert.ToInt32(maxPt.y) / m_blockPerHeight);
			
			if (bLeft < 0)			bLeft = 0;
			if (bRight < 0)			bRight = 0;
			if (bT < 0)				bT = 0;
			if (bBottom < 0)		bBottom = 0;
			
			if (!(bLeft < m_blockWidth))	bLeft = m_blockWidth - 1;
			if (!(bRight < m_blockWidth))	bRight = m_blockWidth - 1;
			if (!(bT < m_blockHeight))		bT = m_blockHeight - 1;
			if (!(bBottom < m_blockHeight))	bBottom = m_blockHeight - 1;
			
			for (int row = bLeft; row <= bRight; ++row)
			{
				// row walks x and col walks y, so the flat index is y * m_blockWidth + x.
				for (int col = bT; col <= bBottom; ++col)
					(m_indexCells[col * m_blockWidth + row] as ArrayList).Add(cell);
			}
		}
		
	}
	
	public Cell GetCell(int index)
	{
		return (Cell)m_cellVector[index];
	}
	
	int ToBlockX(Vector2 pt)
	{
		return System.Convert.ToInt32(pt.x) / m_blockPerWidth;
	}
	
	int ToBlockY(Vector2 pt)
	{
		return System.Convert.ToInt32(pt.y) / m_blockPerHeight;
	}
	
	int ToCellBlockIndex(Vector2 pt)
	{
		return ToBlockY(pt) * m_blockWidth + ToBlockX(pt);
	}
	
	/// <summary>
	/// Returns the first indexed cell that contains pt, or null when the block index is out of
	/// range or no cell contains the point.
	/// </summary>
	public Cell FindClosestCell(Vector2 pt)
	{
		int index = ToCellBlockIndex(pt);
		
		if (index < 0 || index >= m_indexCells.Count)
			return null;
		
		ArrayList cells = m_indexCells[index] as ArrayList;
		
		foreach (Cell cell in cells)
		{
			if (cell.IsPointIn(pt))
				return cell;
		}
		
		return null;
	}
	
	public ArrayList FindPath(Vector2 startPoint, Vector2 endPoint)
	{
		DateTime sTime = DateTime.Now;
		
		// A new id per search lets BuildPath treat cells stamped with an older id as unvisited,
		// without resetting every cell.
		pathSessionId ++;
		
		Vector2	 sPos = new Vector2(startPoint.x, startPoint.y);
		Vector2	 ePos = new Vector2(endPoint.x, endPoint.y);
		
		Cell startCell = FindClosestCell(sPos);
		Cell endCell = FindClosestCell(ePos);
		
		if (startCell == null || endCell == null)
		{
			Debug.Log("no path");
			return null;
		}
		
		ArrayList path = null;
	
		// When both points lie in one cell, the path is a straight segment from start to end.
		if (startCell == endCell)
		{
			path = new ArrayList();
			path.Add(sPos);
			path.Add(ePos);
		}
		else
			path = BuildPath (startCell, sPos, endCell, ePos);
		
		
		TimeSpan t = DateTime.Now - sTime;
		
		return path;
	}
	
	public  ArrayList BuildPath(Cell startCell, Vector2 startPos, Cell endCell, Vector2 endPos)
	{
		m_openList.Clear();
		m_closeList.Clear();
		
		// The search runs from the end toward the start, so parent links later lead from the start
		// cell to the end cell. The heap holds only this entry, so setting its key after Put does
		// not change the order.
		m_openList.Put(endCell);
		endCell.m_f = 0;
		endCell.m_h = 0;
		endCell.m_isOpen = false;
		endCell.m_parent = null;
		endCell.m_sessionId = pathSessionId;
		
		bool isFoundPath = false;
		
		// Stops after 3000 closed cells. If the start cell has not been reached by then, the
		// method returns null.
		while(m_openList.count > 0 && m_closeList.Count < 3000)
		{
			Cell cell = m_openList.Pop() as Cell;
			m_closeList.Add(cell);
			
			cell.m_isOpen = false;
			if (cell.Equals(startCell))
			{
				isFoundPath = true;
				break;
			}
			
			int n = -1;
			Cell link = null;
			
			for(int i = 0; i < 3; ++i)
			{
				//getlink
				n = cell.links[i];
				// A negative link means that side has no neighbour.
				if (n < 0)
					continue;
				
				link = m_cellVector[n] as Cell;
				if (link == null)
					continue;
				
				// The neighbour is first seen in this session, so its parent, heuristic and cost
				// are set here.
				if (link.m_sessionId != endCell.m_sessionId)
				{
					//initialize cell
					link.m_sessionId = endCell.m_sessionId;
					link.m_parent = cell;
					link.m_isOpen = true;
					
					link.ComputeHeuristic(startPos);
					
					// With no arrival wall, the cost is the distance from endPos to the shared
					// side. Otherwise the neighbour's stored wall distance, chosen by |i - arrival
					// wall| (0 to 2), is added to the current cost.
					if (cell.m_arrivalWall == -1)
						link.m_f = Mathf.Abs(System.Convert.ToInt32(cell.GetSide(i).SignedDistance(endPos)));
					else
						link.m_f = cell.m_f + System.Convert.ToInt32(link.m_wallDistance[Mathf.Abs(i - cell.m_arrivalWall)]);
					
					m_openList.Put(link);
					
					link.SetAndGetArrivalWall(cell.index);
				}
				else
				{
					// Closed cells are final and are not relaxed again.
					if (!link.m_isOpen)
					{
						link = null;
						continue;
					}
					
					int score = cell.m_f + System.Convert.ToInt32(link.m_wallDistance[Mathf.Abs(i- cell.m_arrivalWall)]);
					if (score < link.m_f)
					{
						link.m_f = score;
						link.m_parent = cell;
						
						link.SetAndGetArrivalWall(cell.index);
					}
				}
			}
		}
		
		if (isFoundPath)
			return GetPath(startPos, endPos);
		
		return null;
	}
	
	ArrayList GetPath(Vector2 start, Vector2 end)
	{
		if (m_closeList.Count <= 0)
			return null;
		
		ArrayList path = new ArrayList();
		path.Add(new Vector2(start.x, start.y));
		
		// After a successful search, the last closed cell is the start cell. A null parent means
		// start and end share a cell.
		Cell cell = m_closeList[m_closeList.Count - 1] as Cell;
		
		if (cell.m_parent == null)
		{
			path.Add(new Vector2(end.x, end.y));
			return path;
		}
		
		WayPoint wayPoint = new WayPoint(cell, start);
		
		// Each step advances to the next visible corner until the end point itself is returned.
		while(wayPoint.position != end)
		{
			wayPoint = GetFurthestWayPoint(wayPoint, end);
			path.Add(new Vector2(wayPoint.position.x, wayPoint.position.y));
		}
		
		return path;
	}
	
	WayPoint GetFurthestWayPoint(WayPoint wayPoint, Vector2 end)
	{
		// Returns end at once when the cell has no arrival wall.
		if (wayPoint.cell.m_arrivalWall == -1)
			return new WayPoint(wayPoint.cell, end);
		
		
		Vector2 funnelEnd = wayPoint.position;
		
		Cell cell = wayPoint.cell;
		Cell leftCell = cell;
		Cell rightCell = cell;
		
		// The funnel starts at the current position, and its two edges run through the endpoints
		// of the arrival wall.
		Line2D side = cell.GetSide(cell.m_arrivalWall);
		
		Vector2 leftPos = side.pointA();
		Vector2 rightPos = side.pointB();
		
		Line2D leftLine = new Line2D(funnelEnd, leftPos);
		Line2D rightLine = new Line2D(funnelEnd, rightPos);
		
		while (cell.m_parent != null)
		{
			cell = cell.m_parent;
			
			Vector2 pLeftPos;
			Vector2 pRightPos;
			
			// At the last cell both sides collapse onto end, so the final step tests whether end
			// is visible.
			if (cell.m_parent == null)
			{
				pLeftPos = end;
				pRightPos = end;
			}
			else
			{
				side = cell.GetSide(cell.m_arrivalWall);
				
				pLeftPos = side.pointA();
				pRightPos = side.pointB();
			}
			
			if (leftPos != pLeftPos)
			{
				// The new left point has crossed the right edge, so the funnel closes and the
				// right corner becomes the next waypoint.
				if (rightLine.ClassifyPoint(pLeftPos) == PointClassification.LEFT)
					return new WayPoint(rightCell, rightPos);
				
				// The funnel narrows only when the point does not lie outside the current left
				// edge. Re-setting pointA keeps the apex fixed.
				if (leftLine.ClassifyPoint(pLeftPos) != PointClassification.RIGHT)
				{
					leftPos = pLeftPos;
					leftCell = cell;
					
					leftLine.SetPointA(leftLine.pointA());
					leftLine.SetPointB(leftPos);
				}
			}
			
			if (rightPos != pRightPos) {
				if (leftLine.ClassifyPoint(pRightPos) == PointClassification.RIGHT)
					return new WayPoint(leftCell, leftPos);
				
				if (rightLine.ClassifyPoint(pRightPos) != PointClassification.LEFT) 
				{
					rightPos = pRightPos;
					rightCell = cell;
					
					rightLine.SetPointA(rightLine.pointA());
					rightLine.SetPointB(rightPos);
				}
			}
		}
		
		// Reaching this line means end was never blocked, so it is directly reachable.
		return new WayPoint(wayPoint.cell, end);
	}
	
	/// <summary>
	/// Lists cells from the last closed cell along the parent chain, which runs start to end after
	/// a found path.
	/// </summary>
	ArrayList GetCellPath()
	{
		ArrayList cellPath = new ArrayList();
		
		Cell cell = m_closeList[m_closeList.Count - 1] as Cell;
		cellPath.Add(cell);
		
		while (cell.m_parent != null)
		{
			cellPath.Add(cell.m_parent);
			cell = cell.m_parent;
		}
		
		return cellPath;
	} 
	
	private static void ConstructCellLinks(Cell currCell, ArrayList cellList)
    {
        // A null list links nothing. Each cell that CheckAndLink rejects is logged.
        if( cellList == null ){
            return;
        }
		
		foreach(Cell cell in cellList){
			 if( !currCell.CheckAndLink(cell))
				Debug.Log("ERROR!!!currCell: " + currCell.ToString() + "can't Link Cell:" + cell.ToString());
		}
    }
}
