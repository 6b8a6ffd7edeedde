using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 游戏场景 ("test") 的脚本: 启动 PureMVC (AppFacade), 建 GameWorld; 处理主连接收到的消息 (登录场景里由 ServerProxy 处理)
/// </summary>
public class Game : MonoBehaviour
{
	void Start()
	{
		AppFacade.getInstance().startUp();
		new GameWorld().init();
	}

	void FixedUpdate()
	{
		IConnection mainCon = ConnectionManager.getManager().getMainConnection();
		if (mainCon.isConnect())
			mainCon.onBagTimer();
	}
}
