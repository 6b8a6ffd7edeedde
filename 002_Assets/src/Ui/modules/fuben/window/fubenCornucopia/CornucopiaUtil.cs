using System.Collections.Generic;

namespace AssemblyCSharp
{
	/// <summary>
	/// 聚宝盆副本: 三个盆 (铜/银/金) 的耐久和花费, 飘字数字图的池
	/// </summary>
	public class CornucopiaUtil
	{
		public static int[] naijiuDic = new int[3];	//耐久
		public static int[] moneyDic = new int[3];	//花费 (元宝)

		private static List<NumberImage> numberImagePool = new List<NumberImage>();

		public static void returnToNumberImagePool(NumberImage image)
		{
			image.gameObject.SetActive(false);
			numberImagePool.Add(image);
		}
	}
}
