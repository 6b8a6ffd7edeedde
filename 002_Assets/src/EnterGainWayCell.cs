/*
 * A component whose Start does nothing, so attaching it adds no behaviour.
 */
using AssemblyCSharp;
using UnityEngine;

public class EnterGainWayCell : MonoBehaviour
{
	void Start ()
	{
	}
}
