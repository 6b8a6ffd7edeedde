/*
 * Builds the icon stage of a function-open effect on OpenAdd's two objects, with a glow effect on
 * moveGo and a background image under content. SetData resets moveGo and shows the icon named
 * after the function's resName.
 */
using UnityEngine;
using AssemblyCSharp;

public class FunctionAdd :  OpenAdd {
	protected UIEffect effect;
	private UISprite sprIcon;
	protected SimpleBg bg;

	public FunctionAdd (GameObject parent) : base(parent){
		effect = UICreate.createEffect(moveGo,"",0,0,0,null,false);
		effect.url = UrlManager.ModelPath("GUI_xingongneng","effects/mainUI");
		bg = UICreate.createSimpleBg(content,UrlManager.GetImagesPath("functionopen/bg_function.png"),0,80,0,0,0);
		bg.depth = -1;
	}

	public override void SetData (object data)
	{
		moveGo.transform.localPosition = Vector3.zero;

		FunctionOpenVO vo =  FunctionManager.GetInstance().GetFunctionOpenVO(data.ToString());
		string spriteName = string.Format("icon_{0}",vo.resName);
		if(sprIcon == null){
			sprIcon=	UICreate.createUISprite(moveGo,spriteName,0,0,null,null);
			// The icon's own panel starts at render queue 3700, above FunctionAddBaseEffect's
			// 3400, so it draws over the mask.
			UIPanel panel = sprIcon.gameObject.AddComponent<UIPanel>();
			panel.depth = 100000;
			panel.renderQueue = UIPanel.RenderQueue.StartAt;
			panel.startingRenderQueue = 3700;
		}
		else sprIcon.spriteName = spriteName;
	}
}
