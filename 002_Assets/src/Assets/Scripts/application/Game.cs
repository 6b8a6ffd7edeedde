using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 游戏场景 ("test") 的脚本: 处理主连接收到的消息 (登录场景里由 ServerProxy 处理); GameLoader 启动 PureMVC 和 GameWorld
/// </summary>
public class Game : MonoBehaviour
{
	void FixedUpdate()
	{
		IConnection mainCon = ConnectionManager.getManager().getMainConnection();
		if (mainCon.isConnect())
			mainCon.onBagTimer();
	}
}
