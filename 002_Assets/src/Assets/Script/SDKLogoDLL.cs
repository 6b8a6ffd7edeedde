using UnityEngine;

/// <summary>
/// 代码 (dll) 加载完后 CodeUpdate 挂到 codeUpdate 上: 挂上 SDKLogo, 由它显示 logo 后进入更新场景 "AutoUpdate"
/// </summary>
public class SDKLogoDLL : MonoBehaviour
{
	void Start()
	{
		gameObject.AddComponent<SDKLogo>();
	}
}
