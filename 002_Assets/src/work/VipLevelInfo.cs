/*
 * Plain data for one VIP level, with a list of named perks that each carry an icon and tip text.
 */
using UnityEngine;
using System.Collections.Generic;

public class VipLevelInfo {

	public int level;
	public string msg;
	public string niceImg;
	public List<des> desArr;

	public struct des{
		public string  name;
		public string  icon;
		public string  tipsDes;
	}
}
