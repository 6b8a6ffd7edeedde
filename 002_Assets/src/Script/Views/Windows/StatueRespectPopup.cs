/*
 * Handles the prompt to worship the city statue. CallShowStatu stores the leader message and
 * places an NPC statue for that leader, choosing the model by sex. ShowRespectWindow creates at
 * most one popup on the main UI. On Start the popup plays a drama chosen by sex and builds its
 * text and buttons only when that drama ends. Confirming sends rRespectStatu; either button
 * destroys the popup, restores movement and reopens the NPC talk menu.
 */
using UnityEngine;

/// <summary>
/// 膜拜王城雄像
/// </summary>
public class StatueRespectPopup : MonoBehaviour
{
    public static StatueRespectPopup instance = null;

    private UILabel text1 = null;
    private UILabel text2 = null;
    private Button confirmBnt = null;
    private Button cancelBnt = null;

    /// <summary>
    /// data is set only when leader_id is nonzero, while myMsg keeps every message; Start uses data
    /// as the gate and myMsg for the sex.
    /// </summary>
    private static Proto.Proto80401402 data = null;
	private static Proto.Proto80401402 myMsg;

    void Start()
    {
        // Without a stored leader no drama plays, initUI never runs and no buttons appear.
        if (data == null) return;
		if(myMsg.sex == 1)
		{
        	DramaPopup.play("10006");
		}else if(myMsg.sex == 2){
			DramaPopup.play("10008");
		}else{
			DramaPopup.play("10009");
		}
        DramaPopup.instance.onPlayEnd = initUI;
    }

    void initUI(GameObject go)
    {
        this.gameObject.AddComponent<UIPanel>().depth = 200;
        // Places the panel near the bottom of the screen, e.g. with fullScreenHeight 640, y =
        // (-640 + 140) / 2 + 35 = -215.
        this.transform.localPosition = new Vector3(0, (-AssemblyCSharp.GlobalVar.fullScreenHeight + 140) / 2f + 35, 0);

        this.text1 = UICreate.createLabel(this.gameObject, "", -165, 20, 100, 30, 20);
        this.text1.color = new Color(1f, 1f, 0f, 1f);
        this.text2 = UICreate.createLabel(this.gameObject, "", -165, -10, 100, 30, 20);

        this.confirmBnt = UICreate.createButton(this.gameObject, LanUtil.getValue(110281), -80, -75, 170, 50, 28);
        this.confirmBnt.onClick = OnButtonClick;
        this.confirmBnt.name = "yes";
        this.confirmBnt.FontSize = 20;
        this.cancelBnt = UICreate.createButton(this.gameObject, LanUtil.getValue(110282), 130, -75, 170, 50, 28);
        this.cancelBnt.onClick = OnButtonClick;
        this.cancelBnt.name = "no";
        this.cancelBnt.FontSize = 20;

        if (this.text2 != null)
        {
            this.text1.text = data.leader_name + LanUtil.getValue(110283);
            this.text2.text = string.Format(LanUtil.getValue(110284), data.leader_name);
        }

        // After half a second, shows the "direction" child of NpcTalkPopup if both exist.
        Invoke("showDirection", 0.5f);

    }

    public static void CallShowStatu(Proto.Proto80401402 msg)
    {
		myMsg = msg;
		// A leader_id of 0 stores no data and adds no statue, although myMsg has already been
		// updated.
		if(msg.leader_id == 0)
		{
			return;
		}

        data = msg;
		AssemblyCSharp.AnData anData = new AssemblyCSharp.AnData();
		anData.roleId = 10000001;//NPC id固定
		anData.kind = AssemblyCSharp.AnKind.NPC;
		anData.nickname = msg.leader_name;
		
		// All three sexes share position (2925, 4507) and direction 45 and differ only in model
		// id; any other sex value leaves these fields at their defaults.
		if(msg.sex == 1)
		{
			anData.px = 2925;
			anData.py = 4507;
			anData.dir = 45;
			anData.cid = "506040003";
		}
		else if(msg.sex == 2)
		{
			anData.px = 2925;
			anData.py = 4507;
			anData.dir = 45;
			anData.cid = "506040004";
		}else if(msg.sex == 3)
		{
			anData.px = 2925;
			anData.py = 4507;
			anData.dir = 45;
			anData.cid = "506040005";
		}

		AssemblyCSharp.ThingUtil.addAnimal(anData);
    }

    public static void ShowRespectWindow()
    {
        // A new popup is created only while instance is null.
        if (instance == null)
            instance = UICreate.create<StatueRespectPopup>(DataUtils.getMainUIGo, 0, 0, 0);
    }

    void showDirection()
    {
        if (NpcTalkPopup.instance != null)
        {
            Transform direcTran = NpcTalkPopup.instance.transform.FindChild("direction");
            if (direcTran != null) direcTran.gameObject.SetActive(true);
        }

    }

    private void OnButtonClick(GameObject go)
    {
        if (go.name == "yes")
        {
            AssemblyCSharp.AppFacade.getInstance().SendNotification("rRespectStatu");
        }

        // Both buttons close the popup; only "yes" sends the worship request.
        GameObject.Destroy(this.gameObject);
        DramaControl.instance.canMove = true;
        AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("npcTalk", -1, 2, null, null));
    }

    private void Destroy()
    {
        // Clears the static state and lets the player move again.
        instance = null;
        data = null;
        DramaControl.instance.canMove = true;
    }
}
