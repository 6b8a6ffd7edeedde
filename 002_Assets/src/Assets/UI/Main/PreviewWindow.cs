/*
 * Shows FunctionManager's current preview entry: its description, its opening condition, and
 * either an icon or a rotating model. InitUI builds the fixed backgrounds, sprites and labels
 * once, then calls UpdateData to fill them from the config. UpdateData closes the window when
 * there is no entry. The model is created the first time it is needed and reused afterwards
 * through ChangeModel.
 */
using UnityEngine;

//查看预览界面
public class PreviewWindow : SubWindow {
	private UISprite sprPreview;
	private UILabel labName;
	private UILabel labDesc;
	private UILabel labCondition;
	private SimpleBg bgPreview1;
	private RotationModel modelRotation;
	//预览模型的位置在框框布局的类型
	Vector2 modelPosOffset = new Vector2(250,-220);
	protected override void OnStart(){
		base.OnStart();
		InitUI();
	}

	protected override void OnLaterStart(){
		base.OnLaterStart();
	}

	public override void destroy(){
		base.destroy();
	}

	private void InitUI(){
		setSize(500,300);
		abt = LanUtil.getValue(LanUtil.getValue(310399));
		SimpleBg bg = UICreate.createSimpleBg(content,UrlManager.GetImagesPath("bg/bg_preview.png") , 177, -80, 0, 0);
		bg.depth = -2;
		bgPreview1 = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/bg_preview1.png") , 179, -40, 0, 0);
		bgPreview1.depth = -1;

		UISprite sprBg = UICreate.createUISprite(content, "board2", 250, -75);
		sprBg.SetDimensions(470, 270);
		sprBg.depth = -2;
		this.sprPreview = UICreate.createUISprite(content, "icon_dabao", 250, -25);
		this.labDesc = UICreate.createLabelType(content, "", 124,250,-128, 1,1,22);
		labDesc.spacingY = 8;
		this.labCondition = UICreate.createLabelType(content, "", 108022,250,-180, 1,1,20);
		UpdateData();
	}

	public void UpdateData(){
		FunctionPreviewVO vo = FunctionManager.GetInstance().GetCurPreviewConfig();
		if (vo == null){
			destroy();
			return;
		}
		
		// Levels still needed. With openLevel 30 at level 25 this is 5, and the condition text is
		// formatted with it. A value of 0 or less keeps the plain condition text.
		int num = vo.openLevel-PlayerData.getInstance().data.lvl;
	
		this.labDesc.text = vo.desc;
		string strCondition = vo.open;
		this.labCondition.text = strCondition;
		if(num>0){
			strCondition = string.Format(LanUtil.getValue(LanUtil.getValue(310400)),
								 strCondition,num);
			this.labCondition.text = strCondition;
		}

		
		// resType 0 shows the icon and its frame, and 1 shows the model. Any other value hides all
		// three.
		this.sprPreview.gameObject.SetActive(vo.resType==0);
		bgPreview1.gameObject.SetActive(vo.resType==0);
		if(modelRotation!=null)modelRotation.gameObject.SetActive(vo.resType == 1);
		if (vo.resType == 0){
			string ss = vo.resName;
			sprPreview.atlas = UIUtil.GetAtlas(ss);
			sprPreview.spriteName = ss;
		}
		else if(vo.resType == 1){
			string path = UrlManager.ModelPath(vo.modelName,vo.modelFolder);
			float scale = vo.modelScale.x;
			float o = vo.modelRote.y;
			if(modelRotation == null){
				modelRotation = UICreate.createRotationModel(gameObject, path, 0, 0, 0, null);
				modelRotation.setColliderSize(0, 0, 0);
				modelRotation.scale = scale;
				modelRotation.rotationY = (int)o;
				modelRotation.loadFinishCallback = LoadFinishCallback;
			}
			else{
				modelRotation.rotationY = (int)o;
				modelRotation.scale = scale;
				modelRotation.ChangeModel(path,false);
			}
			// The config position is relative to modelPosOffset, so a modelPos of (0,0,z) lands at
			// (250,-220,z).
			modelRotation.SetLocation(vo.modelPos.x+modelPosOffset.x,vo.modelPos.y+modelPosOffset.y,vo.modelPos.z);
				
		}
	}
	private void LoadFinishCallback(GameObject go){
		EffectUtil.SetRenderQueue(go.transform, 3401);
	}

}
