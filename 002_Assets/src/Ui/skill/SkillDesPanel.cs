/*
 * Builds a detail view for one skill: its name, level, equip state, MP cost, effect text for the
 * current and next level, and upgrade cost. All of it is read from the player skill config and
 * SkillDataCenter. Widgets are made in Start, and SetSkillID stores the ID but redraws only once
 * they exist, so an ID set earlier is shown when Start runs. The upgrade button sends
 * "sSkillUpgrade" with the ID when the player's level meets the skill's first use level, and shows
 * an alert otherwise.
 */
using UnityEngine;
using System.Collections.Generic;
using msg;
using AssemblyCSharp;
public class SkillDesPanel : MonoBehaviour {

    private bool isCreate;
    private int skillID;
    private SkillItem selectedSkill;
    private UILabel nameLab;
    private UILabel lvlLab;

    public UILabel lblState;
    private UISprite[] separator = new UISprite[2];
    private UILabel[] lblEffect = new UILabel[2];
    public UILabel lblCost;
    private Button btnSkillUpgrade;
    private UILabel lblSkillType;
    private UILabel levelInfo;
    private UILabel moneyInfo, savvyInfo;
    private UIEffect lvlUpEffect;

    /// <summary>
    /// isCreate is set before SetSkillID is replayed, since SetSkillID returns early while it is
    /// false.
    /// </summary>
    void Start()
    {
        createChildren();
    
        isCreate = true;
        
        if (skillID > 0) SetSkillID(skillID);

        CheckNewbie();
    }

    private void CheckNewbie()
    {
    }

    /// <summary>
    /// Lays out all widgets at fixed local positions. The two effect labels grow in height to fit
    /// their text. The upgrade button, the money and skill point icons, and their amounts are
    /// children of levelInfo, so hiding levelInfo hides the whole cost group.
    /// </summary>
    protected void createChildren()
    {
        int y = 17;

        selectedSkill = UICreate.create<SkillItem>(gameObject, -100, y, 0);

        int xValue = 18;
        int skillWidth = -45; // X POS

        nameLab = UICreate.createLabel(gameObject, "", skillWidth, 40, 100, 30);
        nameLab.depth = 1;
        nameLab.name = "nameLab";
        nameLab.fontSize = 24;


        lvlLab = UICreate.createLabel(gameObject, "", skillWidth, 12, 100, 30);
        lvlLab.depth = 1;
        lvlLab.name = "lvlLab";

        lblState = UICreate.createLabel(gameObject, "", skillWidth, -14, 100, 30);
        lblState.depth = 1;
        lblState.name = "skillState";

        lblSkillType = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
        lblSkillType.pivot = UIWidget.Pivot.Center;
        lblSkillType.fontSize = 24;
        lblSkillType.transform.localPosition = new Vector3(0f, -55, 0f);
        lblSkillType.name = "skillType";

        UISprite skillTypeBg = UICreate.createUISprite(lblSkillType.gameObject, "titleBg1", 0, 0);
        skillTypeBg.SetDimensions(300, 20);
        int middleWidth = -147;
        int[] yPos = { -92, -179 };
        for (int i = 0; i < lblEffect.Length; i++)
        {
            lblEffect[i] = UICreate.createLabel(gameObject, LanUtil.getValue(20), 0, 0, 100, 30);
            lblEffect[i].overflowMethod = UILabel.Overflow.ResizeHeight;
            lblEffect[i].pivot = UIWidget.Pivot.TopLeft;
            lblEffect[i].transform.localPosition = new Vector3(middleWidth, yPos[i]);
            lblEffect[i].SetDimensions(300, 4);
            lblEffect[i].name = "efffect" + i;
            lblEffect[i].fontSize = xValue;
        }
        yPos = new int[] { -170, -256 };
        for (int i = 0; i < separator.Length; i++)
        {
            separator[i] = UICreate.createUISprite(gameObject, "cutoffRule", 0, yPos[i]);
            separator[i].SetDimensions(297, 4);
            separator[i].name = "separator" + i;
        }

        lblCost = UICreate.createLabel(gameObject, "", 0, 0, 100, 30);
        lblCost.transform.localPosition = new Vector3(middleWidth, -79, 0);
        lblCost.name = "cost";
        lblCost.fontSize = xValue;

        levelInfo = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
        levelInfo.pivot = UIWidget.Pivot.TopLeft;
        levelInfo.transform.localPosition = new Vector3(middleWidth, -263);
        UILabel spriteDesc = UICreate.createNormalLabel(levelInfo.gameObject, LanUtil.getValue(101715), -2, -90, 100, 30);
        spriteDesc.fontSize = 18;
        spriteDesc.overflowMethod = UILabel.Overflow.ResizeFreely;
        spriteDesc.gameObject.AddComponent<HreflLabel>();
        if (btnSkillUpgrade == null)
        {
            btnSkillUpgrade = UICreate.createButton(levelInfo.gameObject, "button", 0, 0, 154, 56, 28);
            btnSkillUpgrade.name = "skillUpgrade";
            btnSkillUpgrade.setText(LanUtil.getValue(101713));
            btnSkillUpgrade.setSize(120, 50);
            btnSkillUpgrade.setLocation(239, -97, 0);
            btnSkillUpgrade.onClick = OnSkillUpgrade;
            // Puts the button above every widget already on this object.
            btnSkillUpgrade.setDepth(NGUITools.CalculateNextDepth(gameObject));
            btnSkillUpgrade.effectStyle(UILabel.Effect.Outline, new Color(96 / 255f, 36 / 255f, 0f, 1));
        }
        UISprite iconsyqb = UICreate.createUISprite(levelInfo.gameObject, "money_0", 102, -32);

        UISprite iconyqb = UICreate.createUISprite(levelInfo.gameObject, "lingli", 100, -57);

        xValue = 120;
        moneyInfo = UICreate.createLabel(levelInfo.gameObject, "", xValue, -32, 100, 30);
        moneyInfo.fontSize = 18;
        savvyInfo = UICreate.createLabel(levelInfo.gameObject, "", xValue, -57, 100, 30);
        savvyInfo.fontSize = 18;
    }
    
    /// <summary>
    /// Set by UpdateData from the player's level, so a click before the first UpdateData only shows
    /// the alert.
    /// </summary>
    private bool isActive = false;
    private void OnSkillUpgrade(GameObject sender) {
        AudioUtil.playClickBtnSound();
  
        if (isActive)
            AppFacade.getInstance().SendNotification("sSkillUpgrade", skillID);
        else
            OperateAlert.getInstance().show(LanUtil.getValue(101725));
    }
    
    public void SetSkillID(int skillID) {
        this.skillID = skillID;
        if (!isCreate) return;
        
        selectedSkill.SetSkillID(skillID);
        UpdateData();
    }
	
    /// <summary>
    /// With isLevelUp, the level-up effect is restarted by turning it off and on, or created the
    /// first time it is needed. The status key takes one of three values: unowned, owned, or owned
    /// and equipped. An unowned skill is shown through a placeholder at its default level.
    /// </summary>
    public void UpdateData(bool isLevelUp = false) {
        if (isLevelUp) {
            if (lvlUpEffect != null) {
                lvlUpEffect.gameObject.SetActive(false);
                lvlUpEffect.gameObject.SetActive(true);
            }
            else {
                lvlUpEffect = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_skillLevelUp", "effects/fight"), 75, 15);
            }                                                                             
        }

        // dic is this skill's entry in the player config. The name, reMark, detail, money, savvy
        // and useLvl values below all come from it.
        var dic = JsonUtil.getMiniObject(SkillConfig.getPlayerConfig(), skillID + "") as Dictionary<string, object>;

        int status = 101704;
        SkillListVO data;
        if (!SkillDataCenter.skillData.TryGetValue(skillID, out data)) {
            data = new SkillListVO();
            data.skillID = skillID;
        }
        else status = SkillDataCenter.HasEquipped(skillID) ? 101706 : 101705;

        lvlLab.text = string.Format(LanUtil.getValue(101731), data.skillLvl);
        bool isPassive = SkillUtil.isPassive(skillID);
        lblCost.gameObject.SetActive(!isPassive);
        if (!isPassive) {
            lblCost.text = string.Format(LanUtil.getValue(101711), data.mp);
        }

        lblState.text = LanUtil.getValue(status);

        nameLab.text = "[044d83]" + JsonUtil.getString(dic, "name") + "[-]"; ;
        string[] colorArr = new string[] { "[ffff00]", "[00ff00]" };
        // si is the level whose effect is shown first: 1 for an unowned skill, else the owned
        // level. Row 0 reads "detail.(si-1)" and row 1 reads "detail.(si)", so level 3 shows
        // details 2 and 3, in yellow then green. At max level, row 1 shows a fixed text instead.
        int si = (status == 101704) ? 1 : data.skillLvl;
        for (int i = 0; i < 2; i++) {
            if (data.IsMaxLevel && i == 1) {
                lblEffect[i].text = LanUtil.getValue(101732);
                break;
            }
            var effectd = JsonUtil.getMiniObject(dic, "detail." + (si + i - 1) + ".effect.0");
            // reMark is a format string that takes the percent and the value of the first effect
            // in that detail entry.
            string remark = string.Format(JsonUtil.getString(dic, "reMark"),
                colorArr[i] + JsonUtil.getFloat(effectd, "percent") + "%[-]", colorArr[i] + JsonUtil.getInt(effectd, "value") + "[-]");
            lblEffect[i].text = string.Format(LanUtil.getValue(101707 + i), remark);
        }
        
        var roleData = PlayerData.getInstance().data;

        lblSkillType.text = LanUtil.getValue(isPassive ? 101710 : 101709);

        // Upgrading is allowed once the player's level reaches useLvl.0.
        isActive = roleData.lvl >= JsonUtil.getInt(dic, "useLvl.0");
        // Cost rows are hidden at max level. Otherwise the money, skill points and required level
        // are read for the current level, and any amount the player falls short on is shown in
        // red. Example: a cost of 500 with 300 copper reads "500/[ff0000]300[-]".
        levelInfo.gameObject.SetActive(!data.IsMaxLevel);
        if (!data.IsMaxLevel) {
            int money = JsonUtil.getInt(dic, "money." + data.skillLvl);
            double playerMoney = roleData.moneyData.copper;
            moneyInfo.text = string.Format("{0}/{1}", money,
                money > playerMoney ? "[ff0000]" + playerMoney + "[-]" : "" + playerMoney);
            int savvyInfonum = JsonUtil.getInt(dic, "savvy." + data.skillLvl);
            savvyInfo.text = string.Format("{0}/{1}", savvyInfonum,
                savvyInfonum > SkillDataCenter.sp ? "[ff0000]" + SkillDataCenter.sp + "[-]" : "" + SkillDataCenter.sp);
            int lvl = JsonUtil.getInt(dic, "useLvl." + data.skillLvl);
            var lvlText = PlayerInfoUtil.ChangeLvl(lvl);
            if (roleData.lvl < lvl) lvlText = "[ff0000]" + lvlText + "[-]";
            levelInfo.text = string.Format(LanUtil.getValue(101712), lvlText);
        }
    }

    /// <summary>
    /// Changes only the state text after an equip change, using the same three choices as
    /// UpdateData.
    /// </summary>
    public void Equip(bool hassEquipped) {
        if (hassEquipped) {
            lblState.text = LanUtil.getValue(101706);
        } else {
            lblState.text = LanUtil.getValue(SkillDataCenter.skillData.ContainsKey(skillID) ? 101705 : 101704);
        }
    }
}
