/*
 * Draws a half-transparent box listing up to three attackers, each with a green name label and a
 * status label beneath it, plus a red heading for the current defence count. Its data comes only
 * from the static TowardsWelkinVO fields. Start builds the widgets and fills them at once if
 * attackInfoList is set; otherwise it hides the panel until a later UpdateInfo call shows it. The
 * static instance gives other code a handle for calling UpdateInfo or SetVisible.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using UnityEngine;

public class TowardsWelkinInfoPanel : MonoBehaviour
{
    public static TowardsWelkinInfoPanel instance;
    UISprite infoBg;
    UISprite titleSprite;
    UILabel fighterLabel1;
    UILabel statueLabel1;
    UILabel fighterLabel2;
    UILabel statueLabel2;
    UILabel fighterLabel3;
    UILabel statueLabel3;
    UILabel currentLabel;
    List<UILabel> fighterList;
    List<UILabel> statueList;
    public UILabel watchLabel;

    /// <summary>
    /// Status texts come from one comma-separated language string. UpdateInfo maps an attacker
    /// state of 1 to index 0, 2 to index 1, and so on.
    /// </summary>
    string[] statue = LanUtil.getValue(107585).Split(',');

    public TowardsWelkinInfoPanel()
    {
        instance = this;
    }

    void Start()
    {
        // Both lists must exist before InitUI runs, because InitUI appends the three label pairs
        // to them in column order.
        fighterList = new List<UILabel>();
        statueList = new List<UILabel>();
        InitUI();
    }

    private void InitUI()
    {
        //背景
        infoBg = UICreate.createUISprite(gameObject, "black_bg", 600, 155);
        infoBg.type = UISprite.Type.Sliced;
        infoBg.alpha = 0.5f;
        infoBg.depth = 0;
        infoBg.SetDimensions(428, 100);
        infoBg.name = "infoBg";

        //标题
        titleSprite = UICreate.createUISprite(gameObject, "attacker", 475, 180);
        titleSprite.depth = 1;
        titleSprite.SetDimensions(155, 50);
        titleSprite.name = "titleSprite";

        fighterLabel1 = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        fighterLabel1.name = "fighterLabel1";
        fighterLabel1.depth = 2;
        fighterLabel1.color = Color.green;
        fighterLabel1.pivot = UIWidget.Pivot.Center;
        fighterList.Add(fighterLabel1);
        // Columns sit at x 457, 605 and 745. Names sit at y 145 and statuses 25 below at 120, so
        // each pair reads as one column.
        fighterLabel1.transform.localPosition = new Vector3(457, 145);

        statueLabel1 = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        statueLabel1.name = "statueLabel1";
        statueLabel1.depth = 2;
        statueLabel1.pivot = UIWidget.Pivot.Center;
        statueList.Add(statueLabel1);
        statueLabel1.transform.localPosition = new Vector3(457, 120);

        fighterLabel2 = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        fighterLabel2.name = "fighterLabel2";
        fighterLabel2.depth = 2;
        fighterLabel2.color = Color.green;
        fighterLabel2.pivot = UIWidget.Pivot.Center;
        fighterList.Add(fighterLabel2);
        fighterLabel2.transform.localPosition = new Vector3(605, 145);

        statueLabel2 = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        statueLabel2.name = "statueLabel2";
        statueLabel2.depth = 2;
        statueLabel2.pivot = UIWidget.Pivot.Center;
        statueList.Add(statueLabel2);
        statueLabel2.transform.localPosition = new Vector3(605, 120);

        fighterLabel3 = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        fighterLabel3.name = "fighterLabel3";
        fighterLabel3.depth = 2;
        fighterLabel3.color = Color.green;
        fighterLabel3.pivot = UIWidget.Pivot.Center;
        fighterList.Add(fighterLabel3);
        fighterLabel3.transform.localPosition = new Vector3(745, 145);

        statueLabel3 = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        statueLabel3.name = "statueLabel3";
        statueLabel3.depth = 2;
        statueLabel3.pivot = UIWidget.Pivot.Center;
        statueList.Add(statueLabel3);
        statueLabel3.transform.localPosition = new Vector3(745, 120);

        currentLabel = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        currentLabel.name = "currentLabel";
        currentLabel.depth = 2;
        currentLabel.pivot = UIWidget.Pivot.Center;
        currentLabel.fontSize = 22;
        currentLabel.color = Color.red;
        currentLabel.transform.localPosition = new Vector3(680, 175);

        if (TowardsWelkinVO.attackInfoList != null)
        {
            UpdateInfo();
        }
        else
        {
            SetVisible(false);
        }
    }

    public void SetVisible(bool b)
    {
        gameObject.SetActive(b);
    }

    public void UpdateInfo()
    {
        SetVisible(true);
        // Entry i of attackInfoList fills column i, so the list order sets the left-to-right
        // order. This needs Start to have built the label lists first.
        int count = TowardsWelkinVO.attackInfoList.Count;
        for (int i = 0; i < count; i++)
        {
            fighterList[i].text = TowardsWelkinVO.attackInfoList[i].name;
            // Only states 1 to 4 set a status. Any other state leaves the status label holding
            // whatever text it had before.
            if (TowardsWelkinVO.attackInfoList[i].state > 0 && TowardsWelkinVO.attackInfoList[i].state < 5)
                statueList[i].text = statue[TowardsWelkinVO.attackInfoList[i].state - 1];
        }
        // The heading is the config text stored under the defence count as its key, followed by
        // the match size. With defenceCount 3 it shows the config entry for key "3", then "（1V3）".
        currentLabel.text = JsonUtil.getString(TwConfig.getConfig(), TowardsWelkinVO.defenceCount.ToString()) + "（1V" + TowardsWelkinVO.defenceCount + "）";
    }
}
