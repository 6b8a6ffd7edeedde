/// <summary>
/// 全屏3D特效的数据 (天气, 婚礼, 升级...)
/// </summary>
public class FullScreen3DEffectVO
{
	/// <summary>特效id</summary>
	public string effID;
	/// <summary>显示的秒数, 0: 一直显示</summary>
	public int disposeTime;
}
