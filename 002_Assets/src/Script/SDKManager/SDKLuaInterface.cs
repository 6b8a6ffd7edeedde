using UnityEngine;
using MiniJSON;

/// <summary>
/// 供lua调用SDK接口
/// </summary>
public class SDKLuaInterface
{
    /// <summary>
    /// 支付窗口弹出
    /// </summary>
    /// <param name="rmbNum">支付的金额</param>
    /// <param name="waresid">道具ID</param>
    public static void StartWork(int rmbNum,int waresid=0)
    {
        // A payment requested from Lua before SDKInterface.Create has run is dropped silently.
        if (SDKInterface.Instance != null)
        {
            SDKInterface.Instance.StartWork(rmbNum,waresid);
        }
    }

    /// <summary>
    /// 发送来自Lua的自定SDK消息
    /// </summary>
    /// <param name="message"></param>
    /// <param name="param"></param>
    public static void SendMessage(string message,string param)
    {
        SDKInterface.SendMessage(message,param);
    }
}
