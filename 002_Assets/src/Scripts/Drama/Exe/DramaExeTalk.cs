/*
 * Holds only an onOver callback and has no behavior of its own.
 */
using AssemblyCSharp;
using UnityEngine;



public class DramaExeTalk
{
	public UIEventListener.VoidDelegate onOver;
}
