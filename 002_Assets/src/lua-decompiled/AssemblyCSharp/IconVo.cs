/*
 * Pairs a type string with any data object; isRemove starts true.
 */
namespace AssemblyCSharp
{
	public class IconVo
	{
		public string type;
		
		public object data;
		
		public bool isRemove = true;
	}
}
