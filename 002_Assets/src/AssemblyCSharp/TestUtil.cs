/*
 * Console debug hooks. debug maps a command string to an action: it shows the FPS panel, turns on
 * HttpHelper printing, or toggles one SettingVO flag. Unknown commands do nothing.
 */
using System;

namespace AssemblyCSharp
{
	public class TestUtil
	{
		public static void task()
		{
			
		}
		
		public static void fps()
		{
			FpsPanel.getInstance().showWindow();
			FpsPanel.getInstance().gameObject.AddComponent<UIPanel>().depth = 200;
		}

		/// <summary>
		/// 控制台指令扩展
		/// </summary>
		/// <param name="type">Type.</param>
		public static void debug(string type)
		{
			switch(type)
			{
			case "task":
				task();
				break;
			case "fps":
				fps();
				break;
			case "download":
				HttpHelper.isPrint = true;
				break;
			case "zjtx"://主角特效
				// Each of these four commands flips its flag, so issuing the same command twice
				// restores the original setting.
				SettingVO.isShieldSelfEffect = !SettingVO.isShieldSelfEffect;
				break;
			case "trtx"://特任特效
				SettingVO.isShieldEffect = !SettingVO.isShieldEffect;
				break;
			case "fqlx"://法器烈焰
				SettingVO.isShieldLighting = !SettingVO.isShieldLighting;
				break;
			case "zdpz"://战斗配置
				SettingVO.isShieldFightText = !SettingVO.isShieldFightText;
				break;
			}
		}
	}
	
}
