using System;
using UnityEngine;
namespace AssemblyCSharp
{
	internal class MathUtil
	{
		/// <summary>
		/// Degrees per radian, about 57.2958; getAngle(Math.PI / 2) gives 90.
		/// </summary>
		public static double ONE_RADIANS = 180.0d / System.Math.PI;

		/// <summary>
		/// 取两点之间的角度（弧度）
		/// </summary>
		/// <returns>The radians by point.</returns>
		/// <param name="p1">P1.</param>
		/// <param name="p2">P2.</param>
		public static double getRadiansByPoint(Vector2 p1, Vector2 p2) {
			
			// The result lies in [-π, π], measured from +x toward +y; equal points give 0.
			return System.Math.Atan2 (p2.y - p1.y, p2.x - p1.x);
		}

		/// <summary>
		/// 将弧度转换为角度
		/// </summary>
		/// <returns>The angle.</returns>
		/// <param name="radians">Radians.</param>
		public static double getAngle(double radians) {
			return radians * ONE_RADIANS; 
		}

		/// <summary>
		/// 取两点之间的角度（弧度）
		/// </summary>
		/// <returns>The radians by xy.</returns>
		/// <param name="x1">X1.</param>
		/// <param name="y1">Y1.</param>
		/// <param name="x2">X2.</param>
		/// <param name="y2">Y2.</param>
		public static double getRadiansByXY(int x1, int y1, int x2, int y2) {
			
			return System.Math.Atan2 (y2 - y1, x2 - x1);
		}

		/// <summary>
		/// 取两点之间的距离
		/// </summary>
		/// <returns>The distance by two point.</returns>
		/// <param name="p1">P1.</param>
		/// <param name="p2">P2.</param>
		public static double getDistanceByTwoPoint(Vector2 p1, Vector2 p2) {
			// Computed with Mathf.Sqrt in float precision, then widened to double.
			return Mathf.Sqrt ((p2.y-p1.y)*(p2.y-p1.y)+(p2.x-p1.x)*(p2.x-p1.x));
		}
	}
}
