/*
 * Shows a fail popup with an exit countdown. show marks the dungeon as failed, sets the count to
 * five and registers onFresh with the frame timer. Each onFresh call lowers the count and rewrites
 * the message, and at zero it takes the same exit path as the button. Exiting sends sFubenExit,
 * unregisters the timer and destroys the window, which also clears the singleton so getInstance
 * builds a fresh popup next time.
 */
using AssemblyCSharp;
using UnityEngine;
public class FubenFailPopup : Window
{
    public static FubenFailPopup instance;
    private readonly string desStr = LanUtil.getValue(107419);
    private UILabel desLabel;
    private Button btnExit;
    private int leftCount;
    protected override void OnStart()
    {
        initUI();
        setBGStyle("cellbg1");
        // With the close button hidden, the popup ends only through the exit button or the
        // countdown.
        btnClose.gameObject.SetActive(false);
    }

    private void initUI()
    {
        z = -500;
        setSize(400, 250);
        desLabel = UICreate.createBlackLabel(content, string.Format(desStr, leftCount));
        desLabel.fontSize = 24;
        desLabel.name = "desLabel";
        desLabel.alignment = NGUIText.Alignment.Center;
        desLabel.overflowMethod = UILabel.Overflow.ClampContent;
        desLabel.SetDimensions(415, 200);
        desLabel.transform.localPosition = new Vector3(5, -35, 0f);
        btnExit = UICreate.createButton(content, "button");
        btnExit.setText(LanUtil.getValue(107420));
        btnExit.setLocation(200, -145, -10);
        btnExit.setSize(85, 45);
        btnExit.onClick = onExit;
        btnExit.setDepth(2);

        // A collider far larger than the popup catches clicks around it, so they don't reach the
        // UI behind.
        BoxCollider collider = NGUITools.AddWidgetCollider(content);
        collider.center = new Vector3(0f, 0f, base.transform.localPosition.z + 1f);
        collider.size = new Vector3(1500, 1000, 0f);
    }
    public override void show()
    {
        base.show();
        refreshBg();
        setBGStyle("cellbg1");
        FuBenUtil.isfail = true;
        leftCount = 5;
        FrameTimerManager.getInstance().add(30, leftCount, onFresh);
    }
    private void onExit(GameObject g)
    {
        AppFacade.getInstance().SendNotification("sFubenExit");
        // Unregistering here stops onFresh from running after the window is gone; onFresh itself
        // reaches this path when the count hits zero.
        FrameTimerManager.getInstance().remove(onFresh);
        destroy();
    }
    public override void destroy()
    {
        base.destroy();
        instance = null;
    }
    private void onFresh()
    {
        leftCount--;
        if (desLabel != null)
            desLabel.text = string.Format(desStr, leftCount);
        if (leftCount <= 0)
            onExit(null);
    }
    public static FubenFailPopup getInstance()
    {
        if (instance == null)
        {
            GameObject obj = new GameObject();
            instance = obj.AddComponent<FubenFailPopup>();
            obj.name = "fubenFail";
        }
        return instance;
    }
}
