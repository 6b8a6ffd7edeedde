/*
 * Renders the sworn-brother tab. init always builds the panel once: the full brotherhood layout if
 * the player is sworn, otherwise a single instruction label. setData stores the server's
 * Proto50101702, and setUIData fills the widgets only once the panel has been created and data is
 * present, so data and init can arrive in either order. Buttons are told apart by their GameObject
 * name inside onBtnClick. Wine-giving and leaving the group work through MyAlert dialogs and
 * AppFacade notifications. The brother_list indexes used by the click handlers rely on setUIData
 * having removed the player's own entry first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using System.Linq;

public class SwornPanel : MonoBehaviour, ITabbed
{
    private bool isCreate;
    public List<UIAtlasSimpleBg> cleanList = new List<UIAtlasSimpleBg>();
    private UILabel lblEmotionValue,lblEmotionValue1,lblEmotionValue2;
    private UILabel lblRoleInfo1,lblRoleInfo2,lblRoleInfo3;
    private UISprite cellbb;
    private UISprite headIcon2,headIcon3;
    private TextArea contentInput;
    private Proto.Proto50101702 data;
    private UIAtlasSimpleBg title;
    private CheckBox checkBox;
    /// <summary>
    /// Keys act as lower bounds: setUIData picks the value whose key is at or below the level while
    /// the next key is above it.
    /// </summary>
    private Dictionary<int, string> titleConfig = new Dictionary<int, string>  // 称号等级图片对应表。
    {
        {1,"title1"},{3,"title2"},{6,"title3"},{9,"title4"},{12,"title5"},{15,"title6"},{18,"title7"},{19, "title8"},{20, "title8"}
    };
    /// <summary>
    /// When sworn, the notification is sent on every call, not only on the first build.
    /// </summary>
    public void init()
    {
        if (SwornUtil.isSworned)
            AppFacade.getInstance().SendNotification("sOpenSwornPanel");
        if (!isCreate)
        {
            if (SwornUtil.isSworned)
                createUI();
            else
                createAnotherUI();
            isCreate = true;
            setUIData();
        }
    }

    /// <summary>
    /// 创建义兄弟活动界面。
    /// </summary>
    protected void createUI()
    {
        // Each atlas background is also added to cleanList.
        UIAtlasSimpleBg title_bg = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sworn", "title_bg"), 196, -102, 1, 1, 0f);
        title_bg.depth = 1;
        cleanList.Add(title_bg);

        UIAtlasSimpleBg oath = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sworn", "oath"), 191, -282, 1, 1, 0f);
        oath.depth = 2;
        cleanList.Add(oath);

        /***************** 兄弟情谊值 *******************/

        UIAtlasSimpleBg rule = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sworn", "rule"), 879, -412, 1, 1, 0f);
        rule.depth = 1;
        cleanList.Add(rule);

        // Adds a click area slightly larger than the rule image, routed to onBtnClick.
        BoxCollider collidert = rule.gameObject.AddComponent<BoxCollider>();
        collidert.size = new Vector3(rule.width + 10, rule.height + 10);
        UIEventListener.Get(collidert.gameObject).onClick = onBtnClick;

        UIAtlasSimpleBg friend_bg = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sworn", "friend_bg"), 738, -194, 1, 1, 0f);
        friend_bg.depth = 4;
        cleanList.Add(friend_bg);

        // This friend_bg is the first brother's badge, so lblEmotionValue1 holds the first
        // brother's emotion.
        lblEmotionValue1 = UICreate.createLabel(friend_bg.gameObject, "", 0, 0, 100, 30, 20);
        lblEmotionValue1.effectStyle = UILabel.Effect.None;
        lblEmotionValue1.pivot = UIWidget.Pivot.Center;
        lblEmotionValue1.transform.localPosition = new Vector3(2, -28);
        lblEmotionValue1.depth = 5;

        UISprite titleBg3 = UICreate.createUISprite(oath.gameObject, "titleBg3", 0, 0, null, null);
        titleBg3.SetDimensions(350, 33);
        titleBg3.depth = 1;

        UILabel lblFriendship = UICreate.createLabel(gameObject, LanUtil.getValue(110706), 0, 0, 100, 30, 20);
        lblFriendship.pivot = UIWidget.Pivot.TopRight;
        lblFriendship.transform.localPosition = new Vector3(207, -181);
        lblFriendship.depth = 1;
        lblFriendship.name = "lblFriendship";
        lblFriendship.effectStyle = UILabel.Effect.None;
        lblFriendship.spacingY = 7;

        lblEmotionValue = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        lblEmotionValue.pivot = UIWidget.Pivot.TopLeft;
        lblEmotionValue.transform.localPosition = new Vector3(207, -181);
        lblEmotionValue.depth = 1;
        lblEmotionValue.name = "lblFriendshipValue";
        lblEmotionValue.effectStyle = UILabel.Effect.None;
        lblEmotionValue.spacingY = 7;
        lblEmotionValue.color = new Color32(37, 41, 34, 255);

        // Button names set here are the keys that onBtnClick switches on.
        Button btnfriendship_get = UICreate.createButton(gameObject, LanUtil.getValue(110707), 337, -231, 154, 56, 28);
        btnfriendship_get.name = "btnEmotionProp";
        btnfriendship_get.onClick = onBtnClick;
        btnfriendship_get.setSize(105, 50);
        btnfriendship_get.setDepth(5);
        btnfriendship_get.FontSize = 20;

        /***************** 兄弟情谊值 *******************/

        Button btnset = UICreate.createButton(gameObject, LanUtil.getValue(110708), 192, -404, 154, 56, 28);
        btnset.name = "btnSetOath";
        btnset.onClick = onBtnClick;
        btnset.setSize(105, 50);
        btnset.setDepth(5);
        btnset.FontSize = 20;

        Button btnPartCompany = UICreate.createButton(gameObject, LanUtil.getValue(110709), 850, -74, 154, 56, 28);
        btnPartCompany.name = "btnPartCompany";
        btnPartCompany.onClick = onBtnClick;
        btnPartCompany.setSize(105, 50);
        btnPartCompany.setDepth(5);
        btnPartCompany.FontSize = 20;

        Button btnGiveWine1 = UICreate.createButton(gameObject, LanUtil.getValue(110710), 850, -198, 154, 56, 28);
        btnGiveWine1.name = "btnGiveWine1";
        btnGiveWine1.onClick = onBtnClick;
        btnGiveWine1.setSize(105, 50);
        btnGiveWine1.setDepth(5);
        btnGiveWine1.FontSize = 20;

        Button btnEasyFormTeam = UICreate.createButton(gameObject, LanUtil.getValue(110711), 658, -403, 154, 56, 28);
        btnEasyFormTeam.name = "btnEasyFormTeam";
        btnEasyFormTeam.onClick = onBtnClick;
        btnEasyFormTeam.setSize(105, 50);
        btnEasyFormTeam.setDepth(5);
        btnEasyFormTeam.FontSize = 20;

        UISprite baseboard1 = UICreate.createUISprite(gameObject, "defaultBaseboard3", 657, -193, null, null);
        baseboard1.SetDimensions(530, 364);
        baseboard1.depth = 1;

        // cellbb is reassigned for each of three row backgrounds. Only the third row stays
        // referenced; it stays hidden until setUIData finds a second brother.
        cellbb = UICreate.createUISprite(gameObject, "defaultBaseboard6", 657, -72, null, null);
        cellbb.SetDimensions(506, 92);
        cellbb.depth = 2;

        cellbb = UICreate.createUISprite(gameObject, "defaultBaseboard6", 657, -194, null, null);
        cellbb.SetDimensions(506, 92);
        cellbb.depth = 2;

        cellbb = UICreate.createUISprite(gameObject, "defaultBaseboard6", 657, -316, null, null);
        cellbb.SetDimensions(506, 92);
        cellbb.depth = 2;
        cellbb.gameObject.SetActive(false);

        // friend_bg now points at the second row's badge, which is the parent of lblEmotionValue2.
        friend_bg = UICreate.createUIAtlasSimpleBg(cellbb.gameObject, UrlManager.ModuleAtlasPath("sworn", "friend_bg"), 81, 0, 1, 1, 0f);
        friend_bg.depth = 4;
        cleanList.Add(friend_bg);

        Button btnGiveWine2 = UICreate.createButton(cellbb.gameObject, LanUtil.getValue(110710), 193, -1, 154, 56, 28);
        btnGiveWine2.name = "btnGiveWine2";
        btnGiveWine2.onClick = onBtnClick;
        btnGiveWine2.setSize(105, 50);
        btnGiveWine2.setDepth(5);
        btnGiveWine2.FontSize = 20;

        lblRoleInfo3 = UICreate.createLabel(cellbb.gameObject, "", -144, -7, 100, 30, 20);
        lblRoleInfo3.effectStyle = UILabel.Effect.None;
        lblRoleInfo3.spacingY = 10;
        lblRoleInfo3.depth = 4;

        headIcon3 = UICreate.createUISprite(cellbb.gameObject, "u0_f", -205, 0, null, null);
        headIcon3.name = "headIcon3";
        headIcon3.SetDimensions(78, 78);
        headIcon3.depth = 4;
        collidert = headIcon3.gameObject.AddComponent<BoxCollider>();
        collidert.size = new Vector3(headIcon3.width, headIcon3.height);
        UIEventListener.Get(collidert.gameObject).onClick = lookPlayerInfo;

        lblEmotionValue2 = UICreate.createLabel(friend_bg.gameObject, "", 0, 0, 100, 30, 20);
        lblEmotionValue2.effectStyle = UILabel.Effect.None;
        lblEmotionValue2.pivot = UIWidget.Pivot.Center;
        lblEmotionValue2.transform.localPosition = new Vector3(2, -28);
        lblEmotionValue2.depth = 5;

        UISprite cutoffRule2 = UICreate.createUISprite(gameObject, "cutoffRule2", 657, -133, null, null);
        cutoffRule2.SetDimensions(506, 3);
        cutoffRule2.depth = 2;

        cutoffRule2 = UICreate.createUISprite(gameObject, "cutoffRule2", 657, -256, null, null);
        cutoffRule2.SetDimensions(506, 3);
        cutoffRule2.depth = 2;

        // Head sprite names come from the career: career 1 gives "u0_f".
        string head1 = "u" + (PlayerData.getInstance().data.career - 1) + "_f";
        UISprite headIcon1 = UICreate.createUISprite(gameObject, head1, 452, -72, null, null);
        headIcon1.name = "headIcon1";
        headIcon1.SetDimensions(78, 78);
        headIcon1.depth = 4;
        collidert = headIcon1.gameObject.AddComponent<BoxCollider>();
        collidert.size = new Vector3(headIcon1.width, headIcon1.height);
        UIEventListener.Get(collidert.gameObject).onClick = lookPlayerInfo;

        // Starts out showing the player's own head and hidden; setUIData swaps in the first
        // brother's sprite and shows it.
        headIcon2 = UICreate.createUISprite(gameObject, head1, 452, -194, null, null);
        headIcon2.name = "headIcon2";
        headIcon2.SetDimensions(78, 78);
        headIcon2.depth = 4;
        headIcon2.gameObject.SetActive(false);
        collidert = headIcon2.gameObject.AddComponent<BoxCollider>();
        collidert.size = new Vector3(headIcon2.width, headIcon2.height);
        UIEventListener.Get(collidert.gameObject).onClick = lookPlayerInfo;

        lblRoleInfo1 = UICreate.createLabel(gameObject, "", 513, -78, 100, 30, 20);
        lblRoleInfo1.effectStyle = UILabel.Effect.None;
        lblRoleInfo1.spacingY = 10;
        lblRoleInfo1.depth = 4;
        string playerInfo = LanUtil.getValue(101411) + "：" + PlayerData.getInstance().data.nickname;
        playerInfo += "\n" + LanUtil.getValue(100546);
        int playerLvl = PlayerData.getInstance().data.lvl;
        // Levels above 1000 are split for the two-slot format: 1005 gives 1 and 5.
        if (playerLvl > 1000)
            playerInfo += string.Format(LanUtil.getValue(110215), playerLvl / 1000, playerLvl % 1000);
        else
            playerInfo += playerLvl + LanUtil.getValue(105469);
        lblRoleInfo1.text = playerInfo;

        lblRoleInfo2 = UICreate.createLabel(gameObject, "", 513, -199, 100, 30, 20);
        lblRoleInfo2.effectStyle = UILabel.Effect.None;
        lblRoleInfo2.spacingY = 10;
        lblRoleInfo2.depth = 4;

        // Oath text field, capped at 120 bytes and 2 lines; onTextChange applies a further length
        // budget.
        contentInput = UICreate.createArea(gameObject, 0, 0, 100, 30);
        contentInput.name = "contentInput";
        contentInput.transform.localPosition = new Vector3(15, -300, -1f);
        contentInput.setSize(350, 75);
        contentInput.SetoverflowMethod(UILabel.Overflow.ResizeHeight);
        contentInput.maxBytes = 120;
        contentInput.maxLines = 2;
        contentInput.fontSize = 24;
        contentInput.onTextChange += onTextChange;
    }

    /// <summary>
    /// headIcon2 and headIcon3 map to brother_list[0] and [1], which after setUIData no longer
    /// include the player.
    /// </summary>
    private void lookPlayerInfo(GameObject go)
    {
        switch (go.name)
        {
            case "headIcon1":
                OtherPlayerData.currentWantLookRoleID = PlayerData.getInstance().data.roleId;
                break;
            case "headIcon2":
                OtherPlayerData.currentWantLookRoleID = data.brother_list[0].role_id;
                break;
            case "headIcon3":
                OtherPlayerData.currentWantLookRoleID = data.brother_list[1].role_id;
                break;
        }
        OtherPlayerData.lookType = 2;
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("otherPlayerInfo",0,0));
    }

    /// <summary>
    /// Counts text units, where a CJK ideograph costs 2 and any other character costs 1. Half the
    /// units are allowed up to 24. With 24 Chinese characters there are 48 units and left becomes
    /// 0, so the character limit is frozen at the current length. While budget remains, the limit
    /// is reset to 0.
    /// </summary>
    private void onTextChange()
    {
        char[] chr = contentInput.label.text.ToCharArray();
        int normalWords = 0;
        foreach (char c in chr)
        {
            // 汉字
            if (c > 0x4e00 && c < 0x9fbb)
                normalWords += 2;
            else normalWords++;
        }
        int left = (24 - (normalWords / 2));
        if (left <= 0)
        {
            left = 0;
            contentInput.uiInput.characterLimit = contentInput.label.text.Length;
        }
        else
            contentInput.uiInput.characterLimit = 0;
    }

    private void createAnotherUI()
    {
        UISprite baseboard = UICreate.createUISprite(gameObject, "defaultBaseboard9", 461, -221, null, null);
        baseboard.SetDimensions(902, 406);
        baseboard.depth = 1;

        UILabel instruction = UICreate.createLabel(gameObject, string.Format(LanUtil.getValue(110702), LanUtil.getValue(110724)), 73, -149, 100, 30, 20);
        instruction.effectStyle = UILabel.Effect.None;
        instruction.spacingY = 10;
        instruction.fontSize = 24;
        instruction.name = "instruction";

        // Moving the center by half the width makes the box run rightward from the label's origin
        // across its whole text.
        BoxCollider collidert = instruction.gameObject.AddComponent<BoxCollider>();
        collidert.size = new Vector3(instruction.width, instruction.height);
        collidert.center = new Vector3(instruction.width / 2f, 0);
        UIEventListener.Get(collidert.gameObject).onClick = closeWindow;

        instruction.gameObject.AddComponent<HreflLabel>();
    }

    /// <summary>
    /// Despite its name, this sends a menuOpen notification for the "Sworn" module with parameters
    /// 0 and 2.
    /// </summary>
    private void closeWindow(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Sworn", 0, 2));
    }

    private void onBtnClick(GameObject go)
    {
        switch (go.name)
        {
            case "rule":
                TipsPanel.getInstance().ShowWindow(LanUtil.getValue(110730), LanUtil.getValue(110732), 510, 350, 20, 0, 0, true);
                break;
            case "btnEmotionProp":
                // Requires setData to have run; the level is read from data.
                EmotionWindow.getInstance().showWindow(data.level);
                break;
            case "btnSetOath":
                // Sends the current oath text as typed, with no local validation.
                AppFacade.getInstance().SendNotification("sChangeOath", contentInput.label.text);
                break;
            // Leaving takes two confirmations: sureClick closes this alert and opens a second one,
            // whose OK runs partComany.
            case "btnPartCompany":
                MyAlert.cancelEnable = true;
                MyAlert.align = NGUIText.Alignment.Left;
                MyAlert.getInstance().showWindow(LanUtil.getValue(110725), sureClick, LanUtil.getValue(110726), null, 0, false, 24, 450, 250, 480, true);
                break;
            case "btnGiveWine1":
            case "btnGiveWine2":
                // Once "don't ask" is set, wine is sent at once with count 1 and no dialog. The
                // local Hashtable named data hides the field, which is why the field is reached
                // through this.data.
                if (SwornUtil.dontAsk)
                {
                    Hashtable data = new Hashtable();
                    if (go.name == "btnGiveWine1")
                        data["id"] = this.data.brother_list[0].role_id;
                    else
                        data["id"] = this.data.brother_list[1].role_id;
                    data["count"] = 1;
                    AppFacade.getInstance().SendNotification("sGiveWine", data);
                    return;
                }
                // The dialog is opened first, so the item image and checkbox added below become
                // children of that alert's GameObject.
                if (go.name == "btnGiveWine1")
                    MyAlert.getInstance().showWindow("", giveWine, LanUtil.getValue(110728), null, 3400, false, 24, 450, 250, 480, true);
                else
                    MyAlert.getInstance().showWindow("", giveWine2, LanUtil.getValue(110728), null, 3400, false, 24, 450, 250, 480, true);
                
                ToolVO tool = MoreUtil.getVoById("200001016");
                ToolImage toolImage = UICreate.create<ToolImage>(MyAlert.getInstance().gameObject);
                toolImage.name = "image";
                toolImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
                toolImage.setLocation(203, -109);
                toolImage.setPackImageDepth(5);
                toolImage.cellType = PackConfig.cellClickType.DEFAULT;
                toolImage.Value = tool;
                // giveWine and giveWine2 read this checkbox when confirmed, so it must exist
                // before either runs.
                checkBox = UICreate.createCheckBox(MyAlert.getInstance().gameObject, LanUtil.getValue("100205"), 33, -201);
                break;
            case "btnEasyFormTeam":
                AppFacade.getInstance().SendNotification("sEasyFormTeam");
                break;
        }
    }

    /// <summary>
    /// Sends one wine to the first other brother and stores the checkbox choice so later clicks
    /// skip the dialog.
    /// </summary>
    private void giveWine()
    {
        Hashtable data = new Hashtable();
        data["id"] = this.data.brother_list[0].role_id;
        data["count"] = 1;
        AppFacade.getInstance().SendNotification("sGiveWine", data);
        SwornUtil.dontAsk = checkBox.Selected;
    }

    /// <summary>
    /// Same as giveWine but targets brother_list[1], the second row.
    /// </summary>
    private void giveWine2()
    {
        Hashtable data = new Hashtable();
        data["id"] = this.data.brother_list[1].role_id;
        data["count"] = 1;
        AppFacade.getInstance().SendNotification("sGiveWine", data);
        SwornUtil.dontAsk = checkBox.Selected;
    }

    /// <summary>
    /// The second alert is opened from a coroutine, after two end-of-frame waits, once the first
    /// alert has been destroyed.
    /// </summary>
    private void sureClick()
    {
        MyAlert.getInstance().destroy();
        StartCoroutine(sureAgain());
    }

    private IEnumerator sureAgain()
    {
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        MyAlert.cancelEnable = true;
        MyAlert.okBtnLeft = false;
        MyAlert.getInstance().showWindow(LanUtil.getValue(110727), partComany, "", null, 0, false, 24, 450, 250, 480, true);
    }

    /// <summary>
    /// After leaving, the Sworn module is reopened with parameters 0 and 2.
    /// </summary>
    private void partComany()
    {
        AppFacade.getInstance().SendNotification("sPartCompany");
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Sworn", 0, 2));
    }

    /// <summary>
    /// memberCount is taken before setUIData removes the player's own entry, so it counts the full
    /// list.
    /// </summary>
    internal void setData(Proto.Proto50101702 data)
    {
        this.data = data;
        SwornUtil.memberCount = data.brother_list.Count;
        setUIData();
    }

    /// <summary>
    /// Fills all brotherhood widgets from data. It assumes at least one other brother remains after
    /// the player's own entry is removed.
    /// </summary>
    private void setUIData()
    {
        if (!isCreate || data == null)
            return;
        int i;
        for (i = 0; i < data.brother_list.Count; i++)
        {
            if (data.brother_list[i].role_id == PlayerData.getInstance().data.roleId)
                data.brother_list.RemoveAt(i);
        }
        // "need" holds the emotion needed per level: level 3 reads list[2], and level 20 shows 0
        // as the next target.
        List<object> list = JsonUtil.getMiniObject(SwornUtil.getSwornConfig(),"need") as List<object>;
        contentInput.label.text = data.promise;
        int nextEmotion = data.level == 20 ? 0 : Convert.ToInt32(list[(data.level-1)]);
        lblEmotionValue.text = string.Concat(data.level, "\n", data.total_emotion, "\n", nextEmotion);
        if (data.level < 20)
        {
            // Checks consecutive key pairs. For level 7, keys 6 and 9 match, giving "title3";
            // level 19 matches 19 and 20, giving "title8". A level below the first key matches no
            // pair and sets no title.
            for (i = 0; i < titleConfig.Keys.Count - 1; i++)
            {
                if ((data.level >= titleConfig.Keys.ToArray()[i]) && (data.level < titleConfig.Keys.ToArray()[i + 1]))
                {
                    setTitleSpriteName(titleConfig.Values.ToArray()[i]);
                    break;
                }
            }
        }
        else
        {
            setTitleSpriteName(titleConfig.Values.ToArray()[titleConfig.Values.Count-1]);
        }
        lblEmotionValue1.text = data.brother_list[0].emotion.ToString();
        lblRoleInfo2.text = LanUtil.getValue(101411) + "：" + data.brother_list[0].role_name + "\n" + LanUtil.getValue(100546);
        int roleLvl = data.brother_list[0].role_level;
        lblRoleInfo2.text += roleLvl > 1000 ? string.Format(LanUtil.getValue(110215), roleLvl / 1000, roleLvl % 1000) : roleLvl + LanUtil.getValue(105469);

        string headIcon = "u" + (data.brother_list[0].role_career - 1) + "_f";
        headIcon2.spriteName = headIcon;
        headIcon2.gameObject.SetActive(true);
        // Online brothers get their head tinted with color (0, 1, 1, 1); the tint is not cleared
        // here when they go offline.
        if (data.brother_list[0].online != 0)
            headIcon2.color = new Color(0.0f, 1.0f, 1.0f, 1.0f);
        // The second row, holding the emotion, info, head and wine button, is shown only when
        // there is a second brother.
        if (data.brother_list.Count > 1)
        {
            lblEmotionValue2.text = data.brother_list[1].emotion.ToString();
            lblRoleInfo3.text = LanUtil.getValue(101411) + "：" + data.brother_list[1].role_name + "\n" + LanUtil.getValue(100546);
            roleLvl = data.brother_list[1].role_level;
            lblRoleInfo3.text += roleLvl > 1000 ? string.Format(LanUtil.getValue(110215), roleLvl / 1000, roleLvl % 1000) : roleLvl + LanUtil.getValue(105469);
            cellbb.gameObject.SetActive(true);
            headIcon = "u" + (data.brother_list[1].role_career - 1) + "_f";
            headIcon3.spriteName = headIcon;
            if (data.brother_list[1].online != 0)
                headIcon3.color = new Color(0.0f, 1.0f, 1.0f, 1.0f);
        }
        else
            cellbb.gameObject.SetActive(false);
    }

    /// <summary>
    /// The title sprite is created on first use and later only has its sprite swapped.
    /// </summary>
    private void setTitleSpriteName(string spriteName)
    {
        if (title == null)
        {
            title = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sworn", spriteName), 196, -131, 1, 1, 0f);
            title.depth = 2;
            cleanList.Add(title);
        }
        else
            title.spriteName = spriteName;
    }

    /// <summary>
    /// Releases the chest preview only if an instance exists.
    /// </summary>
    public void dispose()
    {
        if (SwornChestPreview.instance != null)
            SwornChestPreview.getInstance().dispose();
    }

    /// <summary>
    /// Reports whether init has built the widgets.
    /// </summary>
    public bool isCreated()
    {
        return this.isCreate;
    }

    public string getTitle()
    {
        return LanUtil.getValue(110700);
    }

    /// <summary>
    /// Fixed identifier returned for this tab.
    /// </summary>
    public string getEnglishTitle()
    {
        return "SwornPanel";
    }
}
