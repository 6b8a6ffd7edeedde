/*
 * Shows up to four portrait slots for roles that attacked the player during a fight. The panel
 * lays the slots out in a row and fills them from FightManager's list. Each slot shows the
 * attacker's head icon, name and level. Clicking a slot either moves the player to that attacker
 * or has the record removed.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/** 战斗时被攻击列表itme构造 */
public class FightBeAttackedListItem
{
    private GameObject go;
    private Image imgRole;
    private UILabel lblRoleName;
    private UILabel lblLevel;
    private FightBeAttactedVO data;
    /// <summary>
    /// Slot position in the panel, used to delete the record when a slot is clicked without data.
    /// </summary>
    public int index;//自己的索引
    public FightBeAttackedListItem(GameObject parent)
    {
        this.go = UICreate.createGameObject(parent, 0, 0, 0);
        go.transform.localScale = Vector3.one * GlobalVar.winScale;
        this.go.name = "FightBeAttackedListItem";
        UICreate.createUISprite(this.go, "icon_quan", -6, -22).depth = -6;
        UISprite icon_quan = UICreate.createUISprite(this.go, "icon_quan2", 32, 0);
        icon_quan.depth = -5;
        lblLevel = UICreate.createLabelType(icon_quan.gameObject, "120", 101, 0, 0, 1, 1, 18);
        lblLevel.depth = -3;
        imgRole = UICreate.createImage(this.go, "", 78, -55, 104, 100);
         imgRole.transform.localPosition = new Vector3(0, -10, -10);
        imgRole.setDepth(-4);

        imgRole.onClick = onClick;
        imgRole.onLoadComplete = onRoleLoadComplete;
        imgRole.enable = true;
        imgRole.name = "imgRole";
        // Until setData supplies an attacker, the icon is built from the local player's career and
        // charge.
        imgRole.Url = UrlManager.GetImagesPath(string.Format("icon/headIcon/town_{0}_{1}.png", PlayerData.getInstance().data.career
		                                                      , PlayerData.getInstance().data.currentCharge));
        this.lblRoleName = UICreate.createLabelType(this.go, LanUtil.getValue(310119), 101, 0, 40, 1, 1, 20);
        lblRoleName.depth = -3;
        UILabel lbl=UICreate.createLabelType(this.go, "[ffe600]"+LanUtil.getValue(111932)+"[-]", 101, 0, -54, 1, 1, 20);
		lbl.depth = -3;
    }
    void onRoleLoadComplete(GameObject go)
    {
		imgRole.transform.localScale = Vector3.one * 0.8f;
		imgRole.setColliderSize(130, 150);
	}

    void onClick(GameObject go)
    {
        if (data != null && data.roleData != null)
        {
            // The attacker is looked up among the roles currently known to ThingUtil, and only a
            // UserPlayer counts as found.
            UserPlayer pl = ThingUtil.getThingById(data.roleData.roleId) as UserPlayer;
            if (pl != null)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(111933));
                GlobalVar.player.moveToObject(pl, RolePlayer.FIGHT);
                return;
            }
            else
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(111934));
            }
            // Reached only when the attacker was not found. FightManager decides whether to drop
            // the record.
            FightManager.checkToDelFightedRoleWhenExit(data.roleData.roleId);
        }
        else
        {//清空数据
            FightManager.delFightedDataByIndex(this.index);
        }
    }

    public void setData(FightBeAttactedVO data)
    {
        this.data = data;
        // A null record hides the slot; the panel constructor uses this to start every slot
        // hidden.
        if (data == null)
        {
            this.go.SetActive(false);
            return;
        }
        // Without role data the slot is shown with the icon and texts it already had.
        if (data.roleData != null)
        {
            imgRole.Url = UrlManager.GetImagesPath(string.Format("icon/headIcon/town_{0}_{1}.png", data.roleData.career, data.roleData.currentCharge));
            this.lblRoleName.text = data.roleData.nickname;
			lblLevel.text = data.roleData.level.ToString();
        }
        this.go.SetActive(true);
    }
    public void setPos(int x, int y)
    {
        this.go.transform.localPosition = new Vector3(x, y);
    }

}
public class FightBeAttackedListPanel
{
    private GameObject go;
    private List<FightBeAttackedListItem> lsFightedItems = new List<FightBeAttackedListItem>();
    public FightBeAttackedListPanel(GameObject parent)
    {
        this.go = UICreate.createGameObject(parent, 0, 0, 0);
        this.go.name = "FightBeAttackedListPanel";
        this.go.transform.localScale = Vector3.one * GlobalVar.winScale;
        for (int i = 0; i < 4; i++)
        {
            FightBeAttackedListItem item = new FightBeAttackedListItem(this.go);
            // Slots run right to left, 110 apart: x = 282, 172, 62 and -48, all at y -106.
            item.setPos(282 - 110 * i, -106);
            item.setData(null);
            item.index = i;
            lsFightedItems.Add(item);
        }
    }

    internal void updateAttacked()
    {
        // Record i goes into slot i, in FightManager's order.
        List<FightBeAttactedVO> ls = FightManager.getFightedRoleData();
        for (int i = 0; i < ls.Count; i++)
        {
            lsFightedItems[i].setData(ls[i]);
        }
    }
}
public class FightBeAttactedVO
{
    public UsData roleData;
    public long attackTM;
    public FightBeAttactedVO()
    {

    }
}
