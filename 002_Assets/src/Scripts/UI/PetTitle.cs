/*
 * Shows one growth title entry: a title image, a background and a line with the required level and
 * the bonus. createChildren builds the widgets and caches the growth config. setData stores a
 * PetGrowUpVO, and setDataTrue draws it; when data comes before the widgets exist, setDataTrue
 * sets iswaiting and the drawing is deferred. The entry is shown at full color once growth_level
 * reaches the title's threshold and is dimmed otherwise.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class PetTitle : DragListCell
{
    private UILabel proLab;
    private Dictionary<string, object> growData;
    private UIAtlasSimpleBg isFightBG;
    private UISprite petGrowUpBG;
    /// <summary>
    /// Raised when setDataTrue runs before createChildren, so the stored itemVO is drawn once the
    /// widgets exist.
    /// </summary>
    private bool iswaiting = false;
    private int currentIndex;
    private PetGrowUpVO itemVO;

    public override void clean()
    {
        if (isFightBG != null)
        {
            isFightBG.Clean();
        }
        base.clean();
    }

    protected override void createChildren()
    {
        growData = MountEvolutionConfig.getGrowUpConfig();

        proLab = UICreate.createLabel(gameObject, LanUtil.getValue("105447"), 0, 0, 100, 30, 20);
        proLab.pivot = UIWidget.Pivot.Top;
        proLab.depth = 1;
        proLab.transform.localPosition = new Vector3(2f, -10f, -1f);

        isFightBG = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("pet","petTitle1"), 0, 10, 126, 35, 0f);
        isFightBG.setDepth(1);
        isFightBG.transform.localPosition = new Vector3(6f, 10f, 0f);


        petGrowUpBG = UICreate.createUISprite(gameObject, "defaultBaseboard5", 0f, 0f, null, null);
        petGrowUpBG.SetDimensions(280, 90);

        transform.localScale = Vector3.one;
        // base.createChildren runs after the widgets are built, and any deferred data is drawn
        // last.
        base.createChildren();
        if (iswaiting)
        {
            iswaiting = false;
            setDataTrue(itemVO);
        }
    }

    protected override void setData(object v)
    {
        PetGrowUpVO vo = v as PetGrowUpVO;
        if (null == vo)
        {
            return;
        }
        itemVO = vo;
        setDataTrue(itemVO);
    }

    private void setDataTrue(PetGrowUpVO vo)
    {
        if (petGrowUpBG == null)
        {
            iswaiting = true;
            return;
        }

        currentIndex = vo.index;
        isFightBG.gameObject.SetActive(true);
        // The image name uses vo.index + 1 with an "s" suffix, so index 0 gives "petTitle1s".
        isFightBG.Url = UrlManager.ModuleAtlasPath("pet","petTitle" + (vo.index + 1) + "s" );
        // The title is reached when growth_level is at least title.<index>; with a hypothetical
        // title.0 of 5, level 5 shows full color and level 4 is dimmed.
        if (vo.growth_level >= JsonUtil.getInt(growData, "title." + currentIndex))
        {
            isFightBG.color = Color.white;
            proLab.color = Color.white;
        }
        else
        {
            // The dimmed state zeroes the image's red channel, keeps its green and blue, and grays
            // the label.
            isFightBG.color = new Color(0, isFightBG.color.g, isFightBG.color.b);
            proLab.color = Color.gray;
        }

        // The label joins two texts with the threshold title.<index> and the bonus
        // titlePro.<index>.
        proLab.text = LanUtil.getValue("105448") + JsonUtil.getInt(growData, "title." + vo.index) + LanUtil.getValue("105449") + JsonUtil.getInt(growData, "titlePro." + vo.index);
    }
}
