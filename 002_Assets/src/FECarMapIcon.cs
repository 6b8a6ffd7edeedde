/*
 * Draws one marker on the small map: either a car icon with its faction name, or a person icon for
 * one of two NPCs, with a label above it. CreateSubviews builds both widgets and places them.
 * SetPosition can move the marker later and needs the image to exist.
 */
using UnityEngine;
using AssemblyCSharp;

public class FECarMapIcon : MonoBehaviour
{
    private UIAtlasSimpleBg image;

    private UILabel label;


    public void CreateSubviews(FECarInfoVO vo, Vector2 originPosition, FECarMapIconType type = FECarMapIconType.CAR)
    {
        string name = "";
        string atlasName = "icon_factionExpressCar";
        if (type == FECarMapIconType.CAR)
        {

            // Car names are red for other factions and green for the player's own faction.
            if (vo.name != PlayerData.getInstance().data.factionVo.name)
            {
                name = "[FF0000]" + vo.name + "[-]";
            }
            else {
                name = "[00ff00]" + vo.name + "[-]";
            }
            image = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("mapicon", atlasName, "uiatlas"), 0, 0, 30, 27, 0);

        }
        else {

            atlasName = "player";
            if (type == FECarMapIconType.NPC_1)
            {
                name = "[00FF00]" + LanUtil.getValue(102423) + "[-]";
            }
            else {
                name = "[00FF00]" + LanUtil.getValue(102424) + "[-]";
            }
            // Person icons are 40 x 60, larger than the 30 x 27 car icon, so their label sits at y
            // 40 instead of 20.
            image = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("mapicon", atlasName, "uiatlas"), 0, 0, 40, 60, 0);
       }
        // The image and the label are both named after vo.id.
        image.name = vo.id.ToString();
        image.setDepth(2);

        label = UICreate.createLabel(gameObject, name, 0, 0, 100, 30, 20); 
        label.name = "NameLabel_" + vo.id.ToString();
        label.pivot = UIWidget.Pivot.Center; 
        label.depth = 3;
        if (type == FECarMapIconType.CAR)
        {
            label.transform.localPosition = new Vector3(0, 20); 
        }
        else {
            label.transform.localPosition = new Vector3(0, 40);
        }
       

        SetPosition(vo, originPosition);
    }

    public void DestroySubviews()
    {
        if (image != null)
        {
            image.Clean();
            image = null;
        }
        label = null;
    }

    public void SetPosition(FECarInfoVO vo, Vector2 originPosition)
    {
        Vector2 _p = WorldMapUtil.getSmallMapPointByWorldPoint(new Vector2(vo.x, vo.y), originPosition, 30401);
        // Lifts the marker by half the image height and truncates to whole pixels. For example, a
        // map point (100.7, 50.2) with a 60-high image ends at (100, 80, -2).
        _p.y += image.h / 2;
        gameObject.transform.localPosition = new Vector3((int)_p.x, (int)_p.y, -2);
    }
}
