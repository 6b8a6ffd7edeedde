/*
 * Builds one ranking row for a player: setData stores the msg.Human, adds a name label (title text
 * plus name) and an occupation label as positioned children, and hooks a click on the row. The
 * click sends "sGetHumanInfo" with the stored objId, and OpenOtherPlayerInfo sends a "menuOpen"
 * request for the other-player panel with that same objId. Both handlers read data, so setData
 * must run before either one fires.
 */
using UnityEngine;

public class RankUtil : MonoBehaviour {
    public delegate void OpenPlayerInfo(HumanInfoVO vo);
    public OpenPlayerInfo OtherPlayerInfo;
    private msg.Human data;
    void Start () {
	
    }

    /// <summary>
    /// When _data is given, its ToString text is shown as the occupation instead of the name looked
    /// up from player.occ.
    /// </summary>
    public void setData(msg.Human player,object _data = null)
    {
        data = player;
        OtherPlayerInfo = OpenOtherPlayerInfo;
        UIEventListener.Get(gameObject).onClick = OtherPlayerClick;
        GameObject child1 = UICreate.createGameObject(gameObject, -115, 0, 0);
        string title = PlayerTitleManager.GetInstance().GetTitleName(player.title);
        UILabel labName = UICreate.createLabel(child1.gameObject, title+player.name,0, 0, 100, 30, 20);
        labName.pivot = UIWidget.Pivot.Center;
        labName.transform.localPosition = Vector2.zero;
        labName.color = new Color(0.23529412f, 0.39215687f, 0.43137255f);
        labName.effectStyle = UILabel.Effect.None;

        GameObject child2 = UICreate.createGameObject(gameObject, 57, 0, 0);
        string occname;
        if (_data == null) 
        {
             occname = ChangeoccManager.GetInstance().Get0ccName(player.occ);
        }
        else
        {
            occname = _data.ToString();
        }
        UILabel labOcc = UICreate.createLabel(child2.gameObject, occname, 0, 0, 100, 30, 20);
        labOcc.pivot = UIWidget.Pivot.Center; ;
        labOcc.transform.localPosition = Vector2.zero;
        labOcc.color = new Color(0.23529412f, 0.39215687f, 0.43137255f);
        labOcc.effectStyle = UILabel.Effect.None;
    }

    public  void OpenOtherPlayerInfo(HumanInfoVO vo)
    {
        // The vo argument is not read; the panel is picked only by the objId of the player stored
        // in setData.
        AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("otherPlayerInfo", 0, 0, null, data.objId));
    }
    void OtherPlayerClick(GameObject go)
    {
        AssemblyCSharp.AppFacade.getInstance().SendNotification("sGetHumanInfo", data.objId);
    }
}
