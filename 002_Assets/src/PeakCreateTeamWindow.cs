/*
 * A window for creating a team. initUI lays out a board and title, a name label, and a one-line
 * name input capped at 12 bytes and prefilled with spaces plus localized text. It adds five
 * clickable team icons, team_1 to team_5 named "0" to "4", a preview icon that starts as team_1,
 * and a confirm button wired to changeName. One second after setup, delay installs
 * OnRoleNameValidate on the input, so only CJK ideographs from U+4E00 to U+9FA5, ASCII letters and
 * digits can be typed. changeName strips every space and shows an alert when the name is empty or
 * equals the localized default. It also alerts when the text filter rejects the name or the name
 * contains a backslash.
 */
using Proto;

public class PeakCreateTeamWindow : Window
{
    Button btnSure;
    TextInput nameInput;

    UISprite teamIcon;

    protected override void OnStart()
    {
        initUI();
    }

    private void initUI()
    {
        setSize(485, 315);

        abu.depth = -1;
        UICreate.createUISprite(content, "defaultBaseboard2", 242, -104).SetDimensions(458, 183);
        UICreate.createUIAtlasSimpleBg(this.content.gameObject, UrlManager.ModuleAtlasPath("peakVS", "title_bg"), 245, 14);
        UIAtlasSimpleBg ts = UICreate.createUIAtlasSimpleBg(this.content.gameObject, UrlManager.ModuleAtlasPath("peakVS", "creat"), 256, 16);
        ts.depth = 2;
        UILabel name = UICreate.createNormalLabel(content, "[1b241b]" + LanUtil.getValue(310680) + "[-]", 189, -167, 200, 30, 20);
        name.depth = 2;

        //输入框
        nameInput = UICreate.createInput(content, 129, -127, 315, 30);
        nameInput.setText("          " + LanUtil.getValue("102437"));
        nameInput.maxLines = 1;
        nameInput.maxBytes = 12;

        //5个图标
        for (int i = 0; i < 5; i++)
        {
            // The icons sit 85 units apart from x 76 to 416. The index is stored as the sprite
            // name so the shared onSelect callback receives it through the GameObject.
            UISprite bg = UICreate.createUISprite(content, "single_grid", 76 + i * 85, -63, onSelect);
            bg.name = i.ToString();
            bg.SetDimensions(76, 76);

            UICreate.createUIAtlasSimpleBg(bg.gameObject, UrlManager.ModuleAtlasPath("peakVS", "team_" + (i + 1)), 0, 0).depth = 2;
        }

        UISprite line = UICreate.createUIAtlasSimpleBg(this.content.gameObject, UrlManager.ModuleAtlasPath("peakVS", "line"), 251, -107);
        line.depth = 1;
        line.SetDimensions(439, 2);

        UISprite bg1 = UICreate.createUISprite(content, "single_grid", 76, -150);
        bg1.SetDimensions(76, 76);

        teamIcon = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "team_1"), 76, -150);
        teamIcon.depth = 2;

        btnSure = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310681)), 256, -226, 123, 57, 28);
        btnSure.onClick = changeName;

        // Invoke looks up delay by its string name and calls it after 1 second. Renaming delay
        // would leave no validator installed, without any compile error.
        Invoke("delay", 1);
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        // This runs after the base late-start step and moves the close button to x 470 of the
        // 485-wide window.
        btnClose.transform.localPosition = new UnityEngine.Vector3(470, 0, 0);
    }

    private void delay()
    {
        nameInput.GetComponent<UIInput>().onValidate = OnRoleNameValidate;
    }

    private char OnRoleNameValidate(string text, int charIndex, char addedChar)
    {
        // Under NGUI's onValidate contract, the character is kept when returned and rejected when
        // 0 is returned. Here that means CJK ideographs, A-Z, a-z and 0-9 pass and everything else
        // is dropped.
        if (addedChar >= 0x4e00 && addedChar <= 0x9fa5) return addedChar;
        if (addedChar >= 'A' && addedChar <= 'Z') return addedChar;
        if (addedChar >= 'a' && addedChar <= 'z') return addedChar;
        if (addedChar >= '0' && addedChar <= '9') return addedChar;
        return (char)0;
    }

    private void onSelect(UnityEngine.GameObject go)
    {
    }

    private void changeName(UnityEngine.GameObject go)
    {
        // Replace removes inner spaces too, so "Ab c" becomes "Abc", and the leading spaces of the
        // prefilled text disappear as well.
        string name = nameInput.getText().Replace(" ", "");
        // An input made only of spaces becomes empty after the strip and takes this branch.
        if (name.Length == 0 || name == LanUtil.getValue("102439"))
        {
            //不能修改为空名字
            OperateAlert.getInstance().show(LanUtil.getValue(LanUtil.getValue(310682)));
        }
        else if (FilterText.GetInstance().IsInvalid(name, true, 3) || name.Contains("\\"))
        {
            // This alert's text comes from Lang.getValue, while the empty-name alert above uses
            // LanUtil.
            OperateAlert.getInstance().show(Lang.getValue("100686"));
        }
    }
}
