
namespace AssemblyCSharp
{
	public class NewBieVo
	{
	    /// <summary>
	    /// Settings for one highlighted guide step: the shape and centre of the highlight, where
	    /// the speech text and the arrow sit, and the sounds tied to it.
	    /// </summary>
	    public VoidCallback overCall;
		/// <summary>
		/// 多形对话框类型 0＝长方形 1＝圆形
		/// </summary>
		public int shapeType = 0;
		/// <summary>
		/// 宽
		/// </summary>
		public int w;
		/// <summary>
		/// 高
		/// </summary>
		public int h;

		/// <summary>
		/// 中心点X
		/// </summary>
		public int x;
		/// <summary>
		/// 中心点Y
		/// </summary>
		public int y;
		/// <summary>
		/// 中心点Z
		/// </summary>
		public int z;

		/// <summary>
		/// 文字位置X
		/// </summary>
		public int labX = 0;
		/// <summary>
		/// 文字位置Y
		/// </summary>
		public int labY = 0;

		/// <summary>
		/// 箭头位置X
		/// </summary>
		public int arrowX = 0;
		/// <summary>
		/// 箭头位置Y
		/// </summary>
		public int arrowY = 0;

		/// <summary>
		/// 箭头方向 0＝上 1＝下
		/// </summary>
		public int arrowDir = 0;
		/// <summary>
		/// 说话内容
		/// </summary>
		public string desc;
		/// <summary>
		/// 说话方向 0＝左 1＝右
		/// </summary>
		public int descDir = 0;
		/// <summary>
		/// 是不是需要玩家关闭
		/// </summary>
		public bool isHideExit;

		/// <summary>
		/// 是不是需要播放音效
		/// </summary>
		public string sound;
		/// <summary>
		/// 是不是需要播放窗口隐藏语音
		/// </summary>
		public string exitSound;
		/// <summary>
		/// 语音延时开关
		/// </summary>
		public float delayTime;

	}
}
