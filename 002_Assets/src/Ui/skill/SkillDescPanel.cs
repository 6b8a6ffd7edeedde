/*
 * Shows a skill's description card: its icon, origin, name, MP cost and cooldown, its description
 * with how to obtain it, and a button leading to a hell window when HellManager links the skill to
 * any entry. Awake creates the widgets so that SetSkill can be called before Start, and Start adds
 * the background board and the title. The button's GameObject name records where the button leads,
 * and gotojingjie opens the matching window from that name.
 */
using UnityEngine;
using AssemblyCSharp;

public class SkillDescPanel : MonoBehaviour {

    private const int HEIGHT_MIN = 400;

    private GameObject content, effectDesc;

    private SkillItem skillItem;
    private UILabel labskillOrigin;
    private UILabel labCost;
    private UILabel labSkillName;
    private UILabel labDesc;

    private UISprite board1;
    
    private bool isChange = false;
    private int width = 20, height = 440;
    private int skillID;

    private UISprite gotoTelvarelJie;
    private UILabel gotolabel;
    
    /// <summary>
    /// Everything SetSkill touches is created here rather than in Start, so SetSkill works right
    /// after the component is added.
    /// </summary>
    public void Awake()
    {
        content = UICreate.createGameObject(gameObject, 0, 0);
        effectDesc = UICreate.createGameObject(gameObject, 0, -210, 0);
        skillItem = UICreate.create<SkillItem>(content, -105, -55);
        skillItem.transform.name = "SkillItem";

        skillItem.skillSize = 74;
        skillItem.skillBgSize = 74;

        labCost = UICreate.createLabelType(content, "", 107022, 0, -97, 1, 1);
        labskillOrigin = UICreate.createLabelType(content, "", 106, -55, -41, 300, 30, 24);
        labSkillName = UICreate.createLabelType(content, "", 127, -55, -69, 300, 24);

        labDesc = UICreate.createLabel(effectDesc, "", 0, 0, 100, 30);
        labDesc.pivot = UIWidget.Pivot.TopLeft;
        labDesc.keepCrispWhenShrunk = UILabel.Crispness.Never;
        labDesc.spacingY = 5;
        labDesc.color = new Color(60 / 255f, 100 / 255f, 110 / 255f);
        labDesc.spacingX = 1;
        labDesc.overflowMethod = UILabel.Overflow.ShrinkContent;
        labDesc.effectStyle = UILabel.Effect.None;
        labDesc.fontSize = 24;

        gotoTelvarelJie = UICreate.createUISprite(content, "btn3", -20, -416, new UIEventListener.VoidDelegate(gotojingjie));
        gotoTelvarelJie.SetDimensions(155, 60);
        gotolabel = UICreate.createLabelType(gotoTelvarelJie.gameObject, LanUtil.getValue(310736), 106024, 0, 0, 1, 1);
        gotoTelvarelJie.gameObject.SetActive(false);
        gotoTelvarelJie.name = "gotoTelvarelJiejihuo";
    }
	
    /// <summary>
    /// board1 is created here with the current width and height, so a height set before Start is
    /// used directly.
    /// </summary>
    void Start() {
        transform.name = "SkillDescPanel";

        board1 = UICreate.createUISprite(content, "window_jiange", 0, 0);
        board1.pivot = UIWidget.Pivot.Top;
        board1.transform.localPosition = new Vector3(124f, -7, 0f);
        board1.SetDimensions(width, height);
        board1.depth = -1;
        createTitle(effectDesc, LanUtil.getValue(141110), -13f, 30f);

        labDesc.transform.localPosition = new Vector3(-153, -10);
        labDesc.SetDimensions(277, 230);
    }

    /// <summary>
    /// The board is resized in a later Update rather than here, because board1 only exists once
    /// Start has run.
    /// </summary>
    public void SetHeight(int height) {
        this.height = height;
        isChange = true;
    }

    public void SetSkill(int skillID) {
        this.skillID = skillID;
        skillItem.SetSkillID(skillID);

        labskillOrigin.text = JsonUtil.getString(SkillConfig.getPlayerConfig(), skillID + ".origin");
        labSkillName.text = JsonUtil.getString(SkillConfig.getPlayerConfig(), skillID + ".name");

        int mp = JsonUtil.getInt(SkillConfig.getPlayerConfig(), skillID + ".mp");
        int cool = JsonUtil.getInt(SkillConfig.getPlayerConfig(), skillID + ".cool");

        // Each part is left empty when its value is 0, and the two parts are joined without a
        // separator. A skill with neither value shows a blank cost line.
        string mpString = "";
        if(mp > 0)  mpString = string.Format("{0}: {1}", LanUtil.getValue(141111), mp);

        string coolString = "";
        if (cool > 0) coolString = string.Format("{0}:{1}{2}", LanUtil.getValue(141112), cool, LanUtil.getValue(141113));
        labCost.text = string.Format("{0}{1}", mpString, coolString);

        // When getWay is present, it goes on its own line after the description.
        string str = JsonUtil.getString(SkillConfig.getPlayerConfig(), skillID + ".description");
        string str1 = JsonUtil.getString(SkillConfig.getPlayerConfig(), skillID + ".getWay");
        if (!string.IsNullOrEmpty(str1)) str = str + "\n" + str1;
        labDesc.text = str;
        var ids = HellManager.GetInstance().getIdbySkill(skillID);
        var dl = HellManager.GetInstance().getdlIdbySkill(skillID);
        var yl = HellManager.GetInstance().getylIdbySkill(skillID);
        // The button stays hidden when none of the three HellManager lookups returns an id other
        // than 0.
        if (JsonUtil.getInt(ids, "id") == 0&& JsonUtil.getInt(dl, "id")==0&&JsonUtil.getInt(yl,"id")==0)
        {
            gotoTelvarelJie.gameObject.SetActive(false);
        }
        else
        {
            gotoTelvarelJie.gameObject.SetActive(true);
            // For passive skills, the button hides when the player already owns the skill.
            // Otherwise it points to the dl entry, and the yl entry takes over when both exist.
            if (SkillUtil.isPassive(skillID) || SkillUtil.isspecPassive(skillID))
            {
                if (SkillDataCenter.CanEquiped(skillID))
                {
                    gotoTelvarelJie.gameObject.SetActive(false);
                }else
                {
                    if ( JsonUtil.getInt(dl, "id") != 0)
                    {
                        gotoTelvarelJie.gameObject.SetActive(true);
                        gotoTelvarelJie.name = "gotoTelvarelJiejinghua";
                        gotolabel.text = LanUtil.getValue(310737);
                    } 
                   
                    if ( JsonUtil.getInt(yl, "id") != 0)
                    {
                        gotoTelvarelJie.gameObject.SetActive(true);
                        gotoTelvarelJie.name = "gotoJingyulin";
                        gotolabel.text = LanUtil.getValue(310737);
                    }
                }
            }else
            {
                // For other skills, isczPassive ones go to the "jinghua" target. The rest go to
                // the "lv" target, with its own label, when owned, and to "jihuo" when not.
                if (SkillUtil.isczPassive(skillID))
                { 
                    gotoTelvarelJie.name = "gotoTelvarelJiejinghua";
                    gotolabel.text = LanUtil.getValue(310737);
                }
                else {
                    if (SkillDataCenter.CanEquiped(skillID) )
                    {
                        gotoTelvarelJie.name = "gotoTelvarelJielv";
                        gotolabel.text = LanUtil.getValue(310738);
                    }
                    else
                    {
                        gotoTelvarelJie.name = "gotoTelvarelJiejihuo";
                        gotolabel.text = LanUtil.getValue(310737);
                    }
                }
            }
        }
        
    }

    /// <summary>
    /// Dispatches on the button name set by SetSkill. Each name opens HellWindow with a different
    /// last argument, except "gotoTelvarelJielv", which sets setlectid to 1 and opens
    /// HellTelvarelShiWindow with the id from getIdbySkill.
    /// </summary>
    private void gotojingjie(GameObject go)
    {
        var ids = HellManager.GetInstance().getIdbySkill(skillID);
        if (go.name == "gotoTelvarelJiejihuo")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellWindow", 0, 0, null, 0));
        }
        else if(go.name == "gotoTelvarelJielv")
        {
            HellManager.GetInstance().setlectid = 1;
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellTelvarelShiWindow", 0, 0, null, JsonUtil.getInt(ids, "id")));
        }
        else if(go.name == "gotoTelvarelJiejinghua")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellWindow", 0, 0, null, 1));
        }else if(go.name=="gotoJingyulin")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellWindow", 0, 0, null, 2));
        }
    }

    public int GetSkillID() {
        return skillID;
    }

    private GameObject createTitle(GameObject parent, string title, float x = 0f, float y = 0f)
    {
        GameObject title_obj = UICreate.createGameObject(parent, x, y, 0f);
        title_obj.transform.name = "Title";

        UILabel lbl = UICreate.createLabelType(title_obj, title, 107024, 0, 0, 1, 1);
        UISprite sp = UICreate.createUISprite(title_obj, "board2", 0f, 0f, null, MyUISettings.atlas4);
        sp.name = "HuanWen";
        sp.SetDimensions(216, 60);
        return title_obj;
    }

    /// <summary>
    /// Applies a pending SetHeight once, and clears the flag so the board is not resized every
    /// frame.
    /// </summary>
    public void Update() {
        if (isChange) {
            isChange = false;
            board1.SetDimensions(width, height);
        }
    }

    void OnDestroy() {
    }
}
