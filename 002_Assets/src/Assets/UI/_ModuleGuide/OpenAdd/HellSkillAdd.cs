/*
 * Builds a popup for a skill looked up by id from HellConfig. It shows a half-transparent
 * full-screen mask, a background, a title, a description and skill icons. The icon and an effect
 * sit on moveGo, which SetData moves back to its start position each time it runs. SetData expects
 * a boxed int id.
 */
using UnityEngine;

public class HellSkillAdd : OpenAdd {
	private UILabel labDesc;
	private UIAtlasSimpleBg sprSkillIcon;
	private UIAtlasSimpleBg sprSkillTxt;
	private Vector3 moveStartPos;
	protected UIEffect effect;
	
	public HellSkillAdd(GameObject parent):base(parent){
		UISprite mask = UICreate.createUISprite(content, "black_bg", 0, 0);
		mask.color = new Color(1,1,1,0.5f);
		mask.SetDimensions(2000,2000);
		mask.depth = -3;
		labDesc = UICreate.createLabelType(content, "", 139, -95, -20, 340, 140,22);
		labDesc.depth = 10;
		Image bg = UICreate.createImage(content, UrlManager.GetImagesPath("skill/bg_skillOpen.png"), 0, 0, 410, 230);
		bg.setDepth(-2);
		Image txt = UICreate.createImage(content, UrlManager.GetImagesPath("skill/txt_skillOpen.png"), 0, 50, 186, 42);
		
		UISprite spr = UICreate.createUISprite(moveGo, "toolBG_Q_skill2", 0, 0);
		spr.SetDimensions(171, 171);
		
		sprSkillIcon = UICreate.createUIAtlasSimpleBg(moveGo, "", 0, 0, 100, 100);
		sprSkillTxt = UICreate.createUIAtlasSimpleBg(content, "", -150, -70, 100, 100);
		
		moveStartPos = new Vector3(-150,-15,0);
		
		effect = UICreate.createEffect(moveGo, UrlManager.ModelPath("GUI_xingongneng","effects/mainUI"), 10, 10);
		// SetEffect keeps being called until the effect has loaded children. It then unregisters
		// itself and sets their render queue to 3800.
		FrameTimerManager.getInstance().add(1,0,SetEffect);
	}
	private void SetEffect(){
		if(effect.transform.childCount > 0){
			FrameTimerManager.getInstance().remove(SetEffect);
			EffectUtil.SetRenderQueue(effect.transform, 3800);
		}
	}
	public override void SetData( object data ){
		int id = (int)data;
		HellTelvarelShiVO vo = HellConfig.GetVOTelvarelShi(id);
		moveGo.transform.localPosition = moveStartPos;
		sprSkillIcon.Url = UrlManager.ModuleAtlasPath("equippart", vo.icon);
		sprSkillTxt.Url = UrlManager.ModuleAtlasPath("equippart", vo.iconTxt);
		sprSkillTxt.MakePixelPerfect();
		
		// The description is read from the player skill config at the path vo.skillMain plus
		// ".description".
		string desc = JsonUtil.getString(SkillConfig.getPlayerConfig(),vo.skillMain+".description");
		labDesc.text = desc;
	}
}
