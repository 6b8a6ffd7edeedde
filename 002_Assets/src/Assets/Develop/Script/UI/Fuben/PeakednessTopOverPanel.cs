/*
 * Shows a copy's win panel with background, victory effect, title and one fixed text line. expInit
 * only stores values; the layout is built in Unity's Start, so expInit must run before Start or
 * Parent and data are still unset.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;



public class PeakednessTopOverPanel : MonoBehaviour
{
    private List<string> goodsID = new List<string>();
    private GameObject Parent;
    private Dictionary<string, object> data;
    private UIAtlas atlas;


    private int passTime;
    private int kill;
    private double exp;
    private float expAddPer;




    public void expInit(GameObject p, Dictionary<string, object> data, UIAtlas atlas, int pTime, int kill, double exp, float expAddPer)
    {
        this.Parent = p;
        this.data = data;
        this.atlas = atlas;

        passTime = pTime;
        this.kill = kill;
        this.exp = exp;
        this.expAddPer = expAddPer;


    }

    private void Start()
    {
       

        SimpleBg winBg = UICreate.createSimpleBg(Parent.gameObject, UrlManager.GetImagesPath("bg/bgjs_win.png"), 0, 0, 1000, 380);
        winBg.depth = 0;

        UIEffect shengliEffect =
          UICreate.createEffect(winBg.gameObject, UrlManager.ModelPath("GUI_shengli"), 0, 0, -300, loadfish);

        // data is indexed directly, so it must hold "name" or the indexer throws.
        UILabel titile = UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181006) + data["name"], 101, 0, 0, 1, 1, 20);
        titile.fontSize = 24;
        titile.transform.localPosition = new Vector3(0, 65, -250);

		// This label passes 101030 as its type argument, where the title passes 101.
		UILabel ltLabel = UICreate.createLabelType(Parent.gameObject,
		   LanUtil.getValue(310051),
		   101030, 0, -10, 1, 1, 20);

	}

    private void loadfish(GameObject go)
    {
        // Sets the loaded effect's render queue to 3590.
        EffectUtil.SetRenderQueue(go.transform, 3590);
    }

    private void loadAtlas(LoadParam param)
    {
       
    }

    private void Update()
    {

    }

   
}
