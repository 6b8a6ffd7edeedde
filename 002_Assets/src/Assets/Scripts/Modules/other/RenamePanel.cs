/*
 * Rename dialog for the item held in data: the player types a name, onSubmit cleans and checks it
 * and sends a rename request, and closeWindow applies the result and closes the panel. data must
 * be set before OnStart runs, since OnStart and the later handlers read data.id. That id chooses
 * between the sChangeRoleNameByCard and sRenameFaction requests. getInstance keeps one live panel,
 * and destroy clears it so the next call builds a fresh one.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
public class RenamePanel : Window
{
    static RenamePanel instance;
    UILabel lblTitle;
    TextInput input;
    UILabel lblTip;
    Button btnValidate;
    Button btnSubmit;
    Button btnCancel;
	public IToolVO data;

    /// <summary>
    /// Holds the last submitted name, which closeWindow reads, so it only holds the new name after
    /// onSubmit has passed its checks.
    /// </summary>
    string name;
    protected override void OnStart()
    {
        z = -500;
        setSize(465, 365);
        transform.localScale = Vector3.one * 1.25f;
        input = UICreate.createInput(gameObject, 0, 0, 100, 30);
        // This text is compared again in onSubmit, so submitting the untouched field sends
        // nothing.
        input.setText(LanUtil.getValue(107540));
        input.setSize(156, 25);
        input.setLocation(140, -133, 0);
        input.maxLines = 1;

        UICreate.createUISprite(gameObject, "titleBg4", 236, -29).SetDimensions(438, 38);
   
        UILabel lblTip1 = UICreate.createLabel(gameObject, LanUtil.getValue(107541), 112, -183, 100, 30, 20);
        lblTip1.color = new Color(0.05490196f, 0.36862746f, 0.6039216f);
        lblTip1.effectStyle = UILabel.Effect.None;

        if(data.id == "204000014")
            lblTitle = UICreate.createLabel(gameObject, LanUtil.getValue(107542), 0, 0, 100, 30, 20);
        else
            lblTitle = UICreate.createLabel(gameObject, LanUtil.getValue(107543), 0, 0, 100, 30, 20);
            
		lblTitle.depth = 2;
		lblTitle.applyGradient = true;
		lblTitle.gradientBottom = new Color(1, 0.7176471f, 0.16862746f);
		lblTitle.effectStyle = UILabel.Effect.Outline;
        lblTitle.pivot = UIWidget.Pivot.Center;
        lblTitle.transform.localPosition = new Vector3(235, -28);
        lblTip = UICreate.createLabel(gameObject, LanUtil.getValue(107544), 154, -115, 100, 30, 20);
        lblTip.gameObject.SetActive(false);
        btnValidate = UICreate.createButton(gameObject, LanUtil.getValue(107545), 358, -146, 154, 56);
        btnValidate.effectStyle(UILabel.Effect.Outline, new Color(0.3764706f, 0.14117648f, 0));
        btnValidate.gameObject.SetActive(false);
        btnSubmit = UICreate.createButton(gameObject, LanUtil.getValue(107546), 147, -278, 154, 56);
        btnSubmit.effectStyle(UILabel.Effect.Outline, new Color(0.3764706f, 0.14117648f, 0));
        btnSubmit.onClick = onSubmit;
        btnCancel = UICreate.createButton(gameObject, LanUtil.getValue(101211), 316, -278, 154, 56);
        btnCancel.effectStyle(UILabel.Effect.Outline, new Color(0.3764706f, 0.14117648f, 0));
        btnCancel.onClick = onClose;
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("pack", 0, 0));

        // Until addEvent runs half a second later, typed input has no length limit and no
        // character check.
        Invoke("addEvent", 0.5f);
    }
    void addEvent() {
        input.uiInput.characterLimit = 6;
        input.uiInput.onValidate = OnRoleNameValidate;
    }
    /// <summary>
    /// Returning '\0' rejects the typed character, so spaces, punctuation and letters outside these
    /// ranges cannot be entered.
    /// </summary>
    char OnRoleNameValidate(string text, int charIndex, char addedChar)
    {
        if (addedChar >= 0x4E00 && addedChar <= 0x9FA5) return addedChar;     //中文
        else if (addedChar >= 'A' && addedChar <= 'Z') return addedChar;        //大写
        else if (addedChar >= 'a' && addedChar <= 'z') return addedChar;        //小写
        else if (addedChar >= '0' && addedChar <= '9') return addedChar;        //数字
        else return '\0';
    }
    void onSubmit(GameObject g) {
        // Color markup and every space are stripped before the checks, so "Ab 12" is sent as
        // "Ab12".
        name = ChatUtil.filterColor(input.getText());
        name = name.Replace(" ", "");
        if (name == LanUtil.getValue(107540)) return;
        // A name the filter rejects, or one containing a backslash, only raises an alert; nothing
        // is sent and the panel stays open.
        if (FilterText.GetInstance().IsInvalid(name, true,3) || name.Contains("\\"))
        {
            OperateAlert.getInstance().show(LanUtil.getValue(100686));
        }
        else
        {
            if (data.id == "204000014")
                AppFacade.getInstance().SendNotification("sChangeRoleNameByCard", new List<string> { data.index.ToString(), name });
            else
                AppFacade.getInstance().SendNotification("sRenameFaction", new List<string> { data.index.ToString(), name });

        }
    }
    /// <summary>
    /// Shows the success message and closes; for the role-name case it also writes name into the
    /// local player data and the display name, so it has to follow a successful onSubmit.
    /// </summary>
    public void closeWindow()
    {
        if (data.id == "204000014")
        {
            OperateAlert.getInstance().show(LanUtil.getValue(107547));
            PlayerData.getInstance().data.nickname = name;
            AppFacade.getInstance().SendNotification("refreshRoleData");
            GlobalVar.player.updateDisplayName(name);
        }
        else
            OperateAlert.getInstance().show(LanUtil.getValue(107548));
        destroy();
    }
    public static RenamePanel getInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject();
            instance = go.AddComponent<RenamePanel>();
            go.name = "RenamePanel";
        }
        return instance;
    }
    public override void destroy()
    {
        base.destroy();
        instance = null;
        // Sends the same menuOpen notification that OnStart sent.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("pack", 0, 0));
    }
} 
