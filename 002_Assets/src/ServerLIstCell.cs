/*
 * Server list entry that builds a background, state icons and a name label, then shows a server's
 * name and status from JSON data. The static selectedCell tracks the highlighted cell. A click
 * deselects the previous cell, selects this one and copies its data into ServerList.selectCell.
 * setData compares its data against that value to decide whether to highlight. Status integers
 * choose the icon sprites and the corner tag.
 */
using UnityEngine;

public class ServerLIstCell : ListCell {
	public UIEventListener.VoidDelegate onChange;

    /// <summary>
    /// Shared by every instance; ServerProxy.enterNext clears it before the scene change.
    /// </summary>
    public static ServerLIstCell selectedCell;
    private UISprite imgState;
    private UISprite imgRightState;
    private UILabel lblServerName;
    private UILabel lblName;
    private UISprite bg;
    private GameObject selectEffect;
    public string zoneName = "";

    /// <summary>
    /// Status names indexed by status plus one, so entry 0 belongs to status -1; only getState
    /// reads them.
    /// </summary>
    private string[] states = Lang.getValue("107486").Split(',');

    protected override void createChildren()
    {
        UIAtlas dcAtlas = Loginregister.atlas;
        // The background is the click target; the drag component added on the next line lets
        // dragging it scroll the containing panel.
        bg = UICreate.createUISprite(this.gameObject, "board3_1", -80, 0, onClick, MyUISettings.atlas4);
        bg.gameObject.AddComponent<UIDragPanelContents>();
        bg.SetDimensions(302, 77);
        bg.depth = 0;
        imgState = UICreate.createUISprite(this.gameObject, "state3", -174, 2, null, dcAtlas);
        imgState.height = 29;
        imgRightState = UICreate.createUISprite(this.gameObject, "tab_bq1", 40.5f, 7.5f, null, MyUISettings.atlas);
        imgRightState.SetDimensions(62, 62);
        lblName = UICreate.createLabel(imgRightState.gameObject, "火爆", -4, 22, 120, 20, 20);
        lblName.effectStyle = UILabel.Effect.None;
        lblName.transform.localEulerAngles = new Vector3(0, 0, -45);
        lblServerName = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 24);
        lblServerName.transform.localPosition = new Vector3(-140, 0);
        lblServerName.effectStyle = UILabel.Effect.None;
    }
    public bool hideBg = false;
    public bool showBg0 = false;

    /// <summary>
    /// Swaps the background sprite and shows or hides a selection effect that is created on the
    /// first selection. Selecting makes this cell the static selectedCell; deselecting leaves that
    /// field unchanged.
    /// </summary>
    public void selected(bool s)
    {
        // bg exists only after Start has run createChildren, so earlier calls return without doing
        // anything.
        if (bg == null) return;
        if (s)
        {
            bg.spriteName = "board3_2";
            selectedCell = this;

            if (selectEffect == null)
            {
                selectEffect = UICreate.createEffect(this.gameObject, UrlManager.ModelPath("GUI_selSev", "effects"), -84, 0, 0, null, true).gameObject;
                selectEffect.transform.localPosition = new Vector3(-49, -15);
            }
            UIEffect e = selectEffect.GetComponent<UIEffect>();
            if(e != null)
            {
                e.SetScale(1.03f, 1f, 1f);
            }
            selectEffect.SetActive(true);
        }
        else
        {
            bg.spriteName = "board3_1";
            if (selectEffect != null)
                selectEffect.SetActive(false);
        }
        bg.MakePixelPerfect();
        
    }
    /// <summary>
    /// The previous cell is deselected first, so when it is this same cell it is turned off and
    /// then back on.
    /// </summary>
    void onClick(GameObject g)
    {
        if (selectedCell != null)
            selectedCell.selected(false);

        this.selected(true);
        ServerList.selectCell.setValue(this.data);
        AudioUtil.playBeginClickBtnSound("btn_1");
    }
    protected override void setData(object data)
    {
        if (lblServerName == null) return;
        // Highlights the cell only when its data is the same object reference that the list holds
        // as selected.
        this.selected(ServerList.selectCell.data == data);
        // The bracketed hex prefix is NGUI colour markup for the server name text.
        this.lblServerName.text = "[3c646e]" + JsonUtil.getString(data, "name");

        int state = JsonUtil.getInt(data, "status");
        this.SetSprite(state);
    }

    /// <summary>
    /// Resets the icon to 38 by 38 for every status. Statuses -1, 2 and 5 hide the corner tag.
    /// Statuses 0, 1, 3 and 4 set its sprite, and 1, 3 and 4 also set its text. Unlisted statuses
    /// keep the previous sprites.
    /// </summary>
    private void SetSprite(int state)
    {
        if (imgState == null)
            return;
        if (imgRightState == null)
            return;
        imgState.SetDimensions(38, 38);
        switch (state)
        {
            case -1://维护
                imgState.spriteName = "weihu";
                imgRightState.gameObject.SetActive(false);
                break;
            case 0://屏蔽
                imgState.spriteName = "weihu";
                imgRightState.spriteName = "state8";
                break;
            case 1://新服
                imgState.spriteName = "baoman";
                imgRightState.spriteName = "tab_bq3";
                lblName.text = "新服";
                break;
            case 2://流畅
                imgState.spriteName = "liuchang";
                imgRightState.gameObject.SetActive(false);
                break;
            case 3:
                imgState.spriteName = "baoman";
                imgRightState.spriteName = "tab_bq2";
                lblName.text = "推荐";
                break;
            case 4:
                imgState.spriteName = "baoman";
                imgRightState.spriteName = "tab_bq1";
                lblName.text = "火爆";
                break;
            case 5:
                imgState.spriteName = "liuchang";
                imgRightState.gameObject.SetActive(false);
                break;
        }
    }

    public string getState()
    {
        int state = JsonUtil.getInt(data, "status");
        // Example: status 1 returns states[2], and status -1 returns states[0].
        return states[state+1];
    }

    public int getStateInt()
    {
        int state = JsonUtil.getInt(data, "status");
        return state;
    }

    void OnDestroy()
    {
    }

    private bool isLoad = false;
}
