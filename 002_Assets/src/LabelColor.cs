/*
 * Bracketed six-digit hex colour tags for label text markup; the constructor does nothing.
 */
using UnityEngine;

public class LabelColor
{
	public const string WHITE = "[e6e6e6]";
	
	public const string RED = "[ff1400]";
	public const string BLUE = "[00a5ff]";
	public const string ORANGE = "[ff7800]";
	public const string YELLOW = "[ffe600]";
	public const string PANSY = "[ff00f5]";
	public const string GREEN = "[41ff00]";
	public const string FOREST_GREEN = "[46e1b4]";
		
	public LabelColor()
	{
	}
}
