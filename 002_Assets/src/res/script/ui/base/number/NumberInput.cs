/*
 * Shows a modal numeric keypad above a dimmed background and passes the typed value to the static
 * confirmHandle when OK is pressed. Callers set the static isPassWard and confirmHandle around
 * opening the window. In password mode the display shows one star per digit while the digits
 * gather in the static Pwd, and the handler receives 0. Delete trims the display and, in password
 * mode, Pwd. After OK, destroy is run through FrameTimerManager; it puts the shared background
 * back where OnStart found it and clears confirmHandle.
 */
using System.Collections.Generic;
using UnityEngine;

public class NumberInput : HintWindow
{
    /// <summary>
    /// Static, so only one pending receiver exists at a time; it is cleared in destroy.
    /// </summary>
    public static IntCallback confirmHandle;

    private const int NUMBER_SPACE = 90;

    private UILabel inputText;

    private List<Button> btnList = new List<Button>();

    private int numberTime = 0;

    /// <summary>
    /// Nine nines, the value shown once a tenth digit is pressed; it fits in an int, so int.Parse
    /// on OK cannot overflow.
    /// </summary>
    private int maxNumber = 999999999;

    public static bool isPassWard = false;

    private Vector3 TransparentPos;

    public static string Pwd;

    protected override void OnStart()
    {
        z = -1400;
        gameObject.name = "numberInput";
        // Saves the shared background's position before moving it behind this window, so destroy
        // can restore it.
        TransparentPos = PopupUtil.GetTransparent().transform.localPosition;
        PopupUtil.SetTransparentBgZ(-650);
        InitUI();
        numberTime = 1;
        updateReaderQ(3715);
    }

    public override void destroy()
    {
        // Removes the delayed call that OK registered, so destroy runs only once even when called
        // directly.
        FrameTimerManager.getInstance().remove(destroy);
        base.destroy();
        PopupUtil.GetTransparent().transform.localPosition = TransparentPos;
        confirmHandle = null;
    }


    private void InitUI()
    {
        setSize(290, 410);
        setParentDepth(getParentDepth() + 520);

        UISprite board1 = UICreate.createUISprite(content, "board9", 185, 75);
        board1.type = UISprite.Type.Sliced;
        board1.SetDimensions(260, 50);

        inputText = UICreate.createLabel(board1.gameObject, "0", 0, 0, 100, 30, 20);
        inputText.fontSize = 30; 
        inputText.name = "inputText";
        inputText.pivot = UIWidget.Pivot.Right;
        inputText.transform.localPosition = new Vector3(120, 0, 0);
        if (isPassWard)
        {
            inputText.text = LanUtil.getValue(310106);
        }

        // Lays out a 3-column grid 90 apart and 80 down: rows 7 8 9, 4 5 6 and 1 2 3, then 0 at
        // the left of a fourth row, with delete and OK beside it at y -240. Each button's name is
        // its digit, which OnNumberClick appends.
        for (int i = 1; i <= 10; i++)
        {
            int x = 95 + (i - 1) % 3 * NUMBER_SPACE;
            int y = -((i - 1) / 3) * 80;
            string str = i.ToString();
            switch (i)
            {
                case 1:
                    str = "7";
                    break;
                case 2:
                    str = "8";
                    break;
                case 3:
                    str = "9";
                    break;
                case 7:
                    str = "1";
                    break;
                case 8:
                    str = "2";
                    break;
                case 9:
                    str = "3";
                    break;
                case 10:
                    str = "0";
                    break;
            }
            Button btn = UICreate.createButton(content, str, x, y, 154, 56, 35);
            btn.styleName = "ButtonCheng";
            btn.onClick = OnNumberClick;
            btn.setSize(81, 71);
            btn.name = str;
        }
        Button btnCancel = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310107)), 185, -240, 154, 56, 24);
        btnCancel.onClick = OnClick;
        btnCancel.styleName = "ButtonCheng";
        btnCancel.setSize(81, 71);
        btnCancel.name = "del";

        Button btnOk = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310108)), 275, -240, 154, 56, 24);
        btnOk.name = "ok";
        btnOk.styleName = "ButtonInputOK";
        btnOk.onClick = OnClick;
        btnOk.setSize(81, 71);
        btnOk.setDepth(101);
        if (isPassWard)
        {
            setSize(370, 400);
            UILabel _label1 = UICreate.createLabel(content, LanUtil.getValue(310109), 14, -280, 100, 30, 20);
            _label1.spacingY = 10;
        }
    }

    // 按钮按下的时候的效果
    private void ButtonPress(GameObject go, bool state)
    {
        if (state)
        {
            go.GetComponent<UISprite>().color = new Color(1, 1, 0.5f);
        }
        else
        {
            go.GetComponent<UISprite>().color = Color.white;
        }
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        bg.spriteName = "tips";
        content.transform.localPosition = new Vector2(-185, 90);
    }


    /// <summary>
    /// Branches on the button name that InitUI assigned, "del" or "ok".
    /// </summary>
    private void OnClick(GameObject go)
    {
        switch (go.name)
        {
            case "del":
                string num = inputText.text;
                // The password shrinks only while the display shows stars and not the placeholder
                // text.
                if (isPassWard && num != LanUtil.getValue(310106) && !string.IsNullOrEmpty(Pwd))
                {
                    Pwd = Pwd.Substring(0, Pwd.Length - 1);
                }
                // A display with one character, or empty, returns to "0" or to the placeholder,
                // never to an empty label.
                if (num.Length < 2)
                {
                    if (isPassWard)
                    {
                        inputText.text = LanUtil.getValue(310106);
                    }
                    else
                    {
                        inputText.text = "0";
                    }
                }
                else
                {
                    int currentLength = num.Length - 1;
                    // numberTime goes up with each appended digit; when a delete brings it to
                    // zero, two characters are removed and the counter restarts at 3.
                    if (!isPassWard && (--numberTime) == 0)
                    {
                        currentLength--;
                        numberTime = 3;
                    }
                    inputText.text = num.Substring(0, currentLength);
                }
                break;
            case "ok":
                int value = 0;
                if (!isPassWard)
                {
                    // Digit input caps the text at nine characters, so it always parses; in
                    // password mode the handler gets 0 and the digits stay in Pwd.
                    value = int.Parse(inputText.text);
                }
                if (confirmHandle != null) confirmHandle(value);
                FrameTimerManager.getInstance().add(1, 0, destroy);
                break;
        }
    }

    private void OnNumberClick(GameObject number)
    {
        if (isPassWard)
        {
            // The display is capped at nine stars; a tenth digit is dropped from both the stars
            // and Pwd.
            if (inputText.text.Length > 8)
            {
                inputText.text = "*********";
            }
            else
            {
                // The first digit replaces the placeholder text with a single star.
                if (inputText.text == LanUtil.getValue(310106))
                {
                    inputText.text = "*";
                    Pwd = Pwd + number.name;
                }
                else
                {
                    inputText.text = inputText.text + "*";
                    Pwd = Pwd + number.name;
                }
            }
        }
        else
        {
            if (inputText.text.Length > 8)
            {
                inputText.text = maxNumber.ToString();
            }
            else if (inputText.text == "0")
            {
                inputText.text = number.name;
            }
            else
            {
                numberTime++;
                inputText.text = inputText.text + number.name;
            }
        }
    }
}
