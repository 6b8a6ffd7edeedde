/*
 * Global debug switch, off by default, and an unassigned static message callback.
 */
using System;
using UnityEngine;

public class DebugConfig
{
	public delegate void funcDelegate(System.Object b, string type, string ba);

	public static funcDelegate msgFun;
	public DebugConfig ()
	{
	}

	public static bool isDebug=false;
}
