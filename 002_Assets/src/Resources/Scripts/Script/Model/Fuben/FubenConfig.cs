/*
 * Lazily created singleton that also exposes two static string ids, Single and Double.
 */
using System;
using UnityEngine;
using Proto;
using AssemblyCSharp;

public class FubenConfig
{
	private static FubenConfig instance;
	public FubenConfig ()
	{}

	public static FubenConfig Instance{
		get{
			if (instance == null) {
				FubenConfig cfg = new FubenConfig();
				instance = cfg;
			}
			return instance;
		}
	}

	public static string Single = "10000";
	public static string Double = "10001";
}
