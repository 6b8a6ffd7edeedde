/*
 * Plain data holder for a fashion item's type, price, part, expiry and display flags, with an
 * empty constructor.
 */
using UnityEngine;
using AssemblyCSharp;
namespace AssemblyCSharp
{
	public class FashionVo{
		public int type;
		public int price = 0;
		public int serverLeftTime;
		public int part;
		public int permant=0;
		public int can_convert=0;
		public int exipre_exist;//标记时装是否过期
		public bool show;
		public int configTime;//限时时装的时间
		public int shop_type = 0;
		
		public FashionVo(){
		}
	}
}
