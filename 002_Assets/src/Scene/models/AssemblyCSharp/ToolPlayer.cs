/*
 * A scene object that only takes its frameScript off the frame timer when it is built.
 */
using UnityEngine;
namespace AssemblyCSharp
{
	public class ToolPlayer:ThingPlayer
	{
		public ToolPlayer()
		{
			FrameTimerManager.getInstance().remove(frameScript);
		}
	}
}
