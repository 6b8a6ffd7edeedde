/*
 * Builds a skill icon button for a skill id, with an 'LV.1' label and a frame sprite kept 2 pixels
 * wider and taller than the button.
 */
using System.Collections.Generic;
using UnityEngine;


public class PetSkillItemCell:MonoBehaviour
{
    public string key;
    public UILabel labText;
    public UILabel labValue;
    public CustomInlayButton skillBtn;
    public UIAtlasSimpleBg bg;
    private Dictionary<string, object> petSkillData = MountEvolutionConfig.getSkillConfig();

    public PetSkillItemCell(GameObject parent, string skillid, int x = 0, int y = 0, int w=70,int h=70)
    {
        // The icon name comes from '<skillid>.icoid' in the skill config and is used for all three
        // button states.
        string skillID = JsonUtil.getString(petSkillData,skillid+".icoid");
        skillBtn = UICreate.createCustomInlayButton(parent, skillID, skillID, skillID, "", x, y, OnBtnClick, "skill", false);
        skillBtn.setSize(w, h);
        skillBtn.name = skillid;
        skillBtn.depth = 2;
        labValue = UICreate.createLabelType(skillBtn.gameObject, "LV.1", 101020, -20, -46, 200, 30);
        
        bg = UICreate.createUIAtlasSimpleBg(skillBtn.gameObject, "");
        bg.name = "bg";
        bg.Url = UrlManager.ModuleAtlasPath(ModuleName.skill, "skill_kuang");
        bg.setSize(w+2,h+2);
        bg.depth = 2;

    }

    private void OnBtnClick(GameObject btn)
    {
    }

    public void SetSize(int x,int y) {
        // The +2 keeps the frame one pixel larger on each side, so a 70x70 button gets a 72x72
        // frame.
        skillBtn.setSize(x,y);
        bg.setSize(x + 2, y + 2);
    }

}
