/*
 * One opponent card in the PK challenge view. createUI builds the name label, the fighting-power
 * label with its arrow, and the fight button. It also caches the list of scenes that block entry.
 * setData then fills those widgets from a PkChallenge, so createUI must run first. The fight
 * button refuses in blocked scenes. Otherwise it records the rank, stores the opponent's base info
 * in GameCopyManager and sends sPKToChallenge with the opponent's rank.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class ArenaPKRoleItem : MonoBehaviour
{
    private void onItemClick(GameObject go)
    {

    }
    private void OnDestroy()
    {
        if (role != null)
            role.destroy();
    }

    public void createUI()
    {
        lsCantEnter = GameCopyManager.getInstance().getPKCantEnter();
        UISprite spName = UICreate.createUISprite(gameObject, "biaoti", -50, 188);
        spName.depth = 2;
        spName.SetDimensions(268, 40);
        spName.transform.localPosition = new Vector3(-50, 188, -250);
        lblName = UICreate.createLabelType(spName.gameObject, LanUtil.getValue(310177), 101, -50, -2, 1, 1, 22);
        lblName.pivot = UIWidget.Pivot.Center;
        lblName.transform.localPosition = new Vector3(0, 0, -250);
        lblName.effectStyle = UILabel.Effect.None;
        Image spBlack = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/bgdb_3.png"), -70, -165, 50, 50);
        spBlack.setDepth(0);
        spBlack.setEnable(false, false);
        spBlack.setSize(207, 44);

        GameObject obj = UICreate.createGameObject(gameObject, -66, 138);
        lblPower = UICreate.createLabelType(obj, LanUtil.getValue(310178), 101, 0, 0, 1, 1, 22);
        lblPower.depth = 2;
        spArrow = UICreate.createUISprite(obj, "icona_up");
        spArrow.depth = 4;

        Button btn = UICreate.createButton(gameObject, LanUtil.getValue(181145), -66, -222, 154, 56, 28);
        btn.name = "btnFight";
        btn.styleName = "ButtonOrange";
        btn.onClick = onButton;
        btn.setDepth(2);

    }

    public void setData(object data)
    {
        vo = data as PkChallenge;
        lblName.text = "[3c646e]" + vo.rank + vo.baseInfo.name;
       
        // Green when the opponent's fight value is at most the player's fighting value, red
        // otherwise.
        string strColor = vo.baseInfo.fight <= PlayerData.getInstance().data.fighting ? "[007819]" : "[b41e3c]";
        lblPower.text = strColor + LanUtil.getValue(201005) + "：" + vo.baseInfo.fight + "[-]";
        // The arrow's x is the label's x plus half the label width, half the arrow width and 2;
        // e.g. x 0 with widths 100 and 20 gives 62.
        spArrow.transform.localPosition = new Vector3(lblPower.transform.localPosition.x + lblPower.width / 2 + spArrow.width / 2 + 2, 2);
        // Only a strictly lower opponent value shows the up arrow. An equal value shows the down
        // arrow, flipped 180 degrees about x, even though the label is green.
        if (vo.baseInfo.fight < PlayerData.getInstance().data.fighting)
        {
            spArrow.spriteName = "icona_up";
            spArrow.transform.localEulerAngles = Vector3.zero;
        }
        else
        {
            spArrow.spriteName = "icona_down";
            spArrow.transform.localEulerAngles = new Vector3(180, 0, 0);
        }
    }

    private void onButton(GameObject go)
    {

        if (lsCantEnter != null)
        {
            for (int i = 0; i < lsCantEnter.Count; i++)
            {
                // Scene ids are compared after integer division by 1000, e.g. currSceneId 12003
                // matches a list entry of 12.
                if (int.Parse(lsCantEnter[i].ToString()) == MapConfig.currSceneId / 1000)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(115098));
                    return; //不做下一步操作
                }
            }
        }
        GameCopyManager.getInstance().recordRank();
        GameCopyManager.getInstance().makeBaseTargetInfo(vo.baseInfo);
        AppFacade.getInstance().SendNotification("sPKToChallenge", vo.rank);

        // Type 1 shows the guide once and then moves to 2, so later fights skip it.
        if (GameCopyManager.getInstance().pkXiaoYingLingType == 1)       //小英领引导
        {
            GameCopyManager.getInstance().showXiaoYinLong();
            GameCopyManager.getInstance().pkXiaoYingLingType = 2;
        }
    }

    private RotationPlayer role;

    private UILabel lblName;
    private UILabel lblPower;
    private UISprite spArrow;

    private PkChallenge vo;

    private List<object> lsCantEnter;

}
