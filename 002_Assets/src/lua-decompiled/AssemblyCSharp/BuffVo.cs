/*
 * Data record for a buff: ids, type values, a count, an end time defaulting to 0, float arguments,
 * text fields and one fixed id constant.
 */
using System.Collections.Generic;

namespace AssemblyCSharp
{
	public class BuffVo
	{
		public const int ID_NIGHT_PROTECT = 60200;

		public int id;
		
		public int resId;

		public int childType;
		
		public int type;

		public int count;
		
		public long endTime = 0;
		
		public List<float> args;
		
		public string name;
		
		public string content;
		
		public string pic;
		
		public string effect;
		
		public string floatTxt;
	}
}
