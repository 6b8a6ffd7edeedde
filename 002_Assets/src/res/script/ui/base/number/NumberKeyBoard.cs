/*
 * Runs one shared digit keypad, created on demand by getInstance, whose buttons and labels are
 * assigned from outside. Typed digits build a string shown in showText, with a comma after every
 * three digits counted from the left as they are typed. Confirming strips the commas, copies the
 * digits into outSideLabel and fires confirmHandle; both confirm and close hide the window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NumberKeyBoard : MonoBehaviour
{
    public delegate void ConfirmHandle();

    private static NumberKeyBoard instance;

    public GameObject thisSelf;
    public GameObject btn0, btn1, btn2, btn3, btn4, btn5, btn6, btn7, btn8, btn9, deleteBtn, sureBtn, closeBtn;
    private GameObject inputWindow;

    public UILabel showText, outSideLabel;


    /// <summary>
    /// Digits typed since the last comma, from 0 to 3.
    /// </summary>
    private int charNum = 0;

    private float _x = 0, _y = 0;

    public ConfirmHandle confirmHandle = null;

    private string Inputstr = "";


    /// <summary>
    /// Moves the window under the "Anchor/PopUp" object, adopting its layer, and places it at the
    /// position saved by setLocation before wiring every button.
    /// </summary>
    private void Start()
    {
        GameObject PopUP = GameObject.Find("Anchor/PopUp");
        inputWindow.transform.parent = PopUP.transform;
        inputWindow.layer = PopUP.layer;
        inputWindow.transform.localScale = Vector3.one;
        inputWindow.transform.localPosition = new Vector3(_x, _y, -100);
        UIEventListener.Get(btn0).onClick = numberClick;
        UIEventListener.Get(btn1).onClick = numberClick;
        UIEventListener.Get(btn2).onClick = numberClick;
        UIEventListener.Get(btn3).onClick = numberClick;
        UIEventListener.Get(btn4).onClick = numberClick;
        UIEventListener.Get(btn5).onClick = numberClick;
        UIEventListener.Get(btn6).onClick = numberClick;
        UIEventListener.Get(btn7).onClick = numberClick;
        UIEventListener.Get(btn8).onClick = numberClick;
        UIEventListener.Get(btn9).onClick = numberClick;
        UIEventListener.Get(sureBtn).onClick = sureHandler;
        UIEventListener.Get(deleteBtn).onClick = deleteHandler;
        UIEventListener.Get(closeBtn).onClick = closeHandler;
    }

    /// <summary>
    /// Before Start this only records the position; once the window exists it is also shown and
    /// placed at the z from PopupUtil.lastGayZ.
    /// </summary>
    public void setLocation(float x, float y)
    {
        _x = x;
        _y = y;
        if (inputWindow != null)
        {
            inputWindow.SetActive(true);
            inputWindow.transform.localPosition = new Vector3(x, y, PopupUtil.lastGayZ());
        }
    }


    private void numberClick(GameObject go)
    {
        // The length counts the commas too; "123,456,789" is 11 characters, so one more digit
        // gives "123,456,789,1" and nothing after that is accepted.
        if (Inputstr.Length >= 12)
        {
            return;
        }
        // The button's object name must be its digit, since the name is both parsed and appended.
        int num = Convert.ToInt32(go.name);
        if (num == 0 && Inputstr == "")
        {
            return;
        }
        charNum++;
        // Typing 1, 2, 3, 4 gives "123,4": the fourth digit of a group opens a new group after a
        // comma.
        if (charNum == 4)
        {
            Inputstr = Inputstr + ",";
            charNum = 1;
        }
        Inputstr = Inputstr + go.name;
        showText.text = Inputstr;
    }

    /// <summary>
    /// Replaces the text with the plain number, with no commas, and leaves charNum unchanged.
    /// </summary>
    public void setNum(int num)
    {
        Inputstr = num.ToString();
        showText.text = Inputstr;
    }

    private void deleteHandler(GameObject go)
    {
        if (Inputstr.Length == 1 || Inputstr == "")
        {
            showText.text = "0";
            Inputstr = "";
            charNum = 0;
        }
        else
        {
            // From "123,4", deleting the 4 exposes the comma, so it is removed too and charNum
            // becomes 3, because the group before it is full.
            Inputstr = Inputstr.Remove(Inputstr.Length - 1);
            if (Inputstr.Substring(Inputstr.Length - 1) == ",")
            {
                Inputstr = Inputstr.Remove(Inputstr.Length - 1);
                charNum = 3;
                showText.text = Inputstr;
            }
            else
            {
                charNum--;
                showText.text = Inputstr;
            }
        }
    }

    private void sureHandler(GameObject go)
    {
        string num = "";
        num = Inputstr.Replace(",", "");
        // The digits and confirmHandle are only delivered when outSideLabel is set; the window
        // hides either way.
        if (outSideLabel != null)
        {
            outSideLabel.text = num;
            if (confirmHandle != null) confirmHandle();
        }
        inputWindow.SetActive(false);
    }

    private void closeHandler(GameObject go)
    {
        inputWindow.SetActive(false);
    }

    /// <summary>
    /// The first call creates a new GameObject named "NumberKeyBoard" with this component; later
    /// calls return the same instance.
    /// </summary>
    public static NumberKeyBoard getInstance()
    {
        if (instance == null)
        {
            var obj = new GameObject();
            instance = obj.AddComponent<NumberKeyBoard>();
            obj.name = "NumberKeyBoard";

        }
        return instance;
    }
}
