/*
 * Builds a modal popup for one rank level, looked up through HellConfig.GetBaizeRank. SetUIData
 * creates everything in one pass: a panel above the newest popup depth, a full-screen collider and
 * dimmed backdrop, the frame, close button, emblem, score digits and property text. It then
 * shrinks the frame and moves its parts according to the number of properties. The close button
 * destroys the whole popup.
 */
using System;
using UnityEngine;

public class LeapoverServerItemTips : MonoBehaviour
{
    private UISprite TipsBG;


    private void Start()
    {

    }


    public void SetUIData(int lv)
    {
        HellBaizeRankVO vo= HellConfig.GetBaizeRank(lv);
        this.gameObject.AddComponent<UIPanel>().depth = PopupUtil.getNewDepth() + 1;
        // The 1500x1000 collider catches clicks behind the popup.
        this.gameObject.AddComponent<BoxCollider>().size = new Vector3(1500, 1000, 0);
        UISprite BG = UICreate.createUISprite(this.gameObject, "black_bg", 0, 0, null, null);
        BG.SetDimensions(1500,1000);
        BG.depth = -2;
        BG.color = new Color(1, 1, 1, 0.5f);
        TipsBG = UICreate.createUISprite(this.gameObject, "tips", 0, 0, null, null);
        TipsBG.depth = -1;
        TipsBG.SetDimensions(300, 430);
        //关闭按钮
        UISprite CloseBtn = UICreate.createUISprite(TipsBG.gameObject,"btn_close", 140, 207, CloseTips);
        CloseBtn.depth = TipsBG.depth + 1;
        CloseBtn.SetDimensions(45,45);
        // getValue is applied twice: the text found for 310652 is itself used as the lookup key.
        UILabel TipsTitle = UICreate.createLabel(TipsBG.gameObject, LanUtil.getValue(LanUtil.getValue(310652)), -45, 185, 100, 30, 22);
        //已用额度
        UIAtlasImage DUI = UICreate.createUIAtlasImage(TipsBG.gameObject, UrlManager.ModuleAtlasPath("SkyStair", "bzhz_quan"), 0, 105, 136, 116);
        DUI.setDepth(TipsBG.depth + 1);
        //白泽等级图标
        UIAtlasImage LevelImage = UICreate.createUIAtlasImage(DUI.gameObject, UrlManager.ModuleAtlasPath("SkyStair", "baizeicon_1"), 3, 0, 100, 108);
        LevelImage.setDepth(TipsBG.depth + 2);
        //已用额度
        UIAtlasImage UasedLV = UICreate.createUIAtlasImage(DUI.gameObject, UrlManager.ModuleAtlasPath("SkyStair", "bzhz_txt"), -60, -80, 100, 26);
        UasedLV.setDepth(TipsBG.depth + 1);
        //已用额度数值
        string CurScore = vo.score.ToString();
        for (int i = 0; i < CurScore.Length; i++)
        {
            // One sprite per character named "SmallCD_<char>", 16 px apart; e.g. score 305 gives
            // SmallCD_3, SmallCD_0 and SmallCD_5 at x 64, 80 and 96.
            UICreate.createUISprite(UasedLV.gameObject, "SmallCD_" + CurScore[i], 64 + i * 16, 0, null, MyUISettings.number);
        }
        //属性介绍
        UILabel ProDes = UICreate.createLabel(TipsBG.gameObject, LanUtil.getValue(LanUtil.getValue(310653)), -140, -120, 100, 30, 20);
        ProDes.pivot = UIWidget.Pivot.TopLeft;
        ProDes.transform.localPosition = new Vector3(-140, -15, 0);
        ProDes.spacingY = 3;
        //内容
        for (int i = 0; i <vo.propertyList.Count; i++)
        {
            // Before the fourth property, an extra line (a double lookup of 310654) is inserted.
            if (i == 3)
                ProDes.text += LanUtil.getValue(LanUtil.getValue(310654));
            ProDes.text += vo.propertyList[i].ToString() + "\n";
        }
      
        //根据解锁属性的多少，改变背景
        if (vo.propertyList.Count < 4)
        {
            TipsBG.SetDimensions(300, 330);
            CloseBtn.transform.localPosition = new Vector3(140, 150, 0);
            TipsTitle.transform.localPosition = new Vector3(-45, 140, 0);
            DUI.transform.localPosition = new Vector3(0, 60, 0);
            ProDes.transform.localPosition = new Vector3(-140, -60, 0);
        }
        else if (vo.propertyList.Count == 4)
        {
            TipsBG.SetDimensions(300, 390);
            CloseBtn.transform.localPosition = new Vector3(140, 185, 0);
            TipsTitle.transform.localPosition = new Vector3(-45, 170, 0);
            DUI.transform.localPosition = new Vector3(0, 90, 0);
            ProDes.transform.localPosition = new Vector3(-140, -25, 0);
        }
    }

    private void CloseTips(GameObject go)
    {
        // Destroying this object removes the backdrop, frame and all children together.
        Destroy(this.gameObject);
    }
}
