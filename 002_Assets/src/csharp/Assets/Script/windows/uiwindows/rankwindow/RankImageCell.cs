/*
 * Shows one ranking-category image in a drag list, with a highlight overlay for the selected
 * category. It shares the selection with RankingListCell through RankDataCenter's static fields.
 */
using System.Collections;
using UnityEngine;
using AssemblyCSharp;
using Proto;

public class RankImageCell : DragListCell
{
    private UIAtlasSimpleBg btnImage;
    private UIAtlasSimpleBg imageSelect;
    public int currenCellIndex = 1;

    public RankImageCell()
        : base()
    {

    }

    /// <summary>
    /// Cleans and drops the image, drops the overlay reference, then runs the base cleanup.
    /// </summary>
    public override void clean()
    {
        if (btnImage != null)
        {
            btnImage.Clean();
            btnImage = null;
        }
        if (imageSelect != null)
            imageSelect = null;
        base.clean();
    }

    protected override void createChildren()
    {
        imageSelect = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("ranking", "select_effect"), -2, -6, 100, 106);
        imageSelect.gameObject.SetActive(false);
        imageSelect.depth = 2;
        onClick = onAllClick;
        btnImage = UICreate.createUIAtlasSimpleBg(gameObject, "", 0, 0, 96, 96);
        btnImage.setDepth(1);
        btnImage.transform.localPosition = new Vector3(0, -5, -1);
        base.createChildren();
    }

    /// <summary>
    /// Expects a Hashtable with an int "index" and a string "name" for the atlas image. The cell
    /// with index 1 claims the selection as the default.
    /// </summary>
    protected override void setData(object v)
    {
        if (v == null || btnImage == null)
            return;

        Hashtable obj = v as Hashtable;
        currenCellIndex = (int)obj["index"];
        btnImage.Url = UrlManager.ModuleAtlasPath("ranking", obj["name"] as string);
        if (currenCellIndex == 1)
        {
            RankDataCenter.currentSelectedImage = 1;
            RankDataCenter.currentSelectedImageCell = this;
            resetSelecte(true);
        }
    }

    /// <summary>
    /// Clicking the selected category does nothing. Otherwise it unhighlights the previous image
    /// cell, clears any selected list cell, resets the list index to -1 and records this cell as
    /// the selected image.
    /// </summary>
    private void onAllClick(GameObject gameObject)
    {
        AudioUtil.playClickBtnSound();
        if (currenCellIndex == RankDataCenter.currentSelectedImage)
            return;

        if (RankDataCenter.currentSelectedImageCell != null)
        { 
            RankDataCenter.currentSelectedImageCell.resetSelecte(false);
        }
        if (RankDataCenter.currentSelectedIndexCell != null)
        {
            RankDataCenter.currentSelectedIndexCell.resetSelecte(false);
            RankDataCenter.currentSelectedIndexCell = null;
        }

        RankDataCenter.currentSelectedIndex = -1;
        RankDataCenter.currentSelectedImage = currenCellIndex;
        RankDataCenter.currentSelectedImageCell = this;
        resetSelecte(true);

        Hashtable data = new Hashtable();
        data.Add("rankType",currenCellIndex);
        data.Add("isFirstTime", 0);
    }

    /// <summary>
    /// Only toggles the highlight overlay; the RankDataCenter fields are set by the callers.
    /// </summary>
    public void resetSelecte(bool light)
    {
        imageSelect.gameObject.SetActive(light);
    }
}
