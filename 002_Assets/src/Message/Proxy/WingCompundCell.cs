/*
 * A list cell for one wing recipe. createChildren builds a background, a name image and a hidden
 * red-dot icon. setData stores the recipe key; initData then names the cell after it, picks the
 * name image from the recipe's CompoundConfig index and calls CheckRed. CheckRed shows the dot
 * when the bag holds enough of any required item and, for wings past the first, a matching
 * lower-generation wing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WingCompundCell : AssemblyCSharp.DragListCell
{

    private UILabel indexLabel;
    private UILabel scoreLabel;
    private UISprite boadSprite;
    private UIAtlasImage NameSprite;
    private object data;
    private UISprite tipsIcon;

    /// <summary>
    /// onClick is set before base.createChildren runs.
    /// </summary>
    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();
        boadSprite = UICreate.createUISprite(gameObject, "tab01", 0, 0);
        boadSprite.GetComponent<UISprite>().SetDimensions(208, 50);
        boadSprite.name = "itemBg";

        NameSprite = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("compound", "txt_wing1"), 0, 0, 109, 27);
        NameSprite.enable = false;
        NameSprite.setDepth(1);

        tipsIcon = UICreate.createUISprite(gameObject, "hongdian", 95, 20);
        // Depth 3 draws the dot above the name image at depth 1.
        tipsIcon.depth = 3;
        tipsIcon.gameObject.SetActive(false);
    }

    private void onAllClick(GameObject go)
    {

    }

    protected override void setData(object v)
    {
        data = v;
        initData();
    }

    private void initData()
    {
        // The cell's GameObject name becomes the recipe key, so the "1010" check below compares
        // against it.
        name = data.ToString();
        NameSprite.Url = UrlManager.ModuleAtlasPath("compound", "txt_wing" + JsonUtil.getString(CompoundConfig.getConfig(), data.ToString() + ".index"));
        if (name == "1010")
            onAllClick(this.gameObject);

        CheckRed();
    }

    /// <summary>
    /// Always hides the dot first, so a cell that no longer qualifies loses a stale dot.
    /// </summary>
    public void CheckRed()
    {
        // The icon is null until createChildren has run.
        if (tipsIcon == null)
            return;
        tipsIcon.gameObject.SetActive(false);
        List<object> needList = JsonUtil.getMiniObject(CompoundConfig.getConfig(), data.ToString() + ".need") as List<object>;
        int wingNum = JsonUtil.getInt(CompoundConfig.getConfig(), data.ToString() + ".index");
        Hashtable all = PackListUtil.getInstance().getDataProvides(1);

        List<object> enableList = new List<object>();


        foreach (object temp in all.Values)
        {
            if (temp is EquipVO)
            {
                EquipVO var = temp as EquipVO;
                string id = var.id;
                // Characters 1–2 of the id give the item type; for example, id "21105" gives 11.
                int type = int.Parse(id.Substring(1, 2));
                if (type == 11)
                {
                    int generation = JsonUtil.getInt(PackConfig.getItemByID(var.id.ToString()), "generation");
                    int validTime = JsonUtil.getInt(PackConfig.getItemByID(var.id.ToString()), "validTime");
                    // Items with a positive validTime are never added to enableList.
                    if (validTime > 0)
                    {
                    }
                    else
                    {
                        // Collects wings exactly one generation below this recipe; for example,
                        // wingNum 3 accepts generation 2.
                        if (generation == wingNum - 1)
                        {
                            enableList.Add(temp as EquipVO);
                        }
                    }
                }
            }
        }

        if (needList != null)
        {
            for (int i = 0; i < needList.Count; i++)
            {
                // Each entry is an [itemId, requiredCount] pair.
                List<object> needItem = needList[i] as List<object>;

                // The first wing needs no lower wing, so holding enough of one listed item is
                // enough.
                if (wingNum == 1)
                {
                    if (PackListUtil.getInstance().getDragInfoVO(needItem[0].ToString(), true).counts >= int.Parse(needItem[1].ToString()))
                    {
                        tipsIcon.gameObject.SetActive(true);
                        break;
                    }
                }
                else
                {
                    // Later wings also need at least one collected lower-generation wing; the
                    // first satisfied pair lights the dot and ends the loop.
                    if (PackListUtil.getInstance().getDragInfoVO(needItem[0].ToString(), true).counts >= int.Parse(needItem[1].ToString()) && enableList.Count > 0)
                    {
                        tipsIcon.gameObject.SetActive(true);
                        break;
                    }
                }



            }
        }


    }


    public void resetSelecte(bool light)
    {
        // true selects the highlighted background, false the normal one.
        boadSprite.spriteName = light ? "defaultBaseboard3" : "defaultBaseboard4";
    }

    public override void clean()
    {
        if (boadSprite != null)
        {
            // Drops the background reference before the base class cleans up.
            boadSprite = null;
        }
        base.clean();
    }
}
