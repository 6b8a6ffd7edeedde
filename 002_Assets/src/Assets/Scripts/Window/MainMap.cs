using UnityEngine;

/// <summary>
/// 窗口上的主地图组件: 竞技场窗口 (AreaWindow) 打开时关掉, 关闭时再打开
/// </summary>
public class MainMap : MonoBehaviour
{
}
