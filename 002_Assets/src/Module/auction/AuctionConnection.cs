/*
 * Manages the single connection to the auction server. connect first asks the game server for an
 * address and key through C2UTrade, then opens the socket. Once connected, it sends the key for
 * verification and starts a per-frame pump and a periodic pulse. A successful verify calls the
 * stored success callback. delayClose schedules close on the default timer, and a new connect
 * cancels that pending close so an open link can be reused.
 */
using AssemblyCSharp;
using msg;
using rpc;
using idlrpc;
using System;
using UnityEngine;

public class AuctionConnection
{
    public delegate void VoidDelegate();

    private const int CONNECTION_ID = 3;
    private const string CONNECTION_NAME = "AuctionConnection";

    private static AuctionConnection _instance = null;

    private VoidDelegate onLoginSuccessDelegate;

    private Connection connection;

    private String ip;
    private int port;
    private String key;
    private RPCC2TgLogin RPCC2TgLogin;
    private bool isLoginSuccess;

    private bool isInit;

    private AuctionConnection()
    {
        connection = new Connection(ip, port, CONNECTION_NAME, CONNECTION_ID);
    }

    /**
     * 销毁数据
     */
    public void RemoveData()
    {
        _instance = null;
    }

    /**
 * 初始化RPC
 */
    private void initRPC()
    {
        RPCC2TgLogin = ObjectMgr.getRegisterBy("C2TgLogin") as RPCC2TgLogin;
        RPCC2TgLogin.verifyLogin_response = verifyLogin_response;
    }

    /// <summary>
    /// Removing close first cancels any pending delayClose. Without a key or an open socket, a new
    /// key is requested. With an open socket and a confirmed login, the callback runs at once. If
    /// the socket is open but the login is not yet confirmed, nothing runs here;
    /// verifyLogin_response calls the new callback later.
    /// </summary>
    public void connect(VoidDelegate successCallBack)
    {
        FrameTimerManager.getTimer("default").remove(close);
        onLoginSuccessDelegate = successCallBack;
        if (!isInit)
        {
            isInit = true;
            initRPC();
        }
        if (key == null)
        {
            GetConnectKey();
        }
        else if (!connection.isConnect())
        {
            GetConnectKey();
        }
        else if (isLoginSuccess)
        {
            onLoginSuccessDelegate();
        }
    }

    private void GetConnectKey()
    {
        RPCC2UTrade RPCC2UTrade = ObjectMgr.getRegisterBy("C2UTrade") as RPCC2UTrade;
        RPCC2UTrade.requestKey_response = requestKey_response;
        RPCC2UTrade.requestKey_async(10);
    }
    /// <summary>
    /// Schedules close once on the default timer, with 14400 as the delay and 1 as the count. It
    /// does nothing when the socket is already closed.
    /// </summary>
    public void delayClose()
    {
        if (connection.isConnect())
        {
            FrameTimerManager.getTimer("default").add(14400, 1, close);
        }
    }
    /// <summary>
    /// Clears the login flag and the key so the next connect requests a new key, and stops the
    /// frame pump and the pulse started in onConnectSuccess.
    /// </summary>
    private void close()
    {
        isLoginSuccess = false;
        if (connection.isConnect())
        {
            connection.close();
            AuctionConfig.isLink = false;
        }
        key = null;
        FrameTimerManager.getInstance().remove(onFrame);
        FrameTimerManager.getTimer("default").remove(onHeart);
    }

    /// <summary>
    /// The listener is removed first so it fires once per connect, and then the key is sent for
    /// verification. The pump calls connection.onBagTimer, with 1 as its interval, and the pulse
    /// sends pulse_async, with 30 as its interval.
    /// </summary>
    private void onConnectSuccess(System.Object obj)
    {
        MsgUtil.removeEventListener(CONNECTION_NAME);
        RequestTradeLogin tradeLogin = new RequestTradeLogin();

        tradeLogin.key = key;
        RPCC2TgLogin.verifyLogin_async(tradeLogin, 10);
        FrameTimerManager.getInstance().add(1, 0, onFrame, null, -1);
        FrameTimerManager.getTimer("default").add(30, 0, onHeart);
    }

    private void onLoginSuccess()
    {
        isLoginSuccess = true;
        if (onLoginSuccessDelegate != null)
            onLoginSuccessDelegate();
    }

    private void onFrame()
    {
        connection.onBagTimer();
    }

    private void onHeart()
    {
        RPCC2TgLogin.pulse_async(10);
    }

    /// <summary>
    /// On a zero code, stores the address and key and connects. The listener is added before
    /// connecting so it catches the connect event. Any other code leaves key unchanged and runs no
    /// callback.
    /// </summary>
    private void requestKey_response(TradeLogin msg)
    {
        DebugManager.Log("ip:" + msg.ip + "    端口:" + msg.port + "   错误码：" + msg.code);
        if (msg.code == 0)
        {
            ip = msg.ip;
            port = msg.port;
            key = msg.key;
            MsgUtil.addEventListener(CONNECTION_NAME, onConnectSuccess);
            connection.connect(ip, port);
        }
    }

    /// <summary>
    /// Only a zero code marks the login as confirmed and runs the callback.
    /// </summary>
    private void verifyLogin_response(RetCode msg)
    {

        if (msg.code == 0)
        {
            onLoginSuccess();
        }
    }

    public static AuctionConnection instance()
    {
        if (_instance == null)
        {
            _instance = new AuctionConnection();
        }

        return _instance;
    }

    /// <summary>
    /// Exposes the RPC session of the underlying connection.
    /// </summary>
    public rpc.Session session
    {
        get
        {
            return connection.session;
        }
    }
}
