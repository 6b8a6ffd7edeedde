/*
 * Plain buff record holding a long id, a string eId and integer x and y values.
 */
namespace AssemblyCSharp
{
	internal class BaseBuffData
	{
		public long id;

		public string eId;

		public int x;

		public int y;
	}
}
