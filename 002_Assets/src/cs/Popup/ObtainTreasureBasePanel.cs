using System;
using UnityEngine;
using Object = UnityEngine.Object;
using AssemblyCSharp;
using msg;

/// <summary>
/// Base panel whose two virtual hooks do nothing unless a subclass overrides them.
/// </summary>
public class ObtainTreasureBasePanel : BasePanel
{
	internal virtual void refreshInfo(msg.BossList bl)
	{

	}

	internal virtual void updateBaseInfo()
	{

	}

}
