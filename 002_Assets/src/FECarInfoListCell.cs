/*
 * Draws one row of the rank list: rank, name and resource count over a divider line. The row is
 * tinted green when its name equals the player's faction name and white otherwise. The list passes
 * row data to setData(object), which stores it and fills the labels a tenth of a second later.
 */
using UnityEngine;
using AssemblyCSharp;

class FECarInfoListCell : DragListCell
{
    private UISprite boadSprite;


    private UILabel rankLabel;
    private UILabel nameLabel;
    private UILabel pointLabel;

    private FECarInfoListVO infovo;
    private object data;


    protected override void  createChildren()
    {
        base.createChildren();
        boadSprite = UICreate.createUISprite(gameObject, "cutoffRule2", 175, 0);
        boadSprite.GetComponent<UISprite>().SetDimensions(540f, 3f, 0f);
        boadSprite.name = "boadSprite";

        rankLabel = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        rankLabel.transform.localPosition = new Vector3(-64, 19);
        rankLabel.name = "hangLabel";
        rankLabel.depth = 2;

        nameLabel = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        nameLabel.name = "nameLabel";
        nameLabel.depth = 2;
        nameLabel.transform.localPosition = new Vector3(125, 19);

        pointLabel = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        pointLabel.depth = 2;
        pointLabel.name = "pointLabel";
        pointLabel.transform.localPosition = new Vector3(322, 19);

    }

    protected override void setData(object v)
    {
        data = v;
        // Unity's Invoke looks up the parameterless setData by name and runs it after 0.1 s, so
        // the stored data is read at that moment.
        Invoke("setData", 0.1f);
    }

    private void setData()
    {
        infovo = data as FECarInfoListVO;
        if (infovo.item_name == PlayerData.getInstance().data.factionVo.name)
        {
            // One chained assignment gives all three labels the same colour.
            rankLabel.color = nameLabel.color = pointLabel.color = Color.green;
        }
        else
        {
            rankLabel.color = nameLabel.color = pointLabel.color = Color.white;
        }

        rankLabel.text = "" + infovo.item_rank;
        nameLabel.text = infovo.item_name;
        pointLabel.text = "" + infovo.item_resource;
    }
}
