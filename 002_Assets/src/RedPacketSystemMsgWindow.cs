/*
 * Help window for the red packet activity that adds three fixed rank award rows under the base
 * message window's scroll view once the base window has started.
 */
using UnityEngine;
public class RedPacketSystemMsgWindow : SystemMsgWindow
{
    /// <summary>
    /// An argument that is not a SystemMsgData becomes null through the as cast; only a null
    /// argument gets the default data.
    /// </summary>
    public override void SetOpenData(object data)
    {
        if (data != null)
        {
            this.data = data as SystemMsgData;
        }
        else
        {
            this.data = new SystemMsgData("", "SubWindow", "SubWindow", 580, 363, 0);
        }
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();

        // Rows for ranks 1 to 3 are stacked 60 units apart, at y -120, -180 and -240.
        GameObject huifuju1 = createrankAward(1, "10037", 20000);
        huifuju1.transform.localPosition = new Vector3(0, -120, 0);
        GameObject huifuju2 = createrankAward(2, "10038", 10000);
        huifuju2.transform.localPosition = new Vector3(0, -180, 0);
        GameObject huifuju3 = createrankAward(3, "10039", 5000);
        huifuju3.transform.localPosition = new Vector3(0, -240, 0);

    }

    /// <summary>
    /// Builds one row from the rank caption, the given sprite and a number drawn by NumberImage
    /// from sprites prefixed zlts_; ranks outside 1 to 3 reuse the rank 1 caption.
    /// </summary>
    private GameObject createrankAward(int rank, string spriteName, int zhanli)
    {
        UISprite zl;
        UISprite jia;
        NumberImage numZhanli;

        GameObject chengjiu = UICreate.createGameObject(scrollView.gameObject, 0, 0, 0);
        string rankdes = LanUtil.getValue(310161);
        switch (rank)
        {
            case 1:
                rankdes = LanUtil.getValue(310161);
                break;
            case 2:
                rankdes = LanUtil.getValue(310162);
                break;
            case 3:
                rankdes = LanUtil.getValue(310163);
                break;
            default:
                rankdes = LanUtil.getValue(310161);
                break;
        }
        UILabel jianglibiaoti = UICreate.createLabelType(chengjiu, rankdes, 124022, 65, 0, 1, 1, 20);
        UISprite backSpr = UICreate.createUISprite(chengjiu, spriteName, 210, 0);
        zl = UICreate.createUISprite(chengjiu.gameObject, "zlts_zl", 355, 0, null, MyUISettings.number);
        jia = UICreate.createUISprite(zl.gameObject, "zlts_jia", 50, 0, null, MyUISettings.number);
        // The number is parented to zl, takes its depth and sits 75 units to its right.
        numZhanli = UICreate.create<NumberImage>(zl.gameObject, 0, 0, 0);
        numZhanli.prefix = "zlts_";
        numZhanli._depth = zl.depth;
        numZhanli.numWidth = 20;
        numZhanli.setDimensions(28, 36);
        numZhanli.setLocation(75, 0, 0);
        numZhanli.setNum(zhanli, "");

        return chengjiu;
    }
}
