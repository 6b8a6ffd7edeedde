/*
 * Draws one item cell: a grid frame, an item icon, a color background, a count or need label, a
 * bind lock, star sprites, arrows, a sale checkbox, and an optional tag and effect. Assigning
 * Value runs SetValue, which refreshes each child that exists. Clearing an assigned Value, or a
 * count at or below zero, runs Unload, which hides the overlays and drops the item. All children
 * take depths offset from baseDepth, which setPackImageDepth reapplies. Sale checkboxes record
 * their picks in the shared PackUtil allSaleList. Clicks are routed by cellType to a detail view
 * or to a "TransEquipInfo" notification.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class ToolImage : UIAtlasImage, IToolImage {
	/// <summary>
	/// The item now shown; null means the cell is empty, and setBind and setStar read it.
	/// </summary>
	private IToolVO _value;
    /// <summary>
    /// Stays -1 until SetValue copies the item's index into it.
    /// </summary>
    protected int _index = -1;
    private long _counts = 0;
    /// <summary>
    /// Decides the click routing in onSingeClickHandle; only SHOP_SELL lets showSaleState create
    /// the checkbox.
    /// </summary>
    private PackConfig.cellClickType _cellType = PackConfig.cellClickType.NONE;
    protected UILabel conutText;
    protected UILabel needLabel;
    protected UILabel labBRight;
    protected UISprite bindImage;
    protected UIAtlasSimpleBg bgImage;
    protected UIAtlasSimpleBg hightLightImage;
    protected CustomInlayButton checkBox;
    protected UIAtlasSimpleBg single_grid;
    protected UISprite greenArrow;
    protected UISprite redArrow;
    private bool _showItemCount = true;
    private bool _showBind = true;
    private bool _isEmpty = true;
    private bool isIntensify, isUpgrade;
    /// <summary>
    /// Kept so a count label created after setCountsColor still gets the chosen color.
    /// </summary>
    private Color conutTextColor = Color.white;
    public bool isGray = false;
    /// <summary>
    /// Star sprites built by setStar and destroyed by ClearStar; setPackImageDepth moves each to 6
    /// + baseDepth.
    /// </summary>
    internal List<UISprite> spriteList = new List<UISprite>();
    private UISprite hotTagImg;
    private UILabel hotTxt;
    private UIEffect EffBag;
    public delegate void ConeffCallback(GameObject go);
    /// <summary>
    /// Static, so every cell shares one callback; setHoteffActive replaces it, and SetValue clears
    /// it when a cell drops its effect.
    /// </summary>
    public static ConeffCallback callback = null;
    /// <summary>
    /// The loaded effect object, handed over by the SetQueue load callback.
    /// </summary>
    private GameObject effgo = null;
    
    /// <summary>
    /// Offset added to every child depth so cells can be layered over other widgets.
    /// </summary>
    protected int baseDepth = 0;
    public bool can_click = true;
    /// <summary>
    /// When true, SetValue shows an item even if its count is negative, instead of unloading it.
    /// </summary>
    public bool showWhatever = false;
    /// <summary>
    /// These public flags are only read in createChildren, so they must be set before children are
    /// built to change the first layout.
    /// </summary>
    public bool usePackSize = true;
    public bool isCountLabelShow = true;
    public bool isBindImageShow = true;
    public bool isShowStar = true;
    public bool isBgImageShow = true;
    public bool showCountZero = false;
    private bool showSingleGrid = true;
    /// <summary>
    /// Above zero, the frame uses the quality art "grid_" + quality in place of the plain grid.
    /// </summary>
    private int gridQuality = 0;
    /// <summary>
    /// The frame size; positions are scaled by frame / packBgSize, so a frame equal to packBgSize
    /// leaves the base offsets as they are.
    /// </summary>
    private int frameWidth, frameHeight;


    
    public ToolImage() : base() {
        w = PackUtil.packImageWidth;
        h = PackUtil.packImageHeight;
        frameWidth = frameHeight = PackUtil.packBgSize;
    }

    /// <summary>
    /// Builds the children in layer order (grid, count, bind, background, stars), then reapplies
    /// all depths with baseDepth.
    /// </summary>
    protected override void createChildren() {
        base.createChildren();
       
        // 加上格子单元
        GameObject go = new GameObject();
        single_grid = go.AddComponent<UIAtlasSimpleBg>();
        go.name = "single_grid";
        go.layer = this.gameObject.layer;
        single_grid.transform.parent = this.gameObject.transform;
        single_grid.type = UISprite.Type.Simple;
        single_grid.setSize(frameWidth, frameHeight);
        // Reads gridQuality, so SetGridQuality before this point picks the first art.
        if (gridQuality > 0)
            single_grid.Url = UrlManager.ModuleAtlasPath("otherToolIcon", "grid_" + gridQuality);
        else
            single_grid.Url = UrlManager.ModuleAtlasPath("toolIcon", "single_grid");

        single_grid.setLocation(0, 0, 0f);
        single_grid.setDepth(1);
        go.transform.localEulerAngles = Vector3.zero;
        single_grid.gameObject.SetActive(showSingleGrid);

        // 数量
        if (isCountLabelShow) {
            createCountText();
            setCount();
        }

        // bind
        if (isBindImageShow) {
            bindImage = UICreate.createUISprite(gameObject, "suo", 25, 25);
            bindImage.name = "bindImage";
			bindImage.gameObject.layer = this.gameObject.layer;
			bindImage.depth = 5;
            bindImage.SetDimensions(14, 18);
            bindImage.pivot = UIWidget.Pivot.Right;
            // Scales the lock's offset to the frame: when the frame equals packBgSize it sits at
            // (35, 34); at half that size it sits at (17.5, 17).
            bindImage.transform.localPosition = new Vector2((float)35 * frameWidth/PackUtil.packBgSize, (float)34*frameHeight/PackUtil.packBgSize);
            if (Value == null) {
                bindImage.gameObject.SetActive(false);
            } else {
                setBind();
            }
        }

        // Skipped if setToGray already made the background, so no second one is created.
        if (isBgImageShow && bgImage == null) {
            go = new GameObject();
            bgImage = go.AddComponent<UIAtlasSimpleBg>();
            go.name = "bgImage";
            go.layer = this.gameObject.layer;
            bgImage.transform.parent = this.gameObject.transform;
            bgImage.setSize(PackUtil.packBgSize, PackUtil.packBgSize);
            bgImage.setLocation(0, 0, 0f);
            bgImage.setDepth(2);
            this.setDepth(3);
            if (Value == null)
                bgImage.gameObject.SetActive(false);
            else
                setBgImage();
        }

        if (isShowStar) {
            if (Value != null) {
                setStar();
            }
        }
        setPackImageDepth(baseDepth);
    }

    /// <summary>
    /// Creates the tag sprite and its rotated label only once, and always leaves them hidden;
    /// SetHotActive shows them.
    /// </summary>
    void cerateSpp() {
        if (hotTagImg == null) {
            hotTagImg = UICreate.createUISprite(gameObject, "tab_bq1", -11f, 11f, null, MyUISettings.atlas);
            hotTagImg.transform.localEulerAngles = new Vector3(0, 0, 90);
            hotTagImg.depth = 99;
            hotTagImg.SetDimensions(72, 70);
            hotTagImg.transform.localScale = Vector3.one * 0.8f; ;

            // The label text comes from LanUtil entry 100119 and is turned 45 degrees on the tag,
            // which itself is turned 90 degrees.
            hotTxt = UICreate.createLabel(hotTagImg.gameObject, LanUtil.getValue(100119), 0, 0, 100, 30, 20);
            hotTxt.effectStyle = UILabel.Effect.None;
            hotTxt.effectDistance.Set(0.05f, 0.05f);
            hotTxt.transform.eulerAngles = new Vector3(0, 0, 45);
            hotTxt.transform.localPosition = new Vector2(-2f, 25f);
            hotTxt.depth = hotTagImg.depth + 1;
            hotTxt.fontSize = 22;

        }
        hotTagImg.gameObject.SetActive(false);



    }

    /// <summary>
    /// Creates the effect only once and hides it; setHoteffActive turns it on, and SetQueue
    /// receives the loaded object.
    /// </summary>
    void cerateEffectSpp() {
        if (EffBag == null) {
            EffBag = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_bag", "effects/mainUI"), -2f, 2f, -500, SetQueue, true);
        }
        EffBag.gameObject.SetActive(false);

    }

    /// <summary>
    /// Keeps the loaded effect object so setHoteffActive can pass it to the shared callback.
    /// </summary>
    void SetQueue(GameObject go) {
        effgo = go;






    }

    /// <summary>
    /// Does nothing until cerateSpp has built the tag, which SetValue only does for items with
    /// isSppearancetext. Each call resets the sprite, scale, positions and text.
    /// </summary>
    public void SetHotActive(bool isactive, float scalespr = 0.8f, string sprname = "tab_bq1",
        string text = "외형", float sprx = -11, float spry = 11, float testx = -2, float testy = 25) {
        if (hotTagImg != null) {

            hotTagImg.gameObject.SetActive(isactive);

            hotTagImg.spriteName = sprname;
            hotTagImg.transform.localScale = Vector3.one * scalespr;
            hotTagImg.transform.localPosition = new Vector3(sprx, spry, 0);

            hotTxt.text = text;
            hotTxt.transform.localPosition = new Vector3(testx, testy, 0);





        }

    }

    /// <summary>
    /// Stores the callback even when no effect exists; it fires only if the effect object has
    /// already loaded.
    /// </summary>
    public void setHoteffActive(bool isactive, ConeffCallback _callback = null, float scale = 1) {
        callback = _callback;
        if (EffBag != null) {
            EffBag.gameObject.SetActive(isactive);
            EffBag.transform.localScale = Vector3.one * scale;
        }
        if (effgo != null) {
            if (callback != null) {
                callback(effgo);
            }
        }
    }

    /// <summary>
    /// Creates the label once. With a bottom-right pivot at (width/2 - 2, -height/2), an 80x80 cell
    /// puts its corner at (38, -40).
    /// </summary>
    void createCountText() {
        if (conutText == null) {
            conutText = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
            conutText.gameObject.SetActive(showItemCount);
            conutText.name = "conutText";
            conutText.pivot = UIWidget.Pivot.BottomRight;
            conutText.effectStyle = UILabel.Effect.Outline;
            conutText.effectColor = new Color(0f, 0f, 0f, 255f);
            conutText.transform.localPosition = new Vector3(width / 2 - 2, -height / 2, -3.1f);
            conutText.depth = 4;
            conutText.color = conutTextColor;
        }
    }

    /// <summary>
    /// Layers from the base offset: grid +1, background +2, icon +3, lock, labels and checkbox +4,
    /// arrows and stars +6. With baseDepth 10 that gives 11, 12, 13, 14 and 16.
    /// </summary>
    public virtual void setPackImageDepth(int d) {
        baseDepth = d;
        if (single_grid != null) single_grid.setDepth(1 + baseDepth);
        if (bgImage != null) bgImage.setDepth(2 + baseDepth);
        this.setDepth(3 + baseDepth);
        if (bindImage != null) bindImage.depth = 4 + baseDepth;
        if (conutText != null) conutText.depth = 4 + baseDepth;
        if (needLabel != null) needLabel.depth = 4 + baseDepth;
        if (checkBox != null) checkBox.setDepth(4 + baseDepth);
        if (greenArrow != null) greenArrow.depth = 6 + baseDepth;
        if (redArrow != null) redArrow.depth = 6 + baseDepth;
        if (spriteList!=null) {
			for (int i=0; i<spriteList.Count; i++) {
				spriteList[i].depth = 6 + baseDepth;
			}
		}
    }

    /// <summary>
    /// Going gray creates a background if there is none, so the frame shows even when isBgImageShow
    /// is false. Going back to normal, setBgImage restores the item's background or hides it when
    /// the cell has no item.
    /// </summary>
    public void setToGray(bool isGray = true) {
        setGray(isGray);
		this.isGray = isGray;
        if (isGray) {

            if (bgImage == null) {
                GameObject go = new GameObject();
                bgImage = go.AddComponent<UIAtlasSimpleBg>();
                go.name = "bgImage";
                go.layer = this.gameObject.layer;
                bgImage.transform.parent = this.gameObject.transform;
                bgImage.setSize(PackUtil.packBgSize, PackUtil.packBgSize);
                bgImage.setLocation(0, 0, 0f);
                bgImage.setDepth(2);
                this.setDepth(3);
            }
            bgImage.gameObject.SetActive(true);
            if (sprite != null) {
                Color c = sprite.color;
                sprite.color = new Color(0f, c.g, c.b);
            }
        } else {
            if (bgImage != null) setBgImage();
            if (sprite != null) {
                Color c = sprite.color;
                sprite.color = Color.white;
            }
        }

    }

    /// <summary>
    /// The checkbox appears only in SHOP_SELL cells and never for an item whose price is 0.
    /// Selection is set before the click look is drawn, and cleared after the normal look is drawn.
    /// </summary>
    public void showSaleState(bool isSale, bool isSelected = false) {
        if (isSale) {
            if (PackConfig.cellClickType.SHOP_SELL != _cellType) return;

            if (_value != null && (_value as ToolVO).price == 0) return; //禁止出售值为0的物品 

            if (checkBox == null) {
                // Created once and then reused; size, position and box size are reapplied on every
                // call.
                checkBox = UICreate.createCustomInlayButton(gameObject, "checkBox", "CheckBox_defaultImage", "CheckBox_selectedImage", "",
                                                               0, 0, null, "toolIcon");
                checkBox.setDepth(4);
                checkBox.onClick = onCheckBoxClick;
                checkBox.isChangeState = true;
            }
            checkBox.gameObject.SetActive(true);
            checkBox.setSize(40, 40);
            checkBox.setLocation(-12.8f, -14.2f, -2f);
            checkBox.SetBoxSize(new Vector3(50f, 50f));
            if (isSelected) {
                checkBox.Selected = true;
                checkBox.showClickState();
            } else {
                checkBox.showNormalState();
                checkBox.Selected = false;
            }
        } else {
            // Hiding resets the checkbox look but leaves any entry already in allSaleList.
            if (checkBox != null) {
                checkBox.Selected = false;
                checkBox.showNormalState();
                checkBox.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Mirrors the checkbox into the shared allSaleList keyed by item index; the ContainsKey check
    /// stops a second add of the same index. It then posts the new total with "onBagSelected".
    /// </summary>
    private void onCheckBoxClick(GameObject go) {
        if (checkBox.Selected) {
            if (!PackUtil.getInstance().allSaleList.ContainsKey(Value.index)) {
                PackUtil.getInstance().allSaleList.Add(Value.index, Value);
            }
        } else {
            PackUtil.getInstance().allSaleList.Remove(Value.index);
        }
        AppFacade.getInstance().SendNotification("onBagSelected", PackUtil.getInstance().allSaleList.Count);
    }

    /// <summary>
    /// Needs showSaleState to have created the checkbox first.
    /// </summary>
    public bool getCheckBoxSelected {
        get { return checkBox.Selected; }
    }

    /// <summary>
    /// A zero count shows "0" only when showCountZero is set, and an empty text otherwise; any
    /// other count goes through NumberUtil.FormatCount_Int.
    /// </summary>
    void setCount() {
        if (conutText != null) {
            if (showCountZero) {
                conutText.text = counts == 0 ? "0" : NumberUtil.FormatCount_Int(counts);
            } else {
                conutText.text = counts == 0 ? "" : NumberUtil.FormatCount_Int(counts);
            }
            conutText.gameObject.SetActive(showItemCount);
        }
    }

    //用text显示数量
    public void setCountByText(string str) {
        createCountText();
        conutText.gameObject.SetActive(true);
        conutText.text = str;
    }

    /// <summary>
    /// Needs _value to be set; the lock shows only when bind equals 1.
    /// </summary>
    void setBind() {
        if (bindImage != null) bindImage.gameObject.SetActive(_value.bind == 1);
    }

    void setHighLight() {
    }

    /// <summary>
    /// Picks the art from the item's color, so color 3 loads "toolBG_3"; with no item the
    /// background is hidden.
    /// </summary>
    void setBgImage() {
        if (bgImage == null) return;
        if (_value != null) {
            bgImage.Url = UrlManager.ModuleAtlasPath("toolIcon", "toolBG_" + (_value as ToolVO).color);
            bgImage.gameObject.SetActive(true);
        }
        else
            bgImage.gameObject.SetActive(false);

    }

    /// <summary>
    /// Destroys the old stars, then makes one sprite per star. x = (-36 + i*16) * frameWidth /
    /// packBgSize is done in int math, so when the frame equals packBgSize three stars sit at x
    /// -36, -20 and -4, with y -36.
    /// </summary>
    public void setStar() {
        if (spriteList != null) {
            for (int i = 0;i < spriteList.Count;i++) {
                GameObject.Destroy(spriteList[i].gameObject);
            }
            spriteList.Clear();
            if (_value != null) {

                int starCount = _value.star;
                if (starCount > 0) {
                    spriteList = new List<UISprite>();
                    for (int i = 0;i < starCount;i++) {
                        var go = UICreate.createUISprite(gameObject, "iconx_star", 0f, 0f);
                        go.transform.localScale = Vector3.one;
                        go.name = "xingji_" + i;
                        go.SetDimensions(16, 16);
                        go.pivot = UIWidget.Pivot.TopRight;
                        go.transform.localPosition = new Vector2((-36 + i * 16) * frameWidth / PackUtil.packBgSize, -36 * frameHeight / PackUtil.packBgSize);
                        go.depth = 6 + baseDepth + 1;
                        spriteList.Add(go);
                    }
                }



            }
        }
    }

    /// <summary>
    /// The background is 12 larger than the icon, so it adds a 6-pixel margin on each side.
    /// </summary>
    protected override void changeSize() {
        base.changeSize();
        if (bgImage != null) {
            bgImage.setSize(w + 12, h + 12);
        }
    }

    /// <summary>
    /// Saves the frame size for later layout; the grid and the widget are only resized when the
    /// grid already exists.
    /// </summary>
    public void setFrameSize(int w, int h) {
        frameWidth = w;
        frameHeight = h;

        if (single_grid != null) {
            single_grid.setSize(w, h);
            changeSize();
        setSize(w, h);
             
        }
    }

    /// <summary>
    /// Null data only shows the grid and leaves the old item and its overlays alone; Value's setter
    /// does the clearing. For an item, _value and isEmpty are set before the negative-count check,
    /// and Unload then resets both.
    /// </summary>
    protected override void SetValue(IToolVO data) {
      base.SetValue(data);
        if (data == null) {
            // 显示格子
            ShowSingleGrid = true;
        } else {
            ShowSingleGrid = false;
            _value = data;
            isEmpty = false;
            // A count of -1 with showWhatever false unloads the cell at once instead of showing
            // the icon.
            if (_value.counts < 0 && !showWhatever) {
                Unload();
            } else {
                _index = _value.index;
                Url = _value.url;
                _counts = _value.counts;
                if (conutText != null) setCount();
                if (bindImage != null) setBind();
                if (hightLightImage != null) setHighLight();
                if (bgImage != null) setBgImage();
                //特么的显示待气泡
                if (_value.isSppearance) {
                    cerateEffectSpp();
                } else {
                    if (EffBag != null) {
                        GameObject.Destroy(effgo);
                        GameObject.Destroy(EffBag.gameObject);
                        EffBag = null;
                        effgo = null;
                        callback = null;
                    }
                }

                if (_value.isSppearancetext) {
                    cerateSpp();
                } else {
                    // Destroys the tag and its label when the new item has no isSppearancetext.
                    if (hotTagImg != null) {
                        GameObject.Destroy(hotTagImg.gameObject);
                        GameObject.Destroy(hotTxt.gameObject);

                    }
                }



                if (isShowStar) {
                    setStar();
                }
                // While global all-sale mode is on, each new item goes through showSaleState,
                // whose filters still apply.
                if (PackUtil.getInstance().isAllSale) {
                    showSaleState(PackUtil.getInstance().isAllSale);
                }
            }
        }
    }

    /// <summary>
    /// Runs base.Unload first, then resets the count and empty flag, shows the grid, hides each
    /// overlay, removes the stars, and drops _value last.
    /// </summary>
    protected override void Unload() {
        base.Unload();
        _counts = 0;
        isEmpty = true;
        if (single_grid != null) {
            single_grid.gameObject.SetActive(true);
        }
        if (conutText != null) conutText.text = "";
        if (bindImage != null) bindImage.gameObject.SetActive(false);
        if (hightLightImage != null) hightLightImage.gameObject.SetActive(false);
        if (bgImage != null) bgImage.gameObject.SetActive(false);
        if (checkBox != null) checkBox.gameObject.SetActive(false);
        if (greenArrow != null) greenArrow.gameObject.SetActive(false);
        if (redArrow != null) redArrow.gameObject.SetActive(false);
        if (needLabel != null) needLabel.gameObject.SetActive(false);
        ClearStar();
        _value = null;
    }

    /// <summary>
    /// Drops the references to the children without destroying them; only the stars are destroyed.
    /// </summary>
    public override void Clean() {
        base.Clean();
        if (hightLightImage != null) hightLightImage = null;
        if (bgImage != null) bgImage = null;
        if (bindImage != null) bindImage = null;
        if (single_grid != null) single_grid = null;
        ClearStar();
    }

    /// <summary>
    /// Reassigns the current item to run SetValue again; with no item this only shows the grid.
    /// </summary>
    public void UpdateImage() {
        Value = this._value;
    }

    // 是否空白
    public bool isEmpty {
        get {
            return _isEmpty;
        }
        set {
            _isEmpty = value;
        }
    }

    // 点击类型
    public PackConfig.cellClickType cellType {
        get {
            return _cellType;
        }
        set {
            _cellType = value;
        }
    }

    // 该格子存储的数据
    public IToolVO Value {
        get {
            return _value;
        }
        // Only going from an item to null unloads the cell; every other case, null to null
        // included, goes through SetValue.
        set {
            if (_value != null && value == null) {
                Unload();
                ShowSingleGrid = true;
            } else {
                SetValue(value);
            }
        }
    }

    public int index {
        get {
            return _index;
        }
        set {
            _index = value;
        }
    }

    /// <summary>
    /// Creates the green arrow lazily at the bottom-right corner (32, -32) with depth 7 +
    /// baseDepth, until setPackImageDepth moves it to 6 + baseDepth.
    /// </summary>
    public bool IsIntensify {
        get {
            return isIntensify;
        }
        set {
            isIntensify = value;
            if (isIntensify) {
                if (greenArrow == null) {
                    greenArrow = UICreate.createUISprite(gameObject, "up_arrow", 25, 25);
                    greenArrow.pivot = UIWidget.Pivot.BottomRight;
                    greenArrow.transform.localPosition = new Vector2(32, -32);
                    greenArrow.SetDimensions(15, 15);
                    greenArrow.name = "greenArrow";
                    greenArrow.depth = 6 + baseDepth + 1;
                } else greenArrow.gameObject.SetActive(true);
            } else {
                if (greenArrow) greenArrow.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Swaps the art at once if the grid exists, or leaves it for createChildren; a quality of 0 or
    /// less keeps the current art.
    /// </summary>
    public void SetGridQuality(int quality) {
        gridQuality = quality;
        if (gridQuality > 0) {
            showSingleGrid = true;
            if (single_grid != null)
                single_grid.Url = UrlManager.ModuleAtlasPath("otherToolIcon", "grid_" + (quality));
        }
    }

    public bool IsUpgrade {
        get {
            return isUpgrade;
        }
        set {
            isUpgrade = value;
            if (isUpgrade) {
                if (redArrow == null) {
                    redArrow = UICreate.createUISprite(gameObject, "up_arrow", 25, 25);
                    redArrow.SetDimensions(15, 15);
                    redArrow.name = "redArrow";
                    redArrow.depth = 6 + baseDepth + 1;
                } else redArrow.gameObject.SetActive(true);
            } else {
                if (redArrow) redArrow.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Writes the count back into the item and always shows the formatted value, ignoring
    /// showCountZero. A value of 0 or less unloads the cell, so counts = 0 empties it.
    /// </summary>
    public long counts {
        get {
            return _counts;
        }
        set {
			string str = "";
            _counts = value;
			if (_value != null) {
				_value.counts = value;
			}
			str = NumberUtil.FormatCount_Int (value);
            if (conutText != null) conutText.text = str;
            if (_counts <= 0) Unload();
        }
    }

    /// <summary>
    /// Polls every 0.01 seconds until the count label exists, then subtracts num from the shown
    /// number, so "5" with num 2 becomes "3". Empty or zero text shows "0".
    /// </summary>
    IEnumerator detayCountTxt(int num) {
        while (conutText == null) {
            yield return new WaitForSeconds(0.01f);
        }
        int count = 0;
        if (conutText.text == "") {
            count = 0;
        } else { 
            count = int.Parse(conutText.text);
        }
        if (count > 0) {
            count -= num;
            conutText.text = count.ToString();
        } else {
            conutText.text = "0";
        }
    }

    //颜色更改
    public void setCountsColor(Color c) {
        if (conutText != null) {
            conutText.color = c;
            conutTextColor = c;
        } else {
            conutTextColor = c;
        }
    }

    //限购显示
    public void SetLimitBuyCount(long freeBuyCount, long maxBuyCount) {
        if (needLabel == null) {
            needLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
            needLabel.gameObject.SetActive(maxBuyCount == 0 ? false : true);
            needLabel.name = "needLabel";
            needLabel.pivot = UIWidget.Pivot.BottomRight;
            needLabel.effectStyle = UILabel.Effect.Outline;
            needLabel.effectColor = new Color(0f, 0f, 0f, 255f);
            needLabel.transform.localPosition = new Vector3(width / 2 - 2, -height / 2, -3.1f);
            needLabel.depth = 4 + baseDepth;
        } else {
            needLabel.gameObject.SetActive(true);
        }

        if (conutText != null) {
            conutText.gameObject.SetActive(false);
        }

        if (maxBuyCount > 0) {
            if (freeBuyCount <= 0) {
                needLabel.text = "[FF0000]0[-]/" + maxBuyCount;
            } else {
                needLabel.text = freeBuyCount + "/" + maxBuyCount;
            }
        }

        // Stops showItemCount from showing the count label again over this one.
        showItemCount = false;
    }

    //有 totalCount 个, 要一个
    public void SetNeedCount(long totalCount) {
        SetNeedCount(totalCount, 1);
    }

    //最多加载一样的物品数
    public void SetNeedCount(long totalCount, long needCount) {
        if (totalCount <= 0 || totalCount < needCount) {
            // Sets the field only, so the grid object's visibility does not change here.
            showSingleGrid = true;
        }

        if (totalCount < needCount)
            setToGray(true);
        else
            setToGray(false);

        // With a need of 0 only the gray state is applied; the label and the count stay as they
        // were.
        if (needCount != 0) {
            if (needLabel == null) {
                needLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
                needLabel.gameObject.SetActive(needCount == 0 ? false : true);
                needLabel.name = "needLabel";
                needLabel.pivot = UIWidget.Pivot.BottomRight;
                needLabel.effectStyle = UILabel.Effect.Outline;
                needLabel.effectColor = new Color(0f, 0f, 0f, 255f);
                needLabel.transform.localPosition = new Vector3(width / 2 - 2, -height / 2, -3.1f);
                needLabel.depth = 4 + baseDepth;
            } else needLabel.gameObject.SetActive(true);

            if (conutText != null) {
                conutText.gameObject.SetActive(false);
            }
            if (totalCount == 0) {
                needLabel.text = "[FF0000]0[-]/" + needCount;
            } else
                needLabel.text = (totalCount < needCount ? "[FF0000]" : "") + totalCount + "[-]/" + needCount;

            showItemCount = false;
        }
        if (needLabel == null) return;
        // Resets to size 20, then drops to 14 when the label is wider than 60.
        needLabel.fontSize = 20;
        if (needLabel.width > 60) {
            needLabel.fontSize = 14;
        } else {
            needLabel.fontSize = 20;
        }
    }

    /// <summary>
    /// Creates the label once near the bottom-right corner, then only updates its text.
    /// </summary>
    public void SetBRightText(string text) {
        if (labBRight == null) {
            labBRight = UICreate.createLabelType(gameObject, "", 101, width / 2 - 7, -height / 2 + 10, 1, 1, 20);
            labBRight.pivot = UIWidget.Pivot.Right;
            labBRight.depth = 4 + baseDepth;
        }
        labBRight.text = text;
    }

    public bool showItemCount {
        get {
            return _showItemCount;
        }
        set {
            _showItemCount = value;
            if (conutText != null) conutText.gameObject.SetActive(_showItemCount);
        }
    }

    /// <summary>
    /// Setting true shows the lock even for an unbound item, until setBind runs again.
    /// </summary>
    public bool showBind {
        set {
            _showBind = value;
			if (bindImage != null) bindImage.gameObject.SetActive(_showBind);
        }
        get {
			return _showBind;
        }
    }

    /// <summary>
    /// Unlike writing the field directly, this also shows or hides the grid object when it exists.
    /// </summary>
    public bool ShowSingleGrid {
        get {
            return showSingleGrid;
        }
        set {
            if (single_grid != null) {
                single_grid.gameObject.SetActive(value);
            }
            showSingleGrid = value;
        }
    }

    // 点击单元格回调
    public void OnClick() {
        // can_click lets a cell turn off clicks without touching its item.
        if (can_click) {
            onSingeClickHandle();
        }
    }

    //清理星星
    public void ClearStar() {
        if(spriteList != null){
            for (int i = 0; i < spriteList.Count; i++)
            {
                GameObject.Destroy(spriteList[i].gameObject);
            }
            spriteList.Clear();
        }
    }

    // 点击回调
    protected virtual void onSingeClickHandle() {
        if (Value != null) {
            if (cellType != PackConfig.cellClickType.NONE && cellType != PackConfig.cellClickType.DOUBLE) {
                openDetail();
            }
            else {
                clickEquip();
            }
        }
    }

    // 打开详情
    protected void openDetail() {
        AudioUtil.playClickBtnSound();
        ItemDetailUtil.openDetail(cellType, Value as ToolVO);
    }

    // 装备事件处理
    protected virtual void clickEquip() {
        AudioUtil.playClickBtnSound();
        AppFacade.getInstance().SendNotification("TransEquipInfo", Value);
    }

    /// <summary>
    /// Returns false when no pack container exists, and true when the item's id matches any id in
    /// the container's cooling list.
    /// </summary>
    private bool isCooling(ToolVO vo) {
        if (PackUtil.getInstance().packListContainer == null) return false;
        ICollection list = PackUtil.getInstance().packListContainer.getCoolId();
        foreach (string id in list) {
            if (vo.id == id) return true;
        }
        return false;
    }
}
