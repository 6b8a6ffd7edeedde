using System.Collections.Generic;
using UnityEngine;
using MiniJSON;
using AssemblyCSharp;

/// <summary>
/// 选服面板 (ServerProxy.serverlistPanel): 从中心服取服务器列表 [{id,name,status,ip,port}], 选服后连接登录服
/// </summary>
public class ServerList : MonoBehaviour
{
    /// <summary>中心服的服务器列表地址</summary>
    public static string LIST_URL = "/api/sdk/game.php/index/serverlist?channel={0}&package={1}";

    /// <summary>当前选中的服 (上方显示)</summary>
    public static ListCell selectCell;
    /// <summary>当前服和进入按钮</summary>
    public GameObject mloginPanel;

    private GameObject listPanel;
    private List<ServerLIstCell> cells = new List<ServerLIstCell>();

    public void loadServerList()
    {
        if (mloginPanel == null)
        {
            mloginPanel = UICreate.createGameObject(gameObject, 0, -150, 0);
            mloginPanel.name = "loginPanel";
            selectCell = UICreate.createGameObject(mloginPanel, 0, 0, 0).AddComponent<ServerLIstCell>();
            UICreate.createUISprite(mloginPanel, "serverStart", 0, -80, onEnter, Loginregister.atlas);
            listPanel = UICreate.createGameObject(gameObject, -160, 200, 0);
        }
        mloginPanel.SetActive(true);
        string url = UrlManager.FIX_HTTP + ServerConfig.center_server + string.Format(LIST_URL, ServerConfig.channel, ServerConfig.market);
        LoadManager.getInstance().LoadJson(url, onListLoaded, null, onListError, null, 2);
    }

    private void onListLoaded(LoadParam param)
    {
        List<object> list = param == null || param.text == null ? null : Json.Deserialize(param.text) as List<object>;
        if (list == null || list.Count == 0)
        {
            TipDialog.Show(Lang.getValue("10003"), null, null, Lang.getValue("10008"), "Cancel", 0, 0);
            return;
        }
        for (int i = 0; i < cells.Count; i++)
            Destroy(cells[i].gameObject);
        cells.Clear();
        string last = PlayerPrefs.GetString("lastServer");
        object select = list[0];
        for (int i = 0; i < list.Count; i++)
        {
            ServerLIstCell cell = UICreate.createGameObject(listPanel, (i % 2) * 320, -(i / 2) * 85, 0).AddComponent<ServerLIstCell>();
            cell.setValue(list[i]);
            cells.Add(cell);
            if (JsonUtil.getString(list[i], "id") == last)
                select = list[i];
        }
        selectCell.setValue(select);
    }

    /// <summary>取不到列表: 同空列表, 提示失败</summary>
    private void onListError(LoadRequest request)
    {
        onListLoaded(null);
    }

    /// <summary>进入: 连接选中服的登录服</summary>
    private void onEnter(GameObject go)
    {
        object data = selectCell.data;
        if (data == null || JsonUtil.getInt(data, "status") == -1) return;
        AudioUtil.playBeginClickBtnSound("btn_1");
        ServerConfig.serverId = JsonUtil.getInt(data, "id");
        ServerConfig.serverNum = ServerConfig.serverId;
        ServerConfig.serverName = JsonUtil.getString(data, "name");
        PlayerPrefs.SetString("lastServer", ServerConfig.serverId.ToString());
        mloginPanel.SetActive(false);
        GameObject.Find("Panel").GetComponent<ServerProxy>().connect(JsonUtil.getString(data, "ip"), JsonUtil.getInt(data, "port"));
    }
}
