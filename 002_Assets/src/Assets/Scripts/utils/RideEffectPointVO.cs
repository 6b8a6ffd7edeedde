/*
 * Describes one effect point on a ride model: hook path, effect names and their rotations.
 */
using UnityEngine;

public class RideEffectPointVO
{
	public int index;
	public string hook;
	public string name;
	public string uiname;
	public Vector3 rote;
	public Vector3 uirote;
}
