/*
 * Shows a two-page book of instance entries, with four BookCell slots per page and one indicator
 * dot per page. Update turns a horizontal mouse drag into slide, which shows page-turn overlays in
 * two stages; goPage then changes curPage and calls onChange. onChange lights the matching dot,
 * swaps the book background and refills the four cells from listData. A cell click, or setting
 * SelectedIndex, records the flat index curPage*4+slot and raises onSelectionChange. setListData
 * must run before pages can show data, and listData, curPage and _selectedIndex are shared by all
 * these paths.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ZhaoyaoListPanel : MonoBehaviour
{
    /// <summary>
    /// Raised from onClick with the clicked cell's GameObject, so it must be assigned before any
    /// cell is clicked or onChange runs with data.
    /// </summary>
    public UIEventListener.VoidDelegate onSelectionChange;
    private Image bg;
    /// <summary>
    /// page1 and page2 are the turn overlays for a leftward drag; page3 and page4 carry the same
    /// art under parents mirrored on x, for a rightward drag.
    /// </summary>
    private UIAtlasSimpleBg page1;
    private UIAtlasSimpleBg page2;
    private GameObject page3;
    private GameObject page4;

    /// <summary>
    /// The four slots in left-to-right order; a cell's position in this list is the slot number
    /// used in the index math.
    /// </summary>
    private List<BookCell> list = new List<BookCell>();
    /// <summary>
    /// One indicator sprite per page; its count sets how many pages slide and goPage allow.
    /// </summary>
    private List<UISprite> list2 = new List<UISprite>();
    /// <summary>
    /// Flat index into listData, computed as page * 4 + slot.
    /// </summary>
    private int _selectedIndex = 0;
    void Start()
    {
        bg = UICreate.create<Image>(this.gameObject, 0, -8, 0);
        bg.Url = UrlManager.GetImagesPath("fuben/book1.png");
        bg.setDepth(-1);
        // setOffset places each cell's stars and pass mark; b2 and b4 also get a -1 x bgScale, so
        // their selection background is mirrored.
        BookCell b1 = UICreate.create<BookCell>(this.gameObject, -181, 0, 0);
        b1.bgName = "selectBg1";
        b1.onClick = onClick;
        b1.setOffset(0, 0, 121);
        list.Add(b1);

        BookCell b2 = UICreate.create<BookCell>(this.gameObject, -57, -5, 0);
        b2.bgName = "selectBg3";
        b2.onClick = onClick;
        b2.setOffset(10, 103, -70);
        b2.bgScale = new Vector3(-1, 1, 1);
        list.Add(b2);

        BookCell b3 = UICreate.create<BookCell>(this.gameObject, 68, -5, 0);
        b3.bgName = "selectBg3";
        b3.onClick = onClick;
        b3.setOffset(31, -20, 108);
        list.Add(b3);

        BookCell b4 = UICreate.create<BookCell>(this.gameObject, 187, 2, 0);
        b4.bgName = "selectBg1";
        b4.onClick = onClick;
        b4.setOffset(55, 127, -62);
        b4.bgScale = new Vector3(-1, 1, 1);
        list.Add(b4);

        int i = 0;
        // Dots are 40 units apart: x is -10 for page 0 and 30 for page 1.
        for (i = 0; i < 2; ++i)
        {
            list2.Add(UICreate.createUISprite(this.gameObject, "Set_danxuanbg", -10 + i * 40, -220, null, null));
        }
        page1 = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("zhanyao", "page1"), 150, 14, 1, 1);
        page1.depth = 2;
        page2 = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("zhanyao", "page2"), 138, 14, 1, 1);
        page2.depth = 1;

        // page3 and page4 each get their own parent object, so the -1 x scale set below mirrors
        // only them and not the whole panel.
        page3 = UICreate.createUIAtlasSimpleBg(UICreate.createGameObject(this.gameObject, -143, 14, 0), UrlManager.ModuleAtlasPath("zhanyao", "page1"), 0, 0, 1, 1).gameObject;
        // Depth 2 keeps the page1/page3 art above the depth-1 page2/page4 art while both are
        // visible.
        page3.GetComponent<UIAtlasSimpleBg>().depth = 2;

        page4 = UICreate.createUIAtlasSimpleBg(UICreate.createGameObject(this.gameObject, -130, 14, 0), UrlManager.ModuleAtlasPath("zhanyao", "page2"), 0, 0, 1, 1).gameObject;
        page4.GetComponent<UIAtlasSimpleBg>().depth = 1;
        page3.transform.parent.localScale = new Vector3(-1, 1, 1);
        page4.transform.parent.localScale = new Vector3(-1, 1, 1);

        // All overlays start hidden; slide and show1 reveal them, and onClick hides them again.
        page1.gameObject.SetActive(false);
        page2.gameObject.SetActive(false);
        page3.gameObject.SetActive(false);
        page4.gameObject.SetActive(false);

    }
    /// <summary>
    /// Second stage of a turn, run 3 frames after slide: it adds the depth-2 overlay on the side
    /// that matches the drag direction.
    /// </summary>
    private void show1()
    {
        if (offsetX > 0)
            page3.gameObject.SetActive(true);
        else page1.gameObject.SetActive(true);
    }
    private void slide()
    {
        // Dragging left on the last page or right on the first page does nothing, so no overlay or
        // timer starts at the ends.
        if (curPage == list2.Count - 1 && offsetX < 0) return;
        if (curPage == 0 && offsetX > 0) return;
        if (offsetX > 0)
            page4.gameObject.SetActive(true);
        else page2.gameObject.SetActive(true);
        // Each callback runs once: show1 after 3 frames and goPage after 6.
        FrameTimerManager.getInstance().add(3, 1, show1);
        FrameTimerManager.getInstance().add(6, 1, goPage);
    }
    private void goPage()
    {
        // A leftward drag (offsetX -1) goes to the next page and a rightward drag (offsetX 1) goes
        // back; with two dots and curPage 0, dragging left makes curPage 1.
        if (curPage < list2.Count - 1 && offsetX < 0)
            curPage++;
        else if (curPage > 0 && offsetX > 0)
            curPage--;

        this.onChange(list2[curPage].gameObject);
    }
    /// <summary>
    /// g must be one of the indicator sprites' objects; the matching dot becomes "Set_danxuan" and
    /// its position becomes curPage.
    /// </summary>
    public void onChange(GameObject g)
    {
        int j = 0;
        for (j = 0; j < list2.Count; ++j)
        {
            if (list2[j] == g.gameObject.GetComponent<UISprite>())
            {
                list2[j].spriteName = "Set_danxuan";
                curPage = j;
            }
            else list2[j].spriteName = "Set_danxuanbg";
        }

        // The background image number is curPage + 1, so page 1 loads book2.png.
        bg.Url = UrlManager.GetImagesPath("fuben/book" + (curPage + 1) + ".png");
        // Without data only the dots and the background change, and no cell gets selected.
        if (listData == null) return;
        int i = 0;
        for (i = 0; i < 4; ++i)
        {
            // Reads listData[curPage*4 + 0..3], so listData needs four entries for each page
            // reached, e.g. 8 entries to show page 1.
            list[i].setData(listData[curPage * 4 + i]);
        }
        // Selecting the first slot hides the overlays and raises onSelectionChange for that slot.
        onClick(list[0].gameObject);

    }
    /// <summary>
    /// g must be a BookCell's object; every overlay is hidden and only the matching cell is
    /// highlighted.
    /// </summary>
    public void onClick(GameObject g)
    {
        page1.gameObject.SetActive(false);
        page2.gameObject.SetActive(false);
        page3.gameObject.SetActive(false);
        page4.gameObject.SetActive(false);
        int i = 0;
        for (i = 0; i < list.Count; ++i)
        {
            if (list[i] == g.gameObject.GetComponent<BookCell>())
            {
                list[i].setSelected(true);
                // For example, slot 2 on page 1 gives index 6.
                _selectedIndex = curPage * 4 + i;
                onSelectionChange(g.gameObject);
            }
            else list[i].setSelected(false);
        }
    }
    private List<object> listData;
    public void setListData(List<object> data)
    {
        listData = data;
    }
    public object getSelectData()
    {
        // Returns the entry at the last selected flat index, which is entry 0 until a cell is
        // selected.
        return listData[_selectedIndex];

    }
    private int curPage = 0;
    public int SelectedIndex
    {
        get { return _selectedIndex; }
        // Setting 6 moves to page 6 / 4 = 1 through onChange, which selects slot 0 there when data
        // is set, and then selects slot 6 % 4 = 2, so onSelectionChange can fire twice.
        set
        {

            _selectedIndex = value;
            this.onChange(list2[value / 4].gameObject);
            onClick(list[value % 4].gameObject);
        }
    }
    /// <summary>
    /// isPress marks that the current press has already started a slide; x0 is the press start x,
    /// with -1 meaning no press; offsetX keeps the last drag direction, 1 for right and -1 for
    /// left.
    /// </summary>
    private bool isPress = false;
    private float x0;
    int offsetX = 0;
    void Update()
    {
        // Releasing the button resets both values, so the next press can slide again.
        if (Input.GetMouseButton(0) == false)
        {
            isPress = false;
            x0 = -1;
        }
        else
        {
            if (x0 == -1)
                x0 = Input.mousePosition.x;

            if (isPress == false)
            {

                // The pointer must move at least 10 pixels from the press point before the drag
                // counts.
                if (Math.Abs(Input.mousePosition.x - x0) < 10) return;
                float mouseDeltaX = Input.GetAxis("Mouse X");
                if (mouseDeltaX > 0) offsetX = 1;
                else if (mouseDeltaX < 0) offsetX = -1;

                // With a zero axis delta in this frame, isPress stays false and the test repeats
                // next frame; a nonzero delta starts exactly one slide for the press.
                if (mouseDeltaX == 0) return;
                isPress = true;
                slide();
            }
        }
    }
    void OnDestroy()
    {
        // page1 stays null if Start never ran, and then nothing is unloaded; otherwise the page1
        // atlas texture is released.
        if (page1 != null)
            Resources.UnloadAsset(page1.atlas.texture);
    }
}

/// <summary>
/// One book slot with up to three stars, a pass mark and a selection background whose alpha shows
/// whether the slot is selected; clicks come through a 115x320 box collider.
/// </summary>
class BookCell : MonoBehaviour
{
    public UIEventListener.VoidDelegate onClick;
    private UIAtlasSimpleBg star1;
    private UIAtlasSimpleBg star2;
    private UIAtlasSimpleBg star3;
    private UIAtlasSimpleBg passImg;
    private UIAtlasSimpleBg bg;
    /// <summary>
    /// startX and startY shift the star column and startY2 is the pass mark's y; setOffset sets all
    /// three before Start uses them.
    /// </summary>
    private int startX;
    private int startY;
    private int startY2;
    public Vector3 bgScale = Vector3.one;
    private bool isCreate = false;
    private object data;
    public string bgName = "";
    void Start()
    {
        // The background's x depends on the art name and on whether it is mirrored; for example,
        // "selectBg1" sits at 28 when mirrored and at -25 otherwise.
        if (bgName == "selectBg1")
            if (bgScale != Vector3.one)
            {
                bg = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("zhanyao", bgName), 28, 15, 1, 1);
                bg.SetLocScale(bgScale.x, bgScale.y, bgScale.z);
            }
            else bg = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("zhanyao", bgName), -25, 17, 1, 1);
        if (bgName == "selectBg3")
            if (bgScale != Vector3.one)
            {
                bg = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("zhanyao", bgName), -11, 17, 1, 1);
                bg.SetLocScale(bgScale.x, bgScale.y, bgScale.z);
            }
            else bg = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("zhanyao", bgName), 9, 16, 1, 1);
        // The stars stack downward, 35 and 72 units below the first, at x = 19 + startX.
        star1 = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("zhanyao", "star"), 19 + startX, 8 + startY, 1, 1);
        star2 = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("zhanyao", "star"), 19 + startX, 8 - 35 + startY, 1, 1);
        star3 = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("zhanyao", "star"), 19 + startX, 8 - 72 + startY, 1, 1);

        passImg = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("zhanyao", "pass"), 0, startY2, 1, 1);

        BoxCollider box = this.gameObject.AddComponent<BoxCollider>();
        box.size = new Vector3(115f, 320f, 0);
        UIEventListener listener = UIEventListener.Get(this.gameObject);
        // The delegate value is copied into the listener here, so onClick must be assigned before
        // this Start runs, and later changes to it are not seen.
        listener.onClick = onClick;
        passImg.gameObject.SetActive(false);
        // setData can arrive before Start creates the stars, so stored data is drawn here;
        // isCreate then lets later setData calls draw at once.
        if (data != null)
            showStar();

        setSelected(false);
        isCreate = true;

    }
    public void setOffset(int x, int y, int z)
    {
        startX = x;
        startY = y;
        startY2 = z;
    }
    public void setSelected(bool selected)
    {
        if (selected)
            bg.alpha = 1;
        else bg.alpha = 0.1f;
    }
    public void setData(object cellData)
    {
        data = cellData;

        if (isCreate == true)
            showStar();
    }
    private void showStar()
    {
        Dictionary<string, object> info = data as Dictionary<string, object>;
        // start_level sets how many stars show; a value of 2 lights star1 and star2 only.
        if (info.ContainsKey("start_level"))
        {
            star1.gameObject.SetActive(Convert.ToInt32(info["start_level"]) > 0);
            star2.gameObject.SetActive(Convert.ToInt32(info["start_level"]) > 1);
            star3.gameObject.SetActive(Convert.ToInt32(info["start_level"]) > 2);
        }
        else
        {
            star1.gameObject.SetActive(false);
            star2.gameObject.SetActive(false);
            star3.gameObject.SetActive(false);
        }

        // The pass mark shows only when is_passed equals 1.
        if (info.ContainsKey("is_passed"))
            passImg.gameObject.SetActive(Convert.ToInt32(info["is_passed"]) == 1);
        else passImg.gameObject.SetActive(false);
    }
}
