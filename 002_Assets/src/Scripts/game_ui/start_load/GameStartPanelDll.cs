using UnityEngine;

/// <summary>
/// 开始面板的控件引用 (版本号, 开始按钮), 由建场景者设置, StartPanel 读取
/// </summary>
public class GameStartPanelDll : MonoBehaviour
{
	public UILabel lblVersion;
	public UISprite btnStart;
}
