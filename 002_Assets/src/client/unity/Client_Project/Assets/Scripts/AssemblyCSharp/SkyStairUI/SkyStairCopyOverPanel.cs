/*
 * Shows the ladder result popup after a battle. init must be called before Unity runs Start,
 * because Start reads Parent and result to build everything. Start picks the win or lose
 * background from result.result, then adds a title, a score line and an honour line under Parent.
 */
using UnityEngine;
using System.Collections.Generic;
using msg;

public class SkyStairCopyOverPanel : MonoBehaviour
{

    private GameObject Parent;
    private Dictionary<string, object> data;
    private UIAtlas atlas;
    private CopyWinResult result;

    private UILabel labJifen; // 积分显示
    private UILabel labRongyu; // 荣誉显示


    public void init(GameObject p, Dictionary<string, object> data, UIAtlas atlas, CopyWinResult result)
    {
        this.Parent = p;
        this.data = data;
        this.atlas = atlas;
        this.result = result;
    }

    void Start()
    {
        string imgUrl = "bg/bgjs_win.png";
        // Any non-zero result value shows the lose background.
        if (result.result != 0)
        {
            imgUrl = "bg/bgjs_lose.png";
        }
        SimpleBg img = UICreate.createSimpleBg(Parent.gameObject, UrlManager.GetImagesPath(imgUrl), 0, 0, 1000, 380);
        img.depth = 0;
        UILabel lbl = UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(310740), 101, -128, 133,1,1,30);
        lbl.overflowMethod = UILabel.Overflow.ResizeFreely;
        lbl.pivot = UIWidget.Pivot.Center;
        lbl.transform.localPosition = new Vector3(0, 65);
        
        // The streak bonus text is appended only when streakScore is positive.
        labJifen = UICreate.createLabelType(Parent.gameObject, string.Format(LanUtil.getValue(288023),result.pvpScore) 
            + (result.streakScore>0 ? string.Format(LanUtil.getValue(288025),result.streakScore) : ""), 101);
        labJifen.fontSize = 22;
        labJifen.pivot = UIWidget.Pivot.Center;
        labJifen.transform.localPosition = new Vector3(0, -10,-250);
        
        labRongyu = UICreate.createLabelType(Parent.gameObject, string.Format(LanUtil.getValue(288024),result.honor), 101);
        labRongyu.fontSize = 22;
        labRongyu.pivot = UIWidget.Pivot.Center;
        labRongyu.transform.localPosition = new Vector3(0, -70,-250);
    }
}
