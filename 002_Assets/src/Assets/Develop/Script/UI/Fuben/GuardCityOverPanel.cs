/*
 * Shows a copy's win or lose panel with kill count and exp. expInit only stores values, and the
 * layout is built in Unity's Start, so expInit must run before Start or Parent and data are still
 * unset. Start picks the background from result and adds the victory effect only for result 0.
 */
using AssemblyCSharp;
using msg;
using System.Collections.Generic;
using UnityEngine;

public class GuardCityOverPanel : MonoBehaviour
{
    private List<string> goodsID = new List<string>();
    private GameObject Parent;
    private Dictionary<string, object> data;
    private UIAtlas atlas;

    private int passTime;
    private int kill;
    private double exp;
    private float expAddPer;

    private int result;//0，胜利；1 失败

    private List<SingleItem> itemList;


    public void expInit(GameObject p, Dictionary<string, object> data, UIAtlas atlas, int pTime, List<SingleItem> itemList, int kill, double exp, float expAddPer,int result)
    {
        this.Parent = p;
        this.data = data;
        this.atlas = atlas;

        passTime = pTime;
        this.itemList = itemList;
        this.kill = kill;
        this.exp = exp;
        this.expAddPer = expAddPer;
        this.result = result;
    }

    private void Start()
    {
        // Any result other than 0 selects the lose background, not just 1.
        string bgStr = result==0 ? "bg/bgjs_win.png" : "bg/bgjs_lose.png";

        SimpleBg winBg = UICreate.createSimpleBg(Parent.gameObject, UrlManager.GetImagesPath(bgStr), 0, 0, 1000, 380);
        winBg.depth = 0;

        // Only a win gets the effect; loadfish then sets its render queue to 3590.
        if (result == 0)
        {
            UIEffect shengliEffect =
          UICreate.createEffect(winBg.gameObject, UrlManager.ModelPath("GUI_shengli"), 0, 0, -300, loadfish);
        }
        // data is indexed directly, so it must hold "name" or the indexer throws.
        UILabel titile = UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181006) + data["name"], 101, 0, 0, 1, 1, 20);
        titile.fontSize = 24;
        titile.transform.localPosition = new Vector3(0, 65, -250);

        // The text nests two lookups: the string stored under 310459 is itself used as the key for
        // a second getValue, and the kill count is appended after it.
        UILabel ltLabel = UICreate.createLabelType(Parent.gameObject,
            "[b4c8d2]" + LanUtil.getValue(LanUtil.getValue(310459)) + kill + "[-]", 101, 0, 0, 1, 1, 20);
        ltLabel.fontSize = 22;
        ltLabel.pivot = UIWidget.Pivot.TopLeft;
        ltLabel.transform.localPosition = new Vector3(-265 + 150, -20, -250);


        UILabel rewardtLabel = UICreate.createLabelType(Parent.gameObject,
         "[b4c8d2]" + LanUtil.getValue(LanUtil.getValue(310460)) + exp + "[-]", 101, 0, 0, 1, 1, 20);
        rewardtLabel.fontSize = 22;
        rewardtLabel.pivot = UIWidget.Pivot.TopLeft;
        rewardtLabel.transform.localPosition = new Vector3(-265 + 150, -80, -250);


    

    }

    private void loadfish(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3590);
    }

}
