/*
 * Draws one skill's background, coloured name, hidden level label, lock sprite and a loaded effect
 * model under its GameObject. Start creates each widget only if it is missing. setNameAndLvl fills
 * the labels and starts an async load whose callback swaps in the new effect, while resetFun and
 * dispose tear that state down. setBG and resetFun do nothing before Start, but showLockBg needs
 * lockBg to exist already.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetSkillItem : MonoBehaviour{
	private GameObject skillImage;

    private UISprite skillitemBG;
    private UILabel nameLab;
    private UILabel lvlLab;
    private Dictionary<string, object> skillData; 
    private UISprite lockBg;
	// Use this for initialization
	void Start () {
        skillData = MountEvolutionConfig.getSkillConfig();
		if(this.skillitemBG == null)
		{
			skillitemBG = UICreate.createUISprite (gameObject, "hangBtnNormal", 0, 0);
            skillitemBG.SetDimensions(100, 100);
            skillitemBG.name = "hangBtnClick";
            skillitemBG.depth = 1;
		}
        if (this.nameLab == null)
        {
            nameLab = UICreate.createLabel(gameObject, "", -50, 0, 100, 30, 20);
            nameLab.depth = 2;
            nameLab.overflowMethod = UILabel.Overflow.ShrinkContent;
            nameLab.alignment = NGUIText.Alignment.Center;
            nameLab.SetDimensions(100, 20);
            nameLab.name = "nameLab";
        }
        if (this.lvlLab == null)
        {
            lvlLab = UICreate.createLabel(gameObject, "", -15, -20, 100, 30, 20);
            lvlLab.depth = 2;
            lvlLab.name = "lvlLab";
            lvlLab.gameObject.SetActive(false);
        }

        if (this.lockBg == null)
        {
            lockBg = UICreate.createUISprite(gameObject, "petskillLock", 26f, 30f);
            lockBg.depth = 2;
            lockBg.gameObject.SetActive(false);

        }
	}
	public void dispose(){
		if(skillImage != null)
		{
			Destroy(skillImage);
			skillImage = null;
		}
        skillID = "";
	}

    public void setNameAndLvl(Proto.ProtoBeastSkill psvo)
    {
		// A skill_id of 0 marks an empty skill, so nothing is drawn or loaded.
		if (psvo.skill_id == 0) {
			return;		
		}
        if (nameLab != null)
        {
            // quality is 1-based against the 0-based skillColor list, so quality 1 reads
            // skillColor.0. The colour string is prefixed to the name read from '<skill_id>.name'.
            string color =  JsonUtil.getString (skillData, "skillColor." + (psvo.quality - 1));
            nameLab.text = color + JsonUtil.getString(skillData, psvo.skill_id + ".name");
            lvlLab.text = "LV." + psvo.skill_level;
             
        }
        // Stored in a field because the load callback reads the id back when the bundle arrives.
        skillID = psvo.skill_id.ToString();
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(skillID, UrlManager.EFFECT_PETMOUNT), loadlightenEffectComplete, null, null, null, 2);
    }

    public void setProDepth(int depth) {
    
    }

    public void setBG(string name)
    {
		if (skillitemBG != null) {
			skillitemBG.spriteName = name;
		}

    }

    public void showLockBg(bool isShow)
    {
        lockBg.gameObject.SetActive(isShow);
    }

    private void loadlightenEffectComplete(LoadParam param)
    {
        if (MountWindow.instance != null) //新手引导发宠物技能加效果，时序不一致，过了新手引导再加载
            return; // 先写死，这种情况不加载模型

        if (this == null)
        { //有可能这个模型已经被destroy掉了，比如tip刚打开，又被关掉，而由于服务器发过来的技能消息是异步加载的，所以可能技能消息是后加载进来的。
            return;
        }
        // Removes the previous effect so that reloading a slot never stacks two models.
        if (skillImage != null)
        {
            Destroy(skillImage);
            skillImage = null;
        }

        // Reads skillID as it stands when the load finishes, so the latest setNameAndLvl call
        // decides which asset is taken.
        Object asset = param.assetbundle.Load(skillID);
        if (asset == null)
            return;
        skillImage = Instantiate(asset) as GameObject;
        skillImage.transform.parent = gameObject.transform;
        skillImage.transform.localScale = new Vector3(1f, 1f, 1f);
        skillImage.transform.eulerAngles = new Vector3(0f, 180f, 180f);
        skillImage.transform.localPosition = new Vector3(0f, 0f, 0f);
        skillImage.SetActive(true);

        EffectUtil.resetShader(skillImage.transform,false, true);
    }
    /// <summary>
    /// 重置数据
    /// </summary>
    public void resetFun() {
        // Guarded on nameLab because the widgets exist only after Start.
        if (nameLab != null)
        {
            nameLab.text = "";
            lvlLab.text = "";
            skillID = "";
            Destroy(skillImage);
            skillImage = null;
            skillitemBG.spriteName = "hangBtnNormal";
            lockBg.gameObject.SetActive(false);
        }

    }

    string skillID = "";
	
}
