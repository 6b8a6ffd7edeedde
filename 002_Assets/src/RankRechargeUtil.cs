/*
 * Turns a rank-list GameObject into a clickable entry for one player. setData writes two centred
 * labels: the title name plus player name at x -90, and an occupation text at x 57. It also hooks
 * the object's click, which sends "sGetHumanInfo" with the player's objId. OpenOtherPlayerInfo,
 * stored in the OtherPlayerInfo delegate, opens the "otherPlayerInfo" module for the same objId
 * and does not read its argument.
 */
using AssemblyCSharp;
using msg;
using UnityEngine;

public class RankRechargeUtil : MonoBehaviour
{
    public delegate void OpenPlayerInfo(HumanInfoVO vo);
    public OpenPlayerInfo OtherPlayerInfo;

    private Human data;

    void Start ()
    {

    }

    public void setData(Human player, object _data = null)
    {
        data = player;
        OtherPlayerInfo = OpenOtherPlayerInfo;
        // Each call adds another pair of label objects under this GameObject.
        UIEventListener.Get(gameObject).onClick = OtherPlayerClick;
        GameObject ChengwaiObj = UICreate.createGameObject(gameObject, -90, 0, 0);
        string titleName = PlayerTitleManager.GetInstance().GetTitleName(player.title);
        UILabel playerName = UICreate.createLabel(ChengwaiObj.gameObject, titleName + player.name, 0, 0, 100, 30, 20);
        playerName.pivot = UIWidget.Pivot.Center;
        playerName.transform.localPosition = Vector2.zero;
        playerName.color = new Color(60/255f,100/255f,110/255f);
        playerName.effectStyle = UILabel.Effect.None;
        GameObject logObj = UICreate.createGameObject(gameObject, 57, 0, 0);
        string occ;
        // A non-null _data replaces the occupation name looked up from player.occ.
        if (_data == null) { occ = ChangeoccManager.GetInstance().Get0ccName(player.occ); }
        else { occ = _data.ToString(); }
        UILabel logLabel = UICreate.createLabel(logObj.gameObject, occ, 0, 0, 100, 30, 20);
        logLabel.pivot = UIWidget.Pivot.Center;
        logLabel.transform.localPosition = Vector2.zero;
        logLabel.color = new Color(60 / 255f, 100 / 255f, 110 / 255f);
        logLabel.effectStyle = UILabel.Effect.None;
    }
    public void OpenOtherPlayerInfo(HumanInfoVO vo)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("otherPlayerInfo", 0, 0,null, data.objId)); 
    }
    private void OtherPlayerClick(GameObject go)
    {
        AppFacade.getInstance().SendNotification("sGetHumanInfo", data.objId);
    }
}
