/*
 * Builds and runs one reward box in a festival shaking panel. SetUIData creates the clickable box
 * sprite, a count label and a red dot, then builds a hidden tips popup that lists the reward items
 * and has a claim button. ChangeName turns data.state (0, 1 or 2) into the box tint, red-dot
 * visibility and shake flag, and then updates the claim button's name, sprite and label. Update
 * keeps restarting a small shake while the flag is set. Claim clicks go to the panel singleton
 * with the button object, whose name is set from the state. SetUIData must run before ChangeName,
 * because ChangeName uses the box and red-dot sprites without a null check.
 */
using UnityEngine;

public class ShakingBoxCell : MonoBehaviour
{
    [HideInInspector]
    public int index;
    public Player_YaoyaoLeData data;
    private UISprite boxBtn;
    private UILabel shakingCountTxt;
    private UILabel labbtn;
    private UISprite redPoint;
    private UISprite btnGet;
    private UISprite tipsBG;

    private bool shake = false;

    public void SetUIData(Player_YaoyaoLeData _data, string boxName, float x, int index)
    {
        this.data = _data;
        this.index = index;

        this.boxBtn = UICreate.createUISprite(gameObject, boxName);
        boxBtn.pivot = UIWidget.Pivot.Left;
        this.boxBtn.transform.localPosition = new Vector2(x, 5);
        // The depth is taken from the panel background, three layers up, so the box draws above
        // it.
        this.boxBtn.depth = shakingshaking_HoliDayPanel.instance.activityBG.depth + 3;
        BoxCollider bc = this.boxBtn.gameObject.AddComponent<BoxCollider>();
        bc.size = new Vector2(this.boxBtn.width, this.boxBtn.height);
        // With a Left pivot the sprite extends rightward from its origin, so the collider is
        // shifted by half the width. For example, a width of 80 gives a center x of 40.
        bc.center = new Vector2(this.boxBtn.width / 2f, 0);
        UIEventListener.Get(this.boxBtn.gameObject).onClick = ShowTips;

        this.shakingCountTxt = UICreate.createLabel(this.boxBtn.gameObject, string.Format(LanUtil.getValue(296021),this.data.totleCount), 3, -35, 100, 30, 20);
        this.shakingCountTxt.depth = shakingshaking_HoliDayPanel.instance.activityBG.depth +3;

        this.redPoint = UICreate.createUISprite(this.boxBtn.gameObject, "hongdian", 40, 10);
        this.redPoint.depth = this.boxBtn.depth + 2;
        CreateTips();
        // The popup is built up front but stays hidden until ShowTips runs on a box click.
        this.tipsBG.gameObject.SetActive(false);     
    }

    private void ShowTips(GameObject go)
    {
        this.tipsBG.gameObject.SetActive(true);
    }

    private void CreateTips()
    {
        // The popup is parented to the holiday window rather than to this cell, so its position is
        // in window space.
        this.tipsBG = UICreate.createUISprite(BaseHoliDayWindow.instance.gameObject, "tips", 500, -280);
        this.tipsBG.SetDimensions(305, 220);
        // The 1500 by 1000 collider is far larger than the 305 by 220 sprite. Together with the
        // onClick below, a click almost anywhere over the window closes the popup.
        this.tipsBG.gameObject.AddComponent<BoxCollider>().size = new Vector3(1500, 1000, 0);
        // The popup's own panel sits at panel depth plus 4, and the scroll view sits at plus 5, so
        // the items render above the popup background.
        UIPanel panel = tipsBG.gameObject.AddComponent<UIPanel>();
        panel.depth = shakingshaking_HoliDayPanel.instance.depth + 4;
        UIEventListener.Get(this.tipsBG.gameObject).onClick = CloseTips;


        UISprite closeBtn = UICreate.createUISprite(this.tipsBG.gameObject, "btn_close", 140, 100, CloseTips);
        closeBtn.depth = this.tipsBG.depth +2;
        closeBtn.SetDimensions(40, 40);

        UILabel tipsTxt = UICreate.createLabel(this.tipsBG.gameObject, Lang.getValue(LanUtil.getValue(310145)), 0, 0, 100, 30, 25);
        tipsTxt.depth = this.tipsBG.depth + 2;
        tipsTxt.pivot = UIWidget.Pivot.Center;
        tipsTxt.transform.localPosition = new Vector3(0, 80, 0);
        UISprite tipsj = UICreate.createUISprite(this.tipsBG.gameObject, "tipsj", 0, 75);
        tipsj.depth = this.tipsBG.depth + 1;
        tipsj.SetDimensions(280, 30);

        UIScrollView scrollView = UICreate.create<UIScrollView>(tipsBG.gameObject, 0, 5, 0);
        scrollView.panel.depth = shakingshaking_HoliDayPanel.instance.depth + 5;
        scrollView.movement = UIScrollView.Movement.Horizontal;
        // This clips the item row to a 250 by 100 area that scrolls horizontally.
        scrollView.panel.baseClipRegion = new Vector4(0, 0, 250, 100);
        scrollView.panel.clipping = UIDrawCall.Clipping.SoftClip;
        UIGrid grid = UICreate.create<UIGrid>(scrollView.gameObject, 0, 0, 0);
        int moveX = 0;
        // This offsets the grid of 90-wide cells so that a short row sits near the center. Two
        // items shift it by -44, three or more by -75, and zero or one item leave it at 0.
        if (data.itemList.Count == 2)
        {
            moveX = -44;
        }
        else if (data.itemList.Count >= 3)
        {
            moveX = -75;
        }
        grid.transform.localPosition = new Vector3(moveX, 0, 0);
        grid.cellHeight = 90;
        grid.cellWidth = 90;

        for (int i = 0; i < data.itemList.Count; i++)
        {
            ToolImage img = UICreate.create<ToolImage>(grid.gameObject, 0, 0, 0);
            img.cellType = PackConfig.cellClickType.DEFAULT;
            // UIDragScrollView lets a drag that starts on an item scroll the row.
            img.gameObject.AddComponent<UIDragScrollView>();
            img.Value = data.itemList[i];
        }

        string btnName = "";
        bool getbtn = false;
        string txt = "";
        // A state outside 0 to 2 leaves the button name and label text empty.
        switch (this.data.state)
        {
            case 0:
                btnName = "NoGet" + this.index + "_" + this.data.index;
                txt = LanUtil.getValue(LanUtil.getValue(310065));
                getbtn = true;
                break;
            case 1:
                btnName = this.data.index.ToString();
                txt = LanUtil.getValue(LanUtil.getValue(310146));
                getbtn = true;
                break;
            case 2:
                btnName = "OkGet";
                txt = LanUtil.getValue(LanUtil.getValue(310147));
                getbtn = false;
                break;
        }
        this.btnGet = UICreate.createUISprite(tipsBG.gameObject, "btn6", 0, -75, GetShakingAwardClick);
        this.btnGet.SetDimensions(112, 54);
        this.btnGet.depth = this.tipsBG.depth + 1;
        // The name encodes the state. For cell index 2 and data index 5, state 0 gives "NoGet2_5",
        // state 1 gives "5" and state 2 gives "OkGet".
        this.btnGet.name = btnName;
        this.labbtn = UICreate.createLabel(this.btnGet.gameObject, "", -24, 0, 100, 30, 20);
        this.labbtn.fontSize = 24;
        // The bracketed hex prefix is an NGUI color code applied to the label text.
        this.labbtn.text = "[3c646e]" + txt;
        this.labbtn.depth = 6;
    }

    private void ChangeBtnState()
    {
        // The button exists only after CreateTips has run, so this returns quietly before
        // SetUIData.
        if (this.btnGet == null)
        {
            return;
        }

        switch (this.data.state)
        {
            case 0:
                this.btnGet.gameObject.name = "NoGet" + this.index + "_" + this.data.index;
                labbtn.text = LanUtil.getValue(310148);
                btnGet.spriteName = "btn19";
                break;
            case 1:
                this.btnGet.gameObject.name = this.data.index.ToString();
                labbtn.text = LanUtil.getValue(310149);
                btnGet.spriteName = "btn6";
                break;
            case 2:
                this.btnGet.gameObject.name = "OkGet";
                btnGet.spriteName = "btn19";
                labbtn.text = LanUtil.getValue(310150);
                break;
        }
    }

    public void ChangeName()
    {
        // Only state 1 shows the red dot, uses a white tint and starts the shake. States 0 and 2
        // use a cyan tint and stop the shake.
        switch (this.data.state)
        {
            case 0:
                this.boxBtn.color = Color.cyan;
                this.redPoint.gameObject.SetActive(false);
                shake = false;
                break;
            case 1:
                this.boxBtn.color = Color.white;
                this.redPoint.gameObject.SetActive(true);
                shake = true;
                break;
            case 2:
                this.boxBtn.color = Color.cyan;
                // State 2 replaces the count text with a fixed string in a smaller font.
                shakingCountTxt.text = LanUtil.getValue(287017);
                shakingCountTxt.fontSize = 16;
                this.redPoint.gameObject.SetActive(false);
                shake = false;
                break;
        }

        this.ChangeBtnState();
    }

    private void Punch()
    {
        // This is a short, tiny position shake of 0.01 on x and y over 0.1 seconds.
        System.Collections.Hashtable args = iTween.Hash(new object[0]);
        args.Add("x", 0.01f);
        args.Add("y", 0.01f);
        args.Add("time", 0.1f);
        iTween.ShakePosition(gameObject, args);
    }

    void Update()
    {
        if (this.shake)
        {
            // Punch is called on every frame while the flag is set, so a new shake starts each
            // frame.
            Punch();
        }
    }

    void GetShakingAwardClick(GameObject go)
    {
        // The panel receives the button object, which carries the state-based name set above.
        shakingshaking_HoliDayPanel.instance.GetShakingAwardClick(go);
    }

    void CloseTips(GameObject go)
    {
        this.tipsBG.gameObject.SetActive(false);
    }


}
