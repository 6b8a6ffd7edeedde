using UnityEngine;

/// <summary>
/// 登录场景里选服/选角色面板的引用, 由建场景者设置, ServerProxy 读取
/// </summary>
public class GamePanelDll : MonoBehaviour
{
	/// <summary>
	/// Fields only. Nothing here assigns or checks them.
	/// </summary>
	public GameObject serverlistPanel;
	public GameObject rolePanel;
}
