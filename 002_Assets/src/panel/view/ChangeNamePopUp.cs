/*
 * Popup that renames either the player's role or their faction using the item held in data, which
 * must be assigned before Start runs. For item id 204000026 Start first checks faction membership
 * and then, after a delay, leadership, closing itself with an alert if either fails; other ids
 * build the UI at once. changeName checks the typed name and sends it with the item index to the
 * role or faction rename notification. One instance is kept in a static field that destroy clears.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class ChangeNamePopUp : Popup
{
    static private ChangeNamePopUp instance;

    private Button btnSure;
    private TextInput nameInput;

    public ToolVO data;

    private void Start()
    {
        if (data.id == "204000026")//战队改名
        {
            if (PlayerData.getInstance().data.factionVo.index == 0)//不在战队
            {
                OperateAlert.getInstance().show(LanUtil.getValue("102432"));
                // Invoke by name calls destroy after 2 seconds, so the alert is seen first.
                Invoke("destroy", 2.0f);
            }
            else//在战队则请求战队信息并验证是不是队长
            {
                AppFacade.getInstance().SendNotification("sMyFactionInfo");
                // check reads leadership 0.3 seconds later, giving the faction info request time
                // to update local data; it does not wait on the reply itself.
                Invoke("check", 0.3f);
            }
        }
        else
        {
            initUI();
        }
    }

    private void check()
    {
        if (!FactionUtil.isLeader())
        {
            OperateAlert.getInstance().show(LanUtil.getValue("102433"));
            Invoke("destroy", 1.0f);
        }
        else
        {
            initUI();
        }
    }

    private void initUI()
    {
        this.transform.localScale = Vector3.one;
        this.transform.localPosition = new Vector3(0, 0, -500);

        // The popup gets its own UIPanel at the parent depth with a render queue starting at 4500,
        // so it draws above normal UI.
        this.gameObject.AddComponent<UIPanel>().depth = getParentDepth();
        this.gameObject.GetComponent<UIPanel>().renderQueue = UIPanel.RenderQueue.StartAt;
        this.gameObject.GetComponent<UIPanel>().startingRenderQueue = 4500;

        UISprite bg = UICreate.createUISprite(this.gameObject, "cellbg1", 0, 15);
        bg.depth = -1;
        bg.SetDimensions(350, 290);

        UICreate.createUISprite(this.gameObject, "defaultBaseboard2", 0, 48).SetDimensions(322, 189);

        UICreate.createUISprite(this.gameObject, "titleBg4", 0, 118).SetDimensions(320, 33);

        if (data.id == "204000025")
            UICreate.createNormalLabel(this.gameObject, LanUtil.getValue("102434"), -45, 126, 100, 30, 21).depth = 2;
        else
            UICreate.createNormalLabel(this.gameObject, LanUtil.getValue("102435"), -65, 126, 150, 30, 21).depth = 2;

        UICreate.createNormalLabel(this.gameObject, "[1b241b]" + LanUtil.getValue("102436") + "[-]", -102, 10, 200, 30, 20).depth = 2;
        nameInput = UICreate.createInput(this.gameObject, -105, 74, 200, 30);
        nameInput.setText(LanUtil.getValue("102437"));
        nameInput.maxLines = 1;
        // Limits the name to one line and 12 bytes.
        nameInput.maxBytes = 12;

        btnSure = UICreate.createButton(this.gameObject, LanUtil.getValue("102438"), -9, -87, 123, 59, 28);
        btnSure.onClick = changeName;

        Button btnClose = UICreate.createButton(this.gameObject, "", 165, 148, 73, 73, 28);
        btnClose.styleName = "closeButton";
        btnClose.onClick = onClose;

        // The character validator is attached one second later, in delay.
        this.Invoke("delay",1);
    }
   void delay() {
       nameInput.GetComponent<UIInput>().onValidate = OnRoleNameValidate;
   }

    /// <summary>
    /// Returning '\0' makes UIInput drop the typed character; only CJK ideographs U+4E00 to U+9FA5,
    /// ASCII letters and digits pass, so 'a', '7' or a Chinese character are kept while '_' or a
    /// space are dropped.
    /// </summary>
    private char OnRoleNameValidate(string text, int charIndex, char addedChar)
    {
        if (addedChar >= 0x4e00 && addedChar <= 0x9fa5)
        {
            return addedChar;
        }
        else if (addedChar >= 'A' && addedChar <= 'Z')
        {
            return addedChar;
        }
        else if (addedChar >= 'a' && addedChar <= 'z')
        {
            return addedChar;
        }
        else if (addedChar >= '0' && addedChar <= '9')
        {
            return addedChar;
        }
        else
        {
            return '\0';
        }
    }

    /**
     * 改名
     * */
    private void changeName(GameObject go)
    {
        // Spaces are removed before the checks, so an input of only spaces becomes empty and is
        // rejected.
        string name = (nameInput.getText()).Replace(" ", "");

        if (name.Length == 0 || name == LanUtil.getValue("102439"))
        {
            OperateAlert.getInstance().show(LanUtil.getValue("102440"));
            return;
        }
        else if (FilterText.GetInstance().IsInvalid(name, true, 3) || name.Contains("\\"))
        {
            OperateAlert.getInstance().show(Lang.getValue("100686"));
            return;
        }
        // Both notifications send the item index and the new name as a two-string list.
        if (data.id == "204000025")
            AppFacade.getInstance().SendNotification("sChangeRoleNameByCard",new List<string>{data.index.ToString(),name});//传物品唯一id，新名字
        else//战队改名
            AppFacade.getInstance().SendNotification("sRenameFaction", new List<string> { data.index.ToString(), name });//传物品唯一id，新名字
    }

    private void onClose(GameObject go)
    {
        this.destroy();
    }

    public override void destroy()
    {
        base.destroy();
        instance = null;
    }

    /// <summary>
    /// Lazily creates the popup on a new GameObject; destroy clears the field, so the next call
    /// makes a fresh one.
    /// </summary>
    static public ChangeNamePopUp getInstance()
    {
        if (null == instance)
        {
            GameObject o = new GameObject();
            instance = o.AddComponent<ChangeNamePopUp>();
        }
        return instance;
    }

}
