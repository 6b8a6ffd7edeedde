/*
 * Shows one growth-level card for a pet: a framed icon, a colored name, a level heading and three
 * stat lines read from the growth config. OnStart builds the widgets. resetData fills them with
 * default text, and setData fills them from a PetGrowUpVO. Both fill methods write to labels that
 * OnStart creates, so OnStart has to run first. The des argument "currentLvl" shows the pet's
 * present level, and any other value shows the next level. The name color comes from comparing the
 * pet's beast_growth against the config's aptitude thresholds.
 */
using System.Collections.Generic;
using UnityEngine;

public class PetGrowUpItem : BasePanel
{
    private UISprite cellBg;
    private UISprite cellGrid;
    private UISprite titleBg;
    private UILabel petName;
    private UILabel petGrowUp;
    private UILabel gongjiLab;
    private UILabel mingzhongLab;
    private UILabel baojiLab;
    private UIAtlasSimpleBg petImage;
    /// <summary>
    /// Growth config, loaded in OnStart; setData looks up "&lt;level&gt;.property" entries in it.
    /// </summary>
    private Dictionary<string, object> objData;

    /// <summary>
    /// Each widget is created only while its field is still null, so running this again keeps the
    /// existing widgets instead of adding copies.
    /// </summary>
    protected override void OnStart()
    {
        if (cellBg == null)
        {
            cellBg = UICreate.createUISprite(gameObject, "defaultBaseboard1", 0f, 0, null, null);
            cellBg.SetDimensions(250, 165);
            cellBg.depth = 1;
            cellBg.name = "cellBg";
        }

        if (cellGrid == null)
        {
            cellGrid = UICreate.createUISprite(gameObject, "single_grid", -75f, 0f, null, null);
            cellGrid.SetDimensions(70, 70);
            cellGrid.depth = 2;
            cellGrid.name = "cellGrid";
        }

        if (petImage == null)
        {
            // Loaded inside the petImage block, so objData is set exactly when the labels below
            // have been created.
            objData = MountEvolutionConfig.getGrowUpConfig();

            petName = UICreate.createLabel(gameObject, LanUtil.getValue("105436"), 0, 0, 100, 30, 20);
            petName.pivot = UIWidget.Pivot.Center;
            petName.transform.localPosition = new Vector3(0f, 60f, 0);
            petName.depth = 2;

            petGrowUp = UICreate.createLabel(gameObject, LanUtil.getValue("105437"), 0, 0, 100, 30, 20);
            petGrowUp.overflowMethod = UILabel.Overflow.ShrinkContent;
            petGrowUp.pivot = UIWidget.Pivot.Center;
            petGrowUp.alignment = NGUIText.Alignment.Left;
            petGrowUp.transform.localPosition = new Vector3(45f, 25f, 0f);

            petGrowUp.SetDimensions(145, 20);
            petGrowUp.name = "petGrowUp";

            gongjiLab = UICreate.createLabel(gameObject, LanUtil.getValue("105438") + "0", 0, 0, 100, 30, 20);
            gongjiLab.overflowMethod = UILabel.Overflow.ShrinkContent;
            gongjiLab.pivot = UIWidget.Pivot.Center;
            gongjiLab.alignment = NGUIText.Alignment.Left;
            gongjiLab.transform.localPosition = new Vector3(45f, -5f, 0f);

            gongjiLab.SetDimensions(145, 20);
            gongjiLab.name = "gongjiLab";


            mingzhongLab = UICreate.createLabel(gameObject, LanUtil.getValue("105439") + "0", 0, 0, 100, 30, 20);
            mingzhongLab.overflowMethod = UILabel.Overflow.ShrinkContent;
            mingzhongLab.pivot = UIWidget.Pivot.Center;
            mingzhongLab.alignment = NGUIText.Alignment.Left;
            mingzhongLab.transform.localPosition = new Vector3(45f, -30f, 0f);
            mingzhongLab.SetDimensions(145, 20);
            mingzhongLab.name = "mingzhongLab";

            baojiLab = UICreate.createLabel(gameObject, LanUtil.getValue("105440") + "0", 0, 0, 100, 30, 20);
            baojiLab.overflowMethod = UILabel.Overflow.ShrinkContent;
            baojiLab.pivot = UIWidget.Pivot.Center;
            baojiLab.alignment = NGUIText.Alignment.Left;
            baojiLab.transform.localPosition = new Vector3(45f, -55f, 0f);
            baojiLab.SetDimensions(145, 20);
            baojiLab.name = "baojiLab";

            petImage = UICreate.createUIAtlasSimpleBg(gameObject, "", 0, -10, 65, 65, 0f);
            petImage.setLocation(-75, 0, 0f);
            petImage.setDepth(3);
            transform.localScale = Vector3.one;
        }

        if (titleBg == null)
        {
            titleBg = UICreate.createUISprite(gameObject, "titleBg4", 0f, 60f, null, null);
            titleBg.SetDimensions(175, 30);
            titleBg.depth = 1;
        }
    }

    /// <summary>
    /// NGUI color-tag prefixes indexed by nameColorValue; each colored name is closed with "[-]".
    /// </summary>
    private string[] nameColor = new string[] { "[ffffff]", "[07ff01]", "[00deff]", "[cc00ff]", "[ffb400]", "[ff0000]" };

    /// <summary>
    /// Fills the card with default texts and an icon path built from an empty name; des picks the
    /// heading text the same way setData does.
    /// </summary>
    public void resetData(string des)
    {
        petName.text = LanUtil.getValue("105436");
        petImage.Url = UrlManager.ModuleAtlasPath("petIcon", "");
        gongjiLab.text = LanUtil.getValue("105441");
        mingzhongLab.text = LanUtil.getValue("105442");
        baojiLab.text = LanUtil.getValue("105443");
        if (des == "currentLvl")
        {
            petGrowUp.text = LanUtil.getValue("105444");
        }
        else
        {
            petGrowUp.text = LanUtil.getValue("105445");
        }

    }

    /// <summary>
    /// Expects a PetGrowUpVO whose petID is already in MountAndPetDataCenter._petDetailInfoDic and
    /// whose level has a property list of at least three entries.
    /// </summary>
    public void setData(object data, string des)
    {
        PetGrowUpVO vo = data as PetGrowUpVO;
        int index = vo.growth_level;
        if (des == "currentLvl")
        {
            petGrowUp.text = LanUtil.getValue("105444") + vo.growth_level;
        }
        else
        {
            // For the next level the lookup index is one past growth_level: growth_level 3 puts
            // "4" after the heading and reads "4.property".
            index = index + 1;
            petGrowUp.text = LanUtil.getValue("105445") + index;
        }

        List<object> properties;
        if (objData.ContainsKey(index + ""))
        {
            properties = JsonUtil.getMiniObject(objData, index + ".property") as List<object>;
        }
        else
        {
            // When the config has no entry for index, the heading is replaced by another text and
            // the stats fall back to index - 1; for example, next level 10 with no "10" entry
            // reads "9.property".
            petGrowUp.text = LanUtil.getValue("105446");
            properties = JsonUtil.getMiniObject(objData, (index - 1) + ".property") as List<object>;
        }

        Proto.ProtoBaseBeastInfo beastInfo = MountAndPetDataCenter._petDetailInfoDic[vo.petID];

        int needLvl = JsonUtil.getInt(MountEvolutionConfig.getPetConfig(), vo.petTypeID + ".growUpValue");

        // The color tag is chosen from the pet's beast_growth in the detail dictionary, not from a
        // field of the VO.
        petName.text = nameColor[nameColorValue(beastInfo.beast_growth)] + vo.petName + "[-]";

        string imageUrl = JsonUtil.getString(MountEvolutionConfig.getPetConfig(), vo.petTypeID + ".headPortrait");
        petImage.Url = UrlManager.ModuleAtlasPath("petIcon", imageUrl);

        // Properties are read in a fixed order: the first goes to the gongji line, the second to
        // mingzhong and the third to baoji.
        gongjiLab.text = LanUtil.getValue("105438") + properties[0];
        mingzhongLab.text = LanUtil.getValue("105439") + properties[1];
        baojiLab.text = LanUtil.getValue("105440") + properties[2];
    }
    /// <summary>
    /// Scans the thresholds from the highest index down and returns the first i whose aptitude.i is
    /// at most lvl. With hypothetical aptitude.2 = 100 and aptitude.3 = 200, lvl 150 returns 2. It
    /// returns -1 when lvl is below every threshold.
    /// </summary>
    private int nameColorValue(int lvl)
    {
        for (int i = nameColor.Length - 1; i >= 0; i--)
        {
            if (lvl >= JsonUtil.getInt(MountEvolutionConfig.getGrowUpConfig(), "aptitude." + i))
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Only the icon image is released here.
    /// </summary>
    public void dispose()
    {
        if (petImage != null)
        {
            petImage.Clean();
        }
    }
}
