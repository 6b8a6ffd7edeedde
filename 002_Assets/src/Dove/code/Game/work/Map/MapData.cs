/*
 * Parses a big-endian binary map file into grid flags, block indices, optional area indices, a nav
 * mesh and a list of image positions. read moves through the bytes with two cursors: position
 * serves sequential reads and position2 serves reads further ahead in the file. readData picks the
 * cursor through its isPre flag. When isreset is true, navigation cells are built and rest pushes
 * this map into MapConfig before the NavMeshAgent2D is created. The flag getters turn any
 * out-of-range coordinate into -1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
    public class MapData
    {
        /// <summary>
        /// Byte widths that readData understands; any other length yields 0.
        /// </summary>
        private const int LENGTH_INT = 4;
        private const int LENGTH_SHORT = 2;
        private const int LENGTH_BYTE = 1;
        private const int POSITION_START = 0;


        //数据处理
        public int mapId;
        public int cellWidth;
        public int cellHeight;
        public int gridXNum;
        public int gridYNum;
        public int gridWidth;
        public int gridHeight;
        public int connectedPointY;
        public int defaultAreaFlag;
        public List<int[]> gridData = new List<int[]>();
        public List<int[]> areaData = new List<int[]>();
        public List<int[]> blockData = new List<int[]>();
        public NavMeshAgent2D nav;

        public List<Vector2> delList = new List<Vector2>();



        /// <summary>
        /// Scratch buffer reallocated on every readData call and dropped at the end of read.
        /// </summary>
        private byte[] tReadByte;
        /// <summary>
        /// Both cursors must be 0 when read starts; read resets them when it finishes.
        /// </summary>
        private int position = POSITION_START;
        private int position2 = 0;


        public MapData()
        {

        }

        /// <summary>
        /// gridData, blockData and areaData are only appended to here, never cleared, and mapId is
        /// not set by read.
        /// </summary>
        public void read(byte[] br, bool isreset = true)
        {
            //读头
            cellWidth = readData(br, LENGTH_SHORT);
            cellHeight = readData(br, LENGTH_SHORT);
            gridXNum = readData(br, LENGTH_SHORT);
            gridYNum = readData(br, LENGTH_SHORT);
            gridWidth = readData(br, LENGTH_SHORT);
            gridHeight = readData(br, LENGTH_SHORT);
            connectedPointY = readData(br, LENGTH_SHORT);

            position += 40;

            //读文件
            for (int i = 0; i < gridYNum; i++)
            {
                int[] tMapGridList = new int[gridXNum];
                int[] blockIndexs = new int[gridXNum];
                for (int j = 0; j < gridXNum; j++)
                {
                    // The low byte is the grid flag and the high byte the block index: 0x0307
                    // gives flag 7 and block 3. Shorts are signed, so 0x8105 reads as -32507,
                    // giving flag 5 and block -127.
                    int data = readData(br, LENGTH_SHORT);
                    tMapGridList[j] = data & 0xff;
                    blockIndexs[j] = data >> 8;
                }
                gridData.Add(tMapGridList);
                blockData.Add(blockIndexs);
            }

            if (isreset)
            {
                ArrayList navList = new ArrayList();
                // The cell count is read at position, so position now points at the first vertex.
                int tNum = readData(br, LENGTH_INT);
               
                // Links sit after the vertex block (six ints per cell) plus one more int. With
                // tNum = 2, position2 = position + 52, which skips 48 vertex bytes and 4 more
                // bytes.
                position2 = position + (tNum * 6 + 1) * LENGTH_INT;
                
               
                for (int i = 0; i < tNum; i++)
                {
                    // Vertices advance position while links advance position2, so each cell's
                    // vertices and links are read from two tables in step.
                    Cell cell = new Cell(getVec(br), getVec(br), getVec(br));
                    cell.index = i;
                    cell.links[0] = readData(br, LENGTH_INT, false);
                    cell.links[1] = readData(br, LENGTH_INT, false);
                    cell.links[2] = readData(br, LENGTH_INT, false);
                    navList.Add(cell);
                }
                // This runs MapConfig.updateMapData before the nav agent is built, so MapConfig
                // already holds this map's sizes.
                rest();
                nav = new NavMeshAgent2D(navList, gridWidth, gridHeight, 100, 100);


            }
            else
            {
                // Skips the cells without parsing them: 6 vertex ints, 3 link ints and 1 extra int
                // per cell. That leaves position2 at the same offset the other branch reaches, but
                // MapConfig is not updated here.
                int navNum = readData(br, LENGTH_INT);
                position2 = position + (navNum * 9 + 1) * LENGTH_INT;
            }

            // The area block is present only if bytes remain; after a 54-byte gap it stores one
            // unsigned byte per grid cell, row by row.
            if (br.Length > position2)
            {
                position2 += 54;
                for (int i = 0; i < gridYNum; i++)
                {
                    int[] areaIndexs = new int[gridXNum];
                    for (int j = 0; j < gridXNum; j++)
                        areaIndexs[j] = readData(br, LENGTH_BYTE, false);
                    areaData.Add(areaIndexs);
                }
            }

            // Any bytes still left hold a count followed by pairs of big-endian ints, read through
            // position.
            if (position2 != br.Length)
            {
                position = position2;
                int tNum = readData(br, LENGTH_INT);
                delList.Clear();
                for (int i = 0; i < tNum; i++)
                {
                    // C# evaluates arguments left to right, so the first int read becomes x and
                    // the second y.
                    delList.Add(new Vector2(readData(br, LENGTH_INT), readData(br, LENGTH_INT)));
                }
            }


            // Resetting both cursors lets the same instance read another buffer from byte 0.
            position = 0;
            position2 = 0;

            tReadByte = null;
        }

        /// <summary>
        /// Linear scan for an exact match on both coordinates.
        /// </summary>
        public bool isDelImg(int posx,int posy)
        {
            for (int i = 0; i < delList.Count; i++)
            {
                if (delList[i].x == posx && delList[i].y == posy)
                {
                    return true;
                }
            }
            return false;
        }

        private Vector2 getVec(byte[] br)
        {
            Vector2 tmp = new Vector2();
            tmp.x = readData(br, LENGTH_INT);
            tmp.y = readData(br, LENGTH_INT);
            return tmp;
        }

        /// <summary>
        /// Copies length bytes at the chosen cursor and advances that cursor even for unsupported
        /// lengths. The bytes are reversed on little-endian hosts so the file is always read as
        /// big-endian.
        /// </summary>
        private int readData(byte[] byteArr, int length, bool isPre = true)
        {
            int result = 0;

            tReadByte = new byte[length];

            if (isPre)
            {
                Array.Copy(byteArr, position, tReadByte, 0, length);
                position += length;
            }
            else
            {
                Array.Copy(byteArr, position2, tReadByte, 0, length);
                position2 += length;
            }

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(tReadByte);
            }
            switch (length)
            {
                case LENGTH_INT:
                    result = BitConverter.ToInt32(tReadByte, 0);
                    break;
                case LENGTH_SHORT:
                    result = BitConverter.ToInt16(tReadByte, 0);
                    break;
                case LENGTH_BYTE:
                    result = tReadByte[0];
                    break;
                default:

                    break;
            }
            return result;
        }

        /// <summary>
        /// MapConfig.updateMapData also initializes SceneRange and the camera, so calling this
        /// affects global state.
        /// </summary>
        public void rest()
        {
            MapConfig.updateMapData(this);
        }

        public int getFlag(int px, int py)
        {
            int result;
            try
            {
                // An index past either list or row bounds throws and is mapped to -1, which
                // MapNodeType.isWalk reports as not walkable.
                result = gridData[py][px];
            }
            catch (Exception)
            {
                result = -1;
            }

            return result;
        }

        public int getAreaFlag(int px, int py)
        {
            int result;
            try
            {
                result = areaData[py][px];
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        public int getBlockFlag(int px, int py)
        {
            int result;
            try
            {
                result = blockData[py][px];
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        public bool isWalk(int px,int py)
        {
            return MapNodeType.isWalk(getFlag(px, py));
        }

        public bool isWalk(Vector2 pos)
        {
            // Pixels map to cells by integer division with MapConfig's cell size, not this
            // instance's: (95, 40) with 30 by 30 cells checks cell (3, 1).
            return isWalk((int)pos.x / MapConfig.cellWidth, (int)pos.y / MapConfig.cellHeight);
        }

    }
}
