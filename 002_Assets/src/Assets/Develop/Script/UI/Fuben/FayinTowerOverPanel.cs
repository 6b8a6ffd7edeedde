/*
 * Shows the result of a cleared Fayin tower floor. init only stores its arguments and starts
 * loading the "fayin" module atlas; the layout is built in initUI, the load callback, because most
 * of its sprites come from that atlas. initUI draws the win background and effect, the title and
 * exp, an optional row for extParam, and one clickable sprite per reward named by getID. onNext
 * requests the next floor, and onExit may open the unlock popup before sending the exit
 * notification.
 */
using AssemblyCSharp;
using System;
using System.Collections.Generic;
using UnityEngine;

public class FayinTowerOverPanel : MonoBehaviour
{
    private List<string> goodsID = new List<string>();
    private GameObject Parent;
    private Dictionary<string, object> data;

    private UIAtlas atlas, fayinAtlas;
    private List<msg.ExchangeFayin> lsFayinRewards;
    double exp;
    List<int> extParam;
    /// <summary>
    /// Stores everything initUI needs, since nothing is drawn until the atlas load finishes. The
    /// "?" is stripped from the atlas path before loading.
    /// </summary>
    public void init(GameObject p, Dictionary<string, object> data, UIAtlas atlas, List<msg.ExchangeFayin> ls, double exp, List<int> extParam)
    {
        this.Parent = p;
        this.data = data;
        this.atlas = atlas;
        this.lsFayinRewards = ls;
        this.exp = exp;
        this.extParam = extParam;

        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("fayin").Replace("?", ""),
            initUI, null, null, null, 2);
    }

    private void initUI(LoadParam param)
    {
        // param.uiatlas is the loaded fayin atlas, which the lock icon, the fayin_jinghua sprite
        // and the reward sprites draw from. The arrow sprite uses createUISprite's default atlas.
        this.fayinAtlas = param.uiatlas;
        string bgStr = "bg/bgjs_win.png";

        SimpleBg winBg = UICreate.createSimpleBg(Parent.gameObject, UrlManager.GetImagesPath(bgStr), 0, 0, 1000, 380);
        winBg.depth = 0;

        // loadfish moves the effect to render queue 3590 once it loads.
        UIEffect shengliEffect =
          UICreate.createEffect(winBg.gameObject, UrlManager.ModelPath("GUI_shengli"), 0, 0, -300, loadfish);

        UILabel titile = UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181006) + data["name"], 101, 0, 0, 1, 1, 20);
        titile.fontSize = 24;
        titile.transform.localPosition = new Vector3(0, 65, -250);

        UILabel ltLabel = UICreate.createLabelType(Parent.gameObject,
            "[b4c8d2]" + LanUtil.getValue(181135) + "[-]" + "[00be00]" + exp + "[-]", 101, 0, 0, 189, 24, 22);
        ltLabel.pivot = UIWidget.Pivot.TopLeft;
        ltLabel.transform.localPosition = new Vector3(-265 + 150, 26, -250);

        UICreate.createUISprite(Parent.gameObject, "fayin_jinghua", 75, 16, null, fayinAtlas).depth = 2;
        // This is the y position of the rewards title: -9 by default, and -68 once the extParam
        // row is drawn.
        int rewardllyloy = -9;
        // The row needs exactly two values, both non-zero. For example, [5, 6] draws it, while [5,
        // 0], [5] or null skip it.
        if (extParam != null && extParam.Count == 2 && extParam[0] != 0 && extParam[1] != 0)
        {
            UILabel ltLabel2 = UICreate.createLabelType(Parent.gameObject,
            LanUtil.getValue(181136)+ "　　"+ extParam[0] + "　　" + extParam[1], 101, 0, 0, 1, 1, 22);
            ltLabel2.pivot = UIWidget.Pivot.TopLeft;

            ltLabel2.transform.localPosition = new Vector3(-37, 14, -250);


            UISprite fayinLockIoc = UICreate.createUISprite(Parent.gameObject, "suoyin_suo", 0, 0, null, fayinAtlas);
            fayinLockIoc.transform.localScale = 0.4f * Vector3.one;
            fayinLockIoc.transform.localPosition = new Vector3(80, 5, -250);
            UISprite upIoc = UICreate.createUISprite(Parent.gameObject, "up_arrow", 0, 0);
            // Rotating by -90 on z turns the arrow to point right, between the two extParam
            // values.
            upIoc.transform.Rotate(new Vector3(0, 0, -90));
            upIoc.transform.localPosition = new Vector3(134, 3, -250);
            upIoc.depth = fayinLockIoc.depth = 2;

            rewardllyloy = -68;
        }




        UILabel rewardtLabel = UICreate.createLabelType(Parent.gameObject,
         "[b4c8d2]" + LanUtil.getValue(181008) + "[-]", 101, 0, 0, 1, 1, 22);
        rewardtLabel.pivot = UIWidget.Pivot.TopLeft;

        rewardtLabel.transform.localPosition = new Vector3(-111, rewardllyloy, -250);

        // Rewards start at x=-80 and are 66 units apart, so the third (i=2) sits at x=52. NGUI
        // delivers the click only because a BoxCollider sized to the sprite is added.
        for (int i = 0; i < lsFayinRewards.Count; i++)
        {
            string url = getID(lsFayinRewards[i]) + "";
            UISprite reward = UICreate.createUISprite(Parent.gameObject, url, -80 + i * 66, -68, null, fayinAtlas);
            reward.depth = 2;
            BoxCollider boxCollider = reward.gameObject.AddComponent<BoxCollider>();
            boxCollider.size = new Vector3(reward.width, reward.height);
            UIEventListener.Get(reward.gameObject).onClick = toViewInfo;
            reward.transform.localPosition = new Vector3(-80 + i * 66, -68, -250);

        }
    }

    private void loadfish(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3590);
    }

    private void toViewInfo(GameObject obj)
    {
        // int.Parse turns the clicked object's name back into the id built by getID and opens that
        // tool's detail view. A non-numeric name makes int.Parse throw.
        AssemblyCSharp.ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, FayinManager.GetInstance().getToolVOByID(int.Parse(obj.name)));

    }

    private int getID(msg.ExchangeFayin info)
    {
        // Packs colour and id as color*100 + id, so colour 3 and id 12 give 312. This stays
        // distinct only while id is between 0 and 99.
        int id = info.color * 100 + info.id;

        return id;
    }


    public void onExit(GameObject go)
    {
        #region 判断解锁
        // The unlock popup is requested first, and the exit notification is sent after it in the
        // same click.
        if (GameCopyManager.getInstance().isFayinTowerUnlock())
        {
            AppFacade.getInstance().SendNotification("menuOpen",
                                         new ModuleParam("FayinTowerUnLockPopUp", 0, 1, null, null));
        }
        #endregion
        AppFacade.getInstance().SendNotification("sFubenExit");


    }

    public void onNext(GameObject go)
    {
        #region 下一层
        // On floor 1 the button does nothing. Otherwise isFayinTopNext is set before the request,
        // which carries 3016000 and 3016000 plus the floor; floor 4 gives [3016000, 3016004].
        int floor = GameCopyManager.getInstance().curFayinTowerFloor;
        if (floor == 1)
        {
            return;
        }
        FuBenManager.getInstance().isFayinTopNext = true;
        AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int> { 3016000, 3016000 + floor });
        #endregion 下一层
    }
}
