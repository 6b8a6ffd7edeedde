/*
 * Builds the skill-learned panel on the base OpenAdd content and moving object: background, title
 * image, description, name label, icon and effect. SetData fills these from the player skill
 * config for one skill id. It also puts the moving object back at its start position, from which
 * the owner flies it.
 */
using UnityEngine;
using AssemblyCSharp;

public class SkillAdd : OpenAdd
{
    UILabel labDesc;
    UIAtlasSimpleBg sprSkillIcon;
    UILabel labName;
    Vector3 moveStartPos;
    protected UIEffect effect;
    int skillid;

    public SkillAdd(GameObject parent)
        : base(parent)
    {
        labDesc = UICreate.createLabelType(this.content, "", 139, -95, -20, 340, 140, 22);
        labDesc.spacingY = 5;
        labDesc.depth = 10;
        //背景
        Image imgBg = UICreate.createImage(this.content, UrlManager.GetImagesPath("skill/bg_skillOpen.png"), 0, 0, 410, 230);
        imgBg.setDepth(-2);
        //已学会技能：
        UICreate.createImage(this.content, UrlManager.GetImagesPath("skill/txt_skillOpen.png"), 0, 50, 186, 42);
        // The icon sits on moveGo rather than content, so it travels with the fly tween while the
        // texts stay.
        sprSkillIcon = UICreate.createUIAtlasSimpleBg(this.moveGo, "", 0, 0, 76, 76, 0f);
        sprSkillIcon.setDepth(3);
        sprSkillIcon.transform.name = "SkillIcon";
        moveStartPos = new Vector3(-150, -15, 0);

        labName = UICreate.createLabelType(this.content, "", 140, -150, -70, 1, 1, 28);
        effect = UICreate.createEffect(this.moveGo, UrlManager.ModelPath("GUI_xinskill", "effects/mainUI"), 0f, 0f, 0f, null, true);
        // SetEffect stays registered until the effect has loaded children; it then removes itself
        // and sets their render queue to 3800.
        FrameTimerManager.getInstance().add(1, 0, SetEffect);
    }

    void SetEffect()
    {
        if (effect == null)
            return;
        if (effect.transform.childCount > 0)
        {
            FrameTimerManager.getInstance().remove(SetEffect);
            EffectUtil.SetRenderQueue(effect.transform, 3800);
        }
    }

    //技能id
    public override void SetData(object data)
    {
        // data must be a skill id in text form, since int.Parse throws on anything else. For id
        // 1001, the name and description come from "1001.name" and "1001.description".
        skillid = int.Parse(data.ToString());
        string skillName = JsonUtil.getString(SkillConfig.getPlayerConfig(), skillid + ".name");
        labName.text = skillName;
        content.SetActive(true);
        moveGo.transform.localPosition = moveStartPos;
        string desc = JsonUtil.getString(SkillConfig.getPlayerConfig(), skillid + ".description");
        labDesc.text = desc;
        sprSkillIcon.Url = UrlManager.ModuleAtlasPath("skill", skillid.ToString());
    }
    public override void FlyFinish()
    {
        base.FlyFinish();
    }
}
