/*
 * Builds a scrollable info panel of nine labels and fills them from a server message. Start
 * creates the background and a ScrollContainer. The labels exist only after the container calls
 * InitLabel through onComplete, so setData does nothing until then. setData writes localized
 * format strings filled with the message's remaining time, experience, chest counts, person count
 * and rate. CountDown lowers myTime on each frame-timer call and writes it into the time label,
 * unregistering itself once it reaches zero.
 */
using UnityEngine;
using Proto;

public class MelverixShenTelvarelShi : MonoBehaviour
{
    public static MelverixShenTelvarelShi instance;

    private UILabel lbl_topTitle;
    private UILabel lbl_leftTime;
    private UILabel lbl_leftExp;
    private UILabel lbl_leftBox;
    private UILabel lbl_leftPeople;
    private UILabel lbl_expPercent;
    private UILabel lbl_blueexp;
    private UILabel lbl_ruleTitle;
    private UILabel lbl_ruleContent;

    private UISprite sprite_bg;

    private GameObject myObj;

    private ScrollContainer container;

    // Use this for initialization
    void Start()
    {
        InitUI();
    }

    private void InitUI()
    {
        gameObject.name = "ShenMelverixTelvarelShi";

        sprite_bg = UICreate.createUISprite(this.gameObject, "task_bg",0,0);
        sprite_bg.SetDimensions(200,224);
        sprite_bg.name = "sprite_bg";
        // Overrides the 0,0 placement above, moving the background 12 units down.
        sprite_bg.transform.localPosition = new Vector3(0,-12,0);

        this.container = UICreate.createScrollContainer(this.gameObject);
        this.container.setLocation(0, 0, 0);
        this.container.dragable = true;
        // The labels are built later, when the container signals completion, not here.
        this.container.onComplete = this.InitLabel;
        this.container.setDepth(11);
    }

    /// <summary>
    /// Seconds shown by CountDown; they fall toward zero and are reset to zero rather than going
    /// negative.
    /// </summary>
    private int myTime = 0;

    private void InitLabel(GameObject go)
    {
        myObj = UICreate.createGameObject(container.content.gameObject, 0, 0, 0);

        // NGUI reads this as a clip area centered at (41, -12.5) with size 286 by 222.
        container.content.baseClipRegion = new Vector4(41, -12.5f, 286, 222);

        lbl_topTitle = UICreate.createLabel(myObj, "", 0, 0, 100, 30);
        lbl_topTitle.pivot = UIWidget.Pivot.Left;
        lbl_topTitle.name = "lbl_topTitle";
        lbl_topTitle.fontSize = 22;
        // The title sits to the right of and above the body labels, with a larger font.
        lbl_topTitle.transform.localPosition = new Vector3(-31, 74, 0);
        lbl_topTitle.color = Color.green;

        // Body labels share a left pivot at x = -94 and step down about 20 units each: 51, 31, 11,
        // -11, -31, -51.
        lbl_leftTime = UICreate.createLabel(myObj, "", 0, 0, 100, 30);
        lbl_leftTime.pivot = UIWidget.Pivot.Left;
        lbl_leftTime.name = "lbl_leftTime";
        lbl_leftTime.transform.localPosition = new Vector3(-94, 51, 0);
        lbl_leftTime.color = Color.red;

        lbl_leftExp = UICreate.createLabel(myObj, "", 0, 0, 100, 30);
        lbl_leftExp.pivot = UIWidget.Pivot.Left;
        lbl_leftExp.name = "lbl_leftExp";
        lbl_leftExp.transform.localPosition = new Vector3(-94, 31, 0);
        // The next four labels reuse this color.
        lbl_leftExp.color = new Color(1.0f, 0.725490196f, 0.133333333f);

        lbl_leftBox = UICreate.createLabel(myObj, "", 0, 0, 100, 30);
        lbl_leftBox.pivot = UIWidget.Pivot.Left;
        lbl_leftBox.name = "lbl_leftBox";
        lbl_leftBox.transform.localPosition = new Vector3(-94, 11, 0);
        lbl_leftBox.color = new Color(1.0f, 0.725490196f, 0.133333333f);

        lbl_leftPeople = UICreate.createLabel(myObj, "", 0, 0, 100, 30);
        lbl_leftPeople.pivot = UIWidget.Pivot.Left;
        lbl_leftPeople.name = "lbl_leftPeople";
        lbl_leftPeople.transform.localPosition = new Vector3(-94, -11, 0);
        lbl_leftPeople.color = new Color(1.0f, 0.725490196f, 0.133333333f);

        lbl_expPercent = UICreate.createLabel(myObj, "", 0, 0, 100, 30);
        lbl_expPercent.pivot = UIWidget.Pivot.Left;
        lbl_expPercent.name = "lbl_expPercent";
        lbl_expPercent.transform.localPosition = new Vector3(-94, -31, 0);
        lbl_expPercent.color = new Color(1.0f, 0.725490196f, 0.133333333f);

        lbl_blueexp = UICreate.createLabel(myObj, "", 0, 0, 100, 30);
        lbl_blueexp.pivot = UIWidget.Pivot.Left;
        lbl_blueexp.name = "lbl_blueexp";
        lbl_blueexp.transform.localPosition = new Vector3(-94, -51, 0);
        lbl_blueexp.color = new Color(1.0f, 0.725490196f, 0.133333333f);

        lbl_ruleTitle = UICreate.createLabel(myObj, "", 0, 0, 100, 30);
        lbl_ruleTitle.pivot = UIWidget.Pivot.Left;
        lbl_ruleTitle.name = "lbl_ruleTitle";
        lbl_ruleTitle.color = Color.green;
        // The rule title sits below the body block, and its content sits lower still at -144.
        lbl_ruleTitle.transform.localPosition = new Vector3(-94, -73, 0);

        lbl_ruleContent = UICreate.createLabel(myObj, "", 0, 0, 100, 30);
        lbl_ruleContent.pivot = UIWidget.Pivot.Left;
        lbl_ruleContent.name = "lbl_ruleContent";
        lbl_ruleContent.transform.localPosition = new Vector3(-94, -144, 0);
        // ResizeHeight with width 265 wraps the rule text at that width and lets the label grow
        // downward to fit.
        lbl_ruleContent.overflowMethod = UILabel.Overflow.ResizeHeight;
        lbl_ruleContent.SetDimensions(265, 100);
        lbl_ruleContent.color = new Color(0, 0.8745098f, 1);
    }

    public void setData(Proto80401501 msg)
    {
        // lbl_topTitle is created in InitLabel along with the others, so its null check shows that
        // none of the labels exist yet.
        if (lbl_topTitle == null) return;
        lbl_topTitle.text = LanUtil.getValue("110547");
        // transSeconds6 turns left_sec into the display text for the format string.
        lbl_leftTime.text = string.Format(LanUtil.getValue("110548"), TimeTransform.getInstance().transSeconds6(msg.left_sec));
        lbl_leftExp.text = string.Format(LanUtil.getValue("110549"), msg.inc_exp);
        // The format takes two values: chests gained so far and the maximum.
        lbl_leftBox.text = string.Format(LanUtil.getValue("110550"), msg.inc_chest,msg.max_chest);
        lbl_leftPeople.text = string.Format(LanUtil.getValue("110551"), msg.first_round_person);
        lbl_expPercent.text = string.Format(LanUtil.getValue("110552"), msg.first_round_rate);
        lbl_blueexp.text = LanUtil.getValue("110553");
        lbl_ruleTitle.text = LanUtil.getValue("110554");
        lbl_ruleContent.text = LanUtil.getValue("110555");
    }

    private void setTimer() 
    {
        FrameTimerManager.getTimer().add(1, 0, CountDown);
    }

    private void CountDown()
    {
        // Starting from myTime 2, successive calls show 1, then 0, and the third call shows 0
        // again and unregisters.
        if(myTime>0)
        {
            --myTime;
            lbl_leftTime.text = string.Format(LanUtil.getValue("110556"), myTime);
        }
        else
        {
            myTime = 0;
            lbl_leftTime.text = string.Format(LanUtil.getValue("110556"), 0);
            FrameTimerManager.getTimer().remove(CountDown);
        }
    }
}
