/*
 * Plain data holder for a title's id, texts, timing, conversion, equip and highlight flags, with
 * an empty constructor.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class TitleVo{
		
		public int id;
		public int index;
		public string desc;
		public string output;
		public string name;
		public int type;
		public int serverLeftTime;
		public int permant=0;
		public int can_convert=0;
		public string prop;
		public int is_current;//是否已经装备
		public int highlight=0;//是否要高亮
		public int act=0;
		
		public TitleVo(){
		}
	}
}
