/*
 * Single tooltip showing a pet skill's icon, name, cooldown, description and unlock condition, all
 * read from the pet config by skill id. getInstance records the skill and level in statics and
 * creates the tip object once. OnLaterStart then adds a screen-wide click catcher that closes it,
 * sets depths and builds the text. If the skill is levelled, the description comes from per-level
 * data. Its unlock line turns green or red by comparing the required grade and star with
 * MountAndPetDataCenter.MWServerData. SetDepth raises a sibling "transparentBg" and stores its old
 * depth and position so destroy can put them back.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using AssemblyCSharp;
/**
 * 物件详情tip 
 * */
public class MWSkillTip : BlankWindow
{
    /// <summary>
    /// Cleared in destroy, so the next getInstance builds a fresh tip.
    /// </summary>
    private static MWSkillTip instance = null;
    private static UIPanel panel;
    public static GameObject parent;


    private UIEventListener listener;

    private int blackBgDepth;
    private Vector3 blackBgp;
    private Transform tipsBG;
    /// <summary>
    /// Set on every getInstance call but read only when InitUI runs once, so calling again while a
    /// tip is open does not change what it shows.
    /// </summary>
    public static int Skillid;
    public static int Skilllevel;
    
    /// <summary>
    /// Index 0 is blank so a 1-based skill level indexes this directly; only levels 0 to 3 are in
    /// range.
    /// </summary>
    string[] Lvmes = new string[] { "", LanUtil.getValue(264015), LanUtil.getValue(264016), LanUtil.getValue(264017) };
    public MWSkillTip()
    {
    }


    public static MWSkillTip getInstance(int skillid, int skilllevel)
    {
        Skillid = skillid;
        Skilllevel = skilllevel;
        if (instance == null)
        {
            var tipGo = UICreate.createGameObject(GameObject.Find("UI Root (2D)/Camera/Anchor/window"), 0, 0, 0);
            instance = tipGo.AddComponent<MWSkillTip>();
            panel = tipGo.AddComponent<UIPanel>();
            tipGo.name = "ItemDetail";
            
        }
        return instance;
    }
    /// <summary>
    /// SetDepth must run before InitUI, because InitUI layers its widgets on the static depth that
    /// SetDepth sets.
    /// </summary>
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        var col = new GameObject();

        col.transform.parent = transform;
        col.name = "CloseCollider";
        col.AddComponent<BoxCollider>().size = new Vector2(5000, 5000);
        col.AddComponent<UIWidget>();
        col.transform.localPosition = Vector3.zero;
        col.transform.localScale = Vector3.one;

        listener = UIEventListener.Get(col);
        listener.onClick = new UIEventListener.VoidDelegate(onClick);
        SetBGSize(296, 363);
        SetDepth(PopupUtil.getNewDepth() + 100);
        InitUI();
    }
    /// <summary>
    /// Clears the handler before destroying, so a second click cannot enter destroy again.
    /// </summary>
    void onClick(GameObject go)
    {
        listener.onClick = null;
        destroy();
    }

    /// <summary>
    /// Puts transparentBg back to the depth and position saved in SetDepth and clears instance.
    /// </summary>
    public override void destroy()
    {
        base.destroy();
        if (tipsBG != null)
        {
            tipsBG.GetComponent<UIPanel>().depth = blackBgDepth;
            tipsBG.transform.localPosition = blackBgp;
        }
        instance = null;
        Destroy(base.gameObject);
    }
    /// <summary>
    /// Base depth for the widgets: background sprite +3, icons and labels +4.
    /// </summary>
    public static int depth = 0;
    private void InitUI()
    {
        updateReaderQ(3500);
        var viewBorder = BlankWindow.bg;
        viewBorder.pivot = UIWidget.Pivot.Top;
        UISprite sp = UICreate.createUISprite(viewBorder.gameObject, "tipsj", 0, -86, null);

        sp.depth = depth + 3;
        UIAtlasImage iconBg = UICreate.createUIAtlasImage(viewBorder.gameObject, UrlManager.ModuleAtlasPath("skill", "activeSkillBg"), -88, -50, 76, 76);
        
        iconBg.setDepth(depth + 4);
        

        UIAtlasImage skillIcon=UICreate.createUIAtlasImage(viewBorder.gameObject, UrlManager.ModuleAtlasPath("skill", JsonUtil.getString(MountEvolutionConfig.getPetConfig(),Skillid+ ".icoid")), -88, -50, 76, 76);

        skillIcon.setDepth(depth + 4);
        UILabel nameLabel = UICreate.createLabelType(viewBorder.gameObject, "", 101020, 44, 50, 1, 1, 20);
        nameLabel.depth = depth + 4;
        nameLabel.pivot = UIWidget.Pivot.TopLeft; //文本从左开始矫正
        nameLabel.spacingY = 12;
        nameLabel.transform.localPosition = new Vector3(-36, -25, 0);
        UILabel descLabel = UICreate.createLabelType(viewBorder.gameObject, "", 101020, 44, 50, 276, 100, 20);
        descLabel.depth = depth + 4;
        descLabel.pivot = UIWidget.Pivot.TopLeft; //文本从左开始矫正
        descLabel.spacingY = 10;
        descLabel.overflowMethod = UILabel.Overflow.ResizeHeight; //自动调整高度
        descLabel.transform.localPosition = new Vector3(-133, -126, 0);
        var hasLevel = JsonUtil.getString(MountEvolutionConfig.getPetConfig(), Skillid + ".ishavelevel");
        string str = "";
        var skillInfo = JsonUtil.getString(MountEvolutionConfig.getPetConfig(), Skillid + ".Info");
        // Levelled skills split Info on '/' and fill each part except the last with that level's
        // data. For example "A{0}/B{0}/C" with data ["10","20"] gives "A10B20C" plus a line break.
        if (hasLevel == "true")
        {
            var infoParts=skillInfo.Split('/');
            var infoDataList = JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(), Skillid + ".Infodata") as List<object>;
            // Skilllevel starts at 1, so level 1 reads entry 0 here and in the Mes and unlock
            // lists.
            var levelInfoData = infoDataList[Skilllevel - 1] as List<object>;
            for (int i = 0; i < infoParts.Length; i++)
            {
                if (i < infoParts.Length - 1)
                {
                    str += string.Format(infoParts[i], levelInfoData[i].ToString());
                }
                else
                {
                    str += infoParts[i] + "\n";
                }
              
            }
            var levelMesList = JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(), Skillid + ".Mes") as List<object>;

            // NGUI colour markup: the level message is tinted and the trailing [-] ends the tint.
            str += "[00bef0]" + levelMesList[Skilllevel - 1].ToString() + "[-]\n";
            nameLabel.text = JsonUtil.getString(MountEvolutionConfig.getPetConfig(), Skillid + ".name") + Lvmes[Skilllevel] + "\n[b4c8d2]" + LanUtil.getValue(264018) + JsonUtil.getString(MountEvolutionConfig.getPetConfig(), Skillid + ".CD")+LanUtil.getValue(264019);
        }
        else
        {
            str += skillInfo+"\n";
            nameLabel.text = JsonUtil.getString(MountEvolutionConfig.getPetConfig(), Skillid + ".name") +"\n" + LanUtil.getValue(264020) + JsonUtil.getString(MountEvolutionConfig.getPetConfig(), Skillid + ".CD") + LanUtil.getValue(264021);
        }
        // Each level's unlock entry is a pair [required pet grade, required star].
        var unlockInfo = JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(), Skillid + ".unlock") as List<object>;
        var unlockCondition = unlockInfo[Skilllevel - 1] as List<object>;
        int petlevel = int.Parse(unlockCondition[0].ToString());
        int starlevel = int.Parse(unlockCondition[1].ToString());
        // Turns the required grade into a pet id so that pet's name can be inserted into
        // unlockMes.
        string mwId = MountAndPetDataCenter.GetMWidbyGrade(petlevel);
        string unlockColor = "";
        // A higher grade unlocks outright; an equal grade needs star + 1 to reach the requirement.
        // At grade 2 and star 1, an entry [2,2] shows green (1+1 >= 2) and [2,3] shows red.
        if (MountAndPetDataCenter.MWServerData.grade > petlevel)
        {
            unlockColor = "[41ff00]";
           
        }
        else if (MountAndPetDataCenter.MWServerData.grade == petlevel)
        {
            if (MountAndPetDataCenter.MWServerData.star + 1 >= starlevel)
            {
                unlockColor = "[41ff00]";
             
            }
            else
            {
                unlockColor = "[ff1400]";
         
            }
        }
        else
        {
            unlockColor = "[ff1400]";
        }

        str = "[b4c8d2]" + str + unlockColor+string.Format(JsonUtil.getString(MountEvolutionConfig.getPetConfig(), Skillid + ".unlockMes"), JsonUtil.getString(MountEvolutionConfig.getPetConfig(), mwId + ".name"));
        descLabel.text = str;

        // The background grows with the description, and with its top pivot it is moved up by half
        // its height. A 100-pixel description gives a height of 234 at y = 117.
        BlankWindow.bg.SetDimensions(298, 134 + descLabel.height);
        BlankWindow.bg.transform.localPosition = new Vector3(0, BlankWindow.bg.height / 2, 0);
    }
    /// <summary>
    /// Does nothing if no panel has been created yet; otherwise the panel renders from queue d
    /// onward.
    /// </summary>
    public void updateReaderQ(int d = 3400)
    {
        if (panel != null)
        {
            panel.renderQueue = UIPanel.RenderQueue.StartAt;
            panel.startingRenderQueue = d;
        }
    }
    /// <summary>
    /// Saves transparentBg's depth and position before raising it to d+1 and pulling it forward to
    /// z -400. The tip's panel goes to d+2 and the background to d+3, so the dim layer sits just
    /// below the tip.
    /// </summary>
    public void SetDepth(int d)
    {
        depth = d;
        tipsBG = transform.parent.FindChild("transparentBg");
        if (tipsBG != null)
        {
            blackBgDepth = tipsBG.GetComponent<UIPanel>().depth;
            blackBgp = tipsBG.transform.localPosition;
            tipsBG.GetComponent<UIPanel>().depth = d + 1;
            tipsBG.transform.localPosition = new Vector3(blackBgp.x, blackBgp.y, -400);
        }
        panel.depth = d + 2;
        BlankWindow.bg.depth = d + 3;
    }
}
