/*
 * Holds the static camera and map settings that the rest of the map code reads. updateMapData
 * copies grid and cell sizes from a parsed MapData and picks slice sizes for the current scene. It
 * then works out how many image slices cover the screen and the map, initializes SceneRange and
 * CameraControl, and calls update. update centers maps smaller than the virtual screen, fills the
 * angle-to-direction table and sets per-step walk lengths. isInitMap turns true only once all of
 * that has run, and currSceneId must already be set because the slice type is looked up from it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
    public class MapConfig
    {

        public static int currSceneId;
        public static int entryId;
        ////Camera
        //正射的角度
        public static int CAM_ANGLE = 32;
        //转换成弧度
        public static double CAM_ANGLE_R = CAM_ANGLE * Math.PI / 180;
        //计算出正弦与正切值
        public static double CAM_SIN = Math.Sin(CAM_ANGLE_R);
        public static float CAM_TAN = (float)Math.Tan(CAM_ANGLE_R);
        public static int CAM_OFFSET_Y = -400;
        public static int CAM_OFFSET_Z = 376;
        /// <summary>
        /// With the defaults this is -400 / tan(32°) + 376 ≈ -640.13 + 376 = -264.13, which the int
        /// cast truncates to -264.
        /// </summary>
        public static int CAM_DIFF_Z = (int)(CAM_OFFSET_Y / Math.Tan(CAM_ANGLE_R) + CAM_OFFSET_Z);


        //Map
        public static int V_width = 960;
        public static int V_height = 640;
        public static int M_width = 0;
        public static int M_height = 0;


        public static float sliceWidth = 272f;	                    //切片宽
        public static float sliceHeight = 423.81f;			        //切片高
        /// <summary>
        /// The second entries are exactly double the first; updateMapData indexes both arrays with
        /// MapUtil.getSliceType, so that value must be 0 or 1.
        /// </summary>
        private static float[] SLICE_WIDTH = new float[] { 272, 544 };
        private static float[] SLICE_HEIGHT = new float[] { 423.81f, 847.62f };
        public static int screenImageCol;
        public static int screenImageRow;
        public static int imageRow = 20;
        public static int imageCol = 20;
        public static int width;                                    //地图宽
        public static int height;                                   //地图高

        public static int cellWidth = 30;
        public static int cellHeight = 30;

        public static Vector2 displayOffset = new Vector2();		//以2边最中间的一个格子为对象的偏移量
        public static bool isInitMap = false;

        public static double cellLen;
        public static double[] walkStepDistance;     //走动距离

        public static void updateScreen()
        {
            // With the defaults, 640 / 423.81 ≈ 1.51 rounds up to 2 rows and 960 / 272 ≈ 3.53
            // rounds up to 4 columns, so a partly visible slice still counts.
            screenImageRow = (int)Math.Ceiling(V_height / (double)sliceHeight);
            screenImageCol = (int)Math.Ceiling(V_width / (double)sliceWidth);
        }

        public static void updateMapData(MapData mapData)
        {
            width = mapData.gridWidth;
            height = mapData.gridHeight;
            cellWidth = mapData.cellWidth;
            cellHeight = mapData.cellHeight;
            // The slice type comes from currSceneId, not from mapData, so the scene id must be set
            // before this call.
            int i = MapUtil.getSliceType(currSceneId);

            sliceHeight = SLICE_HEIGHT[i];
            sliceWidth = SLICE_WIDTH[i];
            screenImageRow = (int)Math.Ceiling(V_height / (double)sliceHeight);
            screenImageCol = (int)Math.Ceiling(V_width / (double)sliceWidth);

            // Same ceiling rule over the whole map: a width of 2000 with 272-wide slices gives
            // 7.35, so 8 columns.
            imageCol = (int)Math.Ceiling(width / (double)sliceWidth);
            imageRow = (int)Math.Ceiling(height / (double)sliceHeight);

            // SceneRange and the camera are initialized before update, and isInitMap is set last,
            // so a reader that sees it true gets fully derived values.
            SceneRange.init(mapData);
            CameraControl.Instance.init();
            update();
            isInitMap = true;
        }

        public static void update()
        {
            //重置偏移量
            if (width < V_width)
            {
                // Integer division centers the map: a width of 800 gives (960 - 800) / 2 = 80.
                displayOffset.x = (V_width - width) / 2;
            }
            else
            {
                displayOffset.x = 0;
            }

            if (height < V_height)
            {
                displayOffset.y = (V_height - height) / 2;
            }
            else
            {
                displayOffset.y = 0;
            }


            //计算角度
            int d;
            // Rebuilds 361 entries keyed by whole degrees from -180 to 180; running update again
            // overwrites the same keys.
            for (int i = -180; i <= 180; i++)
            {
                // Sectors: [-110,-70] up, (-70,-20) up-right, [-20,20] right, (20,70) down-right,
                // [70,110] down, (110,160) down-left, and 160 or more or -160 or less left.
                // Whatever remains, (-160,-110), falls to up-left, so -45 gives up-right and -135
                // gives up-left.
                if (i >= -110 && i <= -70)
                {
                    d = WalkDirection.DIR_U;

                }
                else if (i > -70 && i < -20)
                {
                    d = WalkDirection.DIR_RU;

                }
                else if (i >= -20 && i <= 20)
                {
                    d = WalkDirection.DIR_R;

                }
                else if (i > 20 && i < 70)
                {
                    d = WalkDirection.DIR_RD;

                }
                else if (i >= 70 && i <= 110)
                {
                    d = WalkDirection.DIR_D;

                }
                else if (i > 110 && i < 160)
                {
                    d = WalkDirection.DIR_LD;

                }
                else if (i >= 160 || i <= -160)
                {
                    d = WalkDirection.DIR_L;

                }
                else
                {
                    d = WalkDirection.DIR_LU;

                }

                _directionMap[i] = d;

            }

            // Half the cell diagonal: a 30 by 30 cell gives sqrt(1800) / 2 ≈ 21.21.
            cellLen = Math.Sqrt(Math.Pow(cellWidth, 2) + Math.Pow(cellHeight, 2)) / 2;

            // Nine entries: index 0 is 0, indices 1 and 5 are cellHeight, 3 and 7 are cellWidth,
            // and the even indices 2 to 8 are the half diagonal.
            walkStepDistance = new double[] { 0, cellHeight, cellLen, cellWidth, cellLen, cellHeight, cellLen, cellWidth, cellLen };

        }

        /// <summary>
        /// Returns MathUtil.getAngle's value truncated toward zero to an int.
        /// </summary>
        public static int getDirectionByRadians(double radians)
        {
            int d = (int)MathUtil.getAngle(radians);
            return d;
        }

        public static int getDirectionByPoint(Vector2 p1, Vector2 p2)
        {
            // Coordinates are truncated to ints before the angle is computed, so fractional
            // differences are lost.
            return getDirectionByXY((int)p1.x, (int)p1.y, (int)p2.x, (int)p2.y);
        }

        public static int getDirectionByXY(int x1, int y1, int x2, int y2)
        {
            return getDirectionByRadians(MathUtil.getRadiansByXY(x1, y1, x2, y2));
        }
        /// <summary>
        /// Filled by update; empty until the first map has been loaded.
        /// </summary>
        private static Dictionary<int, int> _directionMap = new Dictionary<int, int>();

    }
}
