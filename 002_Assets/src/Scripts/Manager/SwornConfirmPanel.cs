/*
 * Shows a Yes/No strip that names the sworn partner and turns the player's choice into an "sSworn"
 * notification. Start resets the PopupUtil counters, records itself as the static instance and
 * plays a drama popup. It passes initUI as the popup's end callback and also calls initUI at once.
 * Any click destroys the panel and sends "menuOpen" to reopen the npcTalk module, whether or not
 * "sSworn" was sent.
 */
using UnityEngine;
using AssemblyCSharp;

public class SwornConfirmPanel : MonoBehaviour {
    public static SwornConfirmPanel instance;
    private UILabel label1;
    private UILabel label2;

    void Start()
    {
        PopupUtil.z = 15;
        PopupUtil.openNum = 0;
        instance = this;
        DramaPopup.play("0");
        DramaPopup.instance.onPlayEnd = initUI;
        initUI(null);
    }

    void initUI(GameObject g)
    {
        gameObject.AddComponent<UIPanel>().depth = 200;
        // Places the strip near the bottom of the screen. For example, with fullScreenHeight 720
        // the y position is (-720 + 140) / 2 + 35 = -255.
        transform.localPosition = new Vector3(0, (-GlobalVar.fullScreenHeight + 140) / 2 +35, 0);

        UILabel lbLabel = UICreate.createLabel(gameObject, string.Format(LanUtil.getValue(110701), SwornUtil.getPartnerName()), -175, 0, 100, 30, 20);
        lbLabel.fontSize = 20;
        label1 = UICreate.createLabel(gameObject, LanUtil.getValue(110396), -115, -45, 100, 30, 20);
        label1.transform.localScale = new Vector3(1.1f, 1.1f, 1);
        label1.name = "Yes";
        label1.depth = 2;

        label2 = UICreate.createLabel(gameObject, LanUtil.getValue(110397), 52, -45, 100, 30, 20);
        label2.transform.localScale = new Vector3(1.1f, 1.1f, 1);
        label2.name = "No";
        label2.depth = 2;

        // The labels get colliders so they can receive clicks. Each 50x50 box is shifted 10 units
        // to the right of its label.
        BoxCollider box = label1.gameObject.AddComponent<BoxCollider>();
        box.center = new Vector3(10, 0, 0);
        box.size = new Vector3(50, 50, 0);
        UIEventListener.Get(label1.gameObject).onClick = onClick;
        box = label2.gameObject.AddComponent<BoxCollider>();
        box.center = new Vector3(10, 0, 0);
        box.size = new Vector3(50, 50, 0);
        UIEventListener.Get(label2.gameObject).onClick = onClick;
    }

    void onClick(GameObject g)
    {
        // Clicks are told apart by the names "Yes" and "No" set in initUI.
        if (g.name == "Yes")
        {
            // Below level 30 only a message is shown and nothing is sent, but the panel still
            // closes below.
            if (PlayerData.getInstance().data.lvl >= 30 )
            {
                if (PlayerData.getInstance().data.teamVo.isLeager)
                {
                    // For a team leader, "sSworn" true is sent only from the callback passed to
                    // the alert, not directly.
                    MyAlert.cancelEnable = true;
                    MyAlert.getInstance().showWindow(LanUtil.getValue(110741), () => {
                        AppFacade.getInstance().SendNotification("sSworn", true);
                    }
                       , "");
                }
                else
                    AppFacade.getInstance().SendNotification("sSworn", true);
            }
            else
                OperateAlert.getInstance().show(LanUtil.getValue(110737));
           
        }
        else AppFacade.getInstance().SendNotification("sSworn", false);
        // The instance is cleared before Destroy, and OnDestroy clears it again when the object is
        // destroyed by other means.
        instance = null;
        Destroy(gameObject);

        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam( "npcTalk", -1, 2));
    }

    void OnDestroy()
    {
        instance = null;
    }
}
