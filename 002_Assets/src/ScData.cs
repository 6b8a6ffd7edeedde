/*
 * Scene data with an end point (endX, endY) and a radius; ExitData extends it.
 */
using UnityEngine;

public class ScData:AssemblyCSharp.ThingData
{
	public int endX;
	public int endY;
	public int radius;
	public ScData()
	{
	}
}
