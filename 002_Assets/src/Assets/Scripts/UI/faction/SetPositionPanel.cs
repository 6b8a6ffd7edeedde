/*
 * A sub-window for giving a position to the member held in FactionManager.NowFactionMemberCell.
 * Clicking one of three grouped checkboxes named "0", "1" and "3" copies that name into position.
 * Confirm sends schangeLeader for "0" and ssetPosition with the chosen string otherwise, then
 * closes. With nothing chosen, Confirm only shows a float message.
 */
using AssemblyCSharp;
using UnityEngine;

public class SetPositionPanel : SubWindow
{
    /// <summary>
    /// "-1" means no checkbox has been clicked yet; OnBtnClick refuses to confirm in that state.
    /// </summary>
    private string position = "-1";

    protected override void OnStart()
    {
        z = -550;
        InitUI();
    }

    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }

    private void InitUI()
    {
        setSize(620, 420);
        abt = LanUtil.getValue(108227);
        updateReaderQ(3400);

		UISprite boy = UICreate.createUISprite(content, "window_board", 310f, -103f, null, null);
		boy.SetDimensions(584, 332);

        Button ConfirmBtn = UICreate.createButton(content, LanUtil.getValue("108119"),420,-305,
            154, 56, 28);
        ConfirmBtn.name = "ConfirmBtn";
        ConfirmBtn.setDepth(2);
        ConfirmBtn.onClick = OnBtnClick;
	    ConfirmBtn.styleName = "ButtonSure";
        Button CancelBtn = UICreate.createButton(content, LanUtil.getValue("108124"),200,-305,
            154, 56, 28);
        CancelBtn.name = "ConfirmBtn1";
        CancelBtn.setDepth(2);
        CancelBtn.onClick = OnBtnClick;
	    CancelBtn.styleName = "ButtonAutono";

        UILabel art = UICreate.createLabelType(content, "", 101020, 320, 35,
            1, 1, 35);
        art.name = "mes";
        // Needs NowFactionMemberCell and its _FactionMember to be set before this window opens.
        art.text = LanUtil.getValue(108228) + FactionManager.GetInstance().NowFactionMemberCell._FactionMember.name +
                   LanUtil.getValue(108229);
        
        CheckBox ck = UICreate.createCheckBox(content, LanUtil.getValue(108230), 130, -20);
        ck.onClick += OnCheckBoxClick;
        // Each checkbox's name is the position value sent on confirm. For example, clicking the
        // third box sets position to "3", and Confirm sends ssetPosition with "3".
        ck.name = "0";
        ck.groupName = "a";

        ck = UICreate.createCheckBox(content, LanUtil.getValue(108231), 130, -110);
        ck.onClick += OnCheckBoxClick;
        ck.name = "1";
        ck.groupName = "a";

        ck = UICreate.createCheckBox(content, LanUtil.getValue(108233), 130, -200);
        ck.onClick += OnCheckBoxClick;
        ck.name = "3";
        ck.groupName = "a";
    }

    private void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "ConfirmBtn")
        {
            if (position == "-1")
            {
			FloatTextControl.addCenterMulti(LanUtil.getValue(108234));
                return;
            }
            // Choice "0" sends schangeLeader with no argument, not ssetPosition.
            if(position == "0")
            {
                AppFacade.getInstance().SendNotification("schangeLeader");
            }
            else
            {
                AppFacade.getInstance().SendNotification("ssetPosition", position);
            }
            destroy();
        }

        // The cancel button is named ConfirmBtn1, so it fails the first check and closes here
        // without sending anything.
        if (go.transform.name == "ConfirmBtn1")
        {
            destroy();
        }
    }

    private void OnCheckBoxClick(GameObject go)
    {
        position = go.name;
    }
}
