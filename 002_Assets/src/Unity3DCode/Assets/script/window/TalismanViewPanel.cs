/*
 * Shows a popup with three models side by side, each taken from the talisman config entries at
 * indexes 3, 5 and 7 for one model id, and each with a config-named effect attached to one of its
 * bones. GetInstance creates the singleton under the window root, with its own UIPanel and a
 * full-screen BoxCollider. ShowPanel then records the id and reads the three source ids and the
 * scale. OnStart builds the widgets and three empty slot objects and starts setData, which
 * requests the three models one second apart. Each LoadModelN callback places its model in its
 * slot and requests its effect, and the matching InitModelEffectCompleteN parents that effect
 * under a bone. ShowPanel must run before OnStart, because the slot layout and load paths come
 * from the fields it sets, and dispose tears everything down.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class TalismanViewPanel : BasePanel{
	/// <summary>
	/// Singleton slot, filled only by GetInstance.
	/// </summary>
	private static TalismanViewPanel instance;
	private UISprite panelBg;
	private UISprite titleBg;
	private UILabel titlelabel;
	private Button btnClose;
	private UISprite modelBg;
	private UISprite rankTitleBg;
	private UILabel rankTitle;
	private List<string> modelUrl;
	/// <summary>
	/// Set by ShowPanel; only ids 1 and 2 have a slot layout and a scale in this class.
	/// </summary>
	private int modelId;
	private string srcId1;
	private string srcId2;
	private string srcId3;
	private GameObject model1;
	private GameObject model2;
	private GameObject model3;
	/// <summary>
	/// Uniform scale shared by all three models: 5 for id 1 and 3 for id 2.
	/// </summary>
	private int scale;
	/// <summary>
	/// Object handed in by ShowPanel and set active again in dispose.
	/// </summary>
	private GameObject behindModel;
	/// <summary>
	/// Three slot objects in order; index 0, 1 and 2 are the parents of model1, model2 and model3.
	/// </summary>
	private List<GameObject> parentList;
	
	protected override void OnStart()
	{
		base.OnStart ();
		gameObject.name = "TalismanViewPanel";
		setLocation (0, 0, -250);
		parentList = new List<GameObject> ();
		InitUI ();
	}
	
	private void InitUI () {
		panelBg = UICreate.createUISprite (gameObject, "cellbg1", 36, -11);
		panelBg.SetDimensions(732,440);
		panelBg.name = "panelBg";
		panelBg.depth = 0;
		
		titleBg = UICreate.createUISprite (gameObject, "titleBg3", 40, 180);
		titleBg.SetDimensions(420,40);
		titleBg.name = "titleBg";
		titleBg.depth = 1;
		titlelabel = UICreate.createLabel (gameObject, LanUtil.getValue ("108417"), -25, 177, 100, 30, 20);
		titlelabel.name = "titlelabel";
		titlelabel.fontSize = 30;
		titlelabel.depth = 2;
		
		// The click goes to onClose, which runs the full dispose.
		btnClose = UICreate.createButton( gameObject, "", 395, 205, 75, 75, 28);
		btnClose.name = "closeButton";
		btnClose.styleName = "closeButton";
		btnClose.setDepth(5);
		UIEventListener listener = UIEventListener.Get(btnClose.gameObject);
		listener.onClick = onClose;
		
		modelBg = UICreate.createUISprite (gameObject, "defaultBaseboard2", 35, -31+0);
		modelBg.SetDimensions(702,374);
		modelBg.name = "modelBg";
		modelBg.depth = 1;
		rankTitleBg = UICreate.createUISprite (gameObject, "titleBg4", 35, 130+0);
		rankTitleBg.SetDimensions(630, 35);
		rankTitleBg.name = "rankTitleBg";
		rankTitleBg.depth = 2;
		// The three column headers all reuse the rankTitle field, so afterwards it refers only to
		// the last label.
		rankTitle = UICreate.createColorLabel (gameObject, LanUtil.getValue ("108418"), -250, 127+0, 100, 30, 20);
		rankTitle.name = "rankTitle";
		rankTitle.fontSize = 24;
		rankTitle.effectStyle = UILabel.Effect.Outline;
		rankTitle.depth = 3;
		rankTitle = UICreate.createColorLabel (gameObject, LanUtil.getValue ("108419"), 0, 127+0, 100, 30, 20);
		rankTitle.name = "rankTitle2";
		rankTitle.fontSize = 24;
		rankTitle.effectStyle = UILabel.Effect.Outline;
		rankTitle.depth = 3;
		rankTitle = UICreate.createColorLabel (gameObject, LanUtil.getValue ("108420"), 230, 127+0, 100, 30, 20);
		rankTitle.name = "rankTitle3";
		rankTitle.fontSize = 24;
		rankTitle.effectStyle = UILabel.Effect.Outline;
		rankTitle.depth = 3;
		
		// Second baseboard at depth 2 over the first one, which sits at depth 1.
		modelBg = UICreate.createUISprite (gameObject, "defaultBaseboard6", 35, -50+0);
		modelBg.SetDimensions(685,315);
		modelBg.name = "modelBg2";
		modelBg.depth = 2;
		
		// Slots are 230 apart in x. For id 1 they sit at x -430, -200 and 30 with y -1040; for id
		// 2 at x -300, -70 and 160 with y -525.
		for (int i=0; i<3; i++) {
			GameObject obj= UICreate.createGameObject(gameObject,0,0,0);
			if (modelId==1){
				obj.transform.localPosition = new Vector3(-430+i*230,1024-2064,0);
			}else if (modelId==2){
				obj.transform.localPosition = new Vector3(-300+i*230,512-1037,0);
			}
			obj.name = "model_"+i;
			parentList.Add(obj);
		}
		// Started only after parentList is filled, because the load callbacks index into it.
		StartCoroutine(setData ());
	}
	
	/// <summary>
	/// Issues the three model loads one second apart; each callback fills its own slot, so arrival
	/// order doesn't matter.
	/// </summary>
	private IEnumerator setData(){
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(srcId1, "roles"), LoadModel1);
		yield return new WaitForSeconds(1);
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(srcId2, "roles"), LoadModel2);
		yield return new WaitForSeconds(1);
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(srcId3, "roles"), LoadModel3);
	}
	
	
	public void ShowPanel (int id,GameObject obj) {
		modelId = id;
		behindModel = obj;
		// Config keys are "<id>.srcId.<n>"; for id 2 the first one is "2.srcId.3".
		srcId1 = JsonUtil.getString(TalismanData.getConfig(), modelId+ ".srcId.3");
		srcId2 = JsonUtil.getString(TalismanData.getConfig(), modelId+ ".srcId.5");
		srcId3 = JsonUtil.getString(TalismanData.getConfig(), modelId+ ".srcId.7");
		if(modelId==1)
			scale = 5;
		else if(modelId==2)
			scale = 3;
	}
	
	/// <summary>
	/// Instantiates the asset named srcId3 from the loaded bundle into slot 2 and releases the
	/// bundle by its path. It then requests the effect "GUI_" + config value + "_B" and passes that
	/// name on so the completion handler can load the same asset.
	/// </summary>
	private void LoadModel3(LoadParam param){
		model3 = Instantiate(param.assetbundle.Load(srcId3,typeof(GameObject))) as GameObject;
		model3.transform.parent = parentList[2].transform;
		model3.transform.localScale = Vector3.one * scale * 1f;
		model3.transform.localPosition=Vector3.zero;
		EffectUtil.resetShader(model3.transform, false, true);
		LoadManager.getInstance().removeResource(UrlManager.ModelPath(srcId3, "roles"));
		string effectname = "GUI_"+JsonUtil.getString(TalismanData.getConfig(), modelId+ ".effect.7.1")+"_B";
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(effectname, "effects/talismanEffect"), InitModelEffectComplete3, effectname);
	}
	
	/// <summary>
	/// Runs only after LoadModel3 has set model3, since this load is started from inside it. The
	/// effect goes under the child of model3 whose name comes from ".effect.7.0", with its local
	/// transform reset.
	/// </summary>
	private void InitModelEffectComplete3(LoadParam param) 
	{
		string bonePointname = JsonUtil.getString(TalismanData.getConfig(), modelId+ ".effect.7.0");
		GameObject model = Instantiate(param.assetbundle.Load(param.customParam.ToString(),typeof(GameObject))) as GameObject;
		model.transform.parent = model3.transform.FindChild(bonePointname);
		model.transform.localScale = Vector3.one;
		model.transform.localEulerAngles=Vector3.zero;
		model.transform.localPosition = Vector3.zero;
		EffectUtil.resetShader(model.transform, false, true);
		LoadManager.getInstance().removeResource(UrlManager.ModelPath(param.customParam.ToString(), "effects/talismanEffect"));
	}
	
	/// <summary>
	/// Same steps as LoadModel3, for slot 1 and config index 5.
	/// </summary>
	private void LoadModel2(LoadParam param){
		model2 = Instantiate(param.assetbundle.Load(srcId2,typeof(GameObject))) as GameObject;
		model2.transform.parent = parentList[1].transform;
		model2.transform.localScale = Vector3.one * scale * 1f;
		model2.transform.localPosition=Vector3.zero;
		EffectUtil.resetShader(model2.transform, false, true);
		LoadManager.getInstance().removeResource(UrlManager.ModelPath(srcId2, "roles"));
		string effectname = "GUI_"+JsonUtil.getString(TalismanData.getConfig(), modelId+ ".effect.5.1")+"_B";
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(effectname, "effects/talismanEffect"), InitModelEffectComplete2, effectname);
	}
	
	private void InitModelEffectComplete2(LoadParam param) 
	{
		string bonePointname = JsonUtil.getString(TalismanData.getConfig(), modelId+ ".effect.5.0");
		// This local shadows the field; the field is reached through this.model2 for the bone
		// lookup.
		GameObject model2 = Instantiate(param.assetbundle.Load(param.customParam.ToString(),typeof(GameObject))) as GameObject;
		model2.transform.parent = this.model2.transform.FindChild(bonePointname);
		model2.transform.localScale = Vector3.one;
		model2.transform.localEulerAngles=Vector3.zero;
		model2.transform.localPosition = Vector3.zero;
		EffectUtil.resetShader(model2.transform, false, true);
		LoadManager.getInstance().removeResource(UrlManager.ModelPath(param.customParam.ToString(), "effects/talismanEffect"));
	}
	
	/// <summary>
	/// Same steps as LoadModel3, for slot 0 and config index 3.
	/// </summary>
	private void LoadModel1(LoadParam param){
		model1 = Instantiate(param.assetbundle.Load(srcId1,typeof(GameObject))) as GameObject;
		model1.transform.parent = parentList[0].transform;
		model1.transform.localScale = Vector3.one * scale * 1f;
		model1.transform.localPosition=Vector3.zero;
		EffectUtil.resetShader(model1.transform, false, true);
		LoadManager.getInstance().removeResource(UrlManager.ModelPath(srcId1, "roles"));
		string effectname = "GUI_"+JsonUtil.getString(TalismanData.getConfig(), modelId+ ".effect.3.1")+"_B";
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(effectname, "effects/talismanEffect"), InitModelEffectComplete1, effectname);
	}
	
	/// <summary>
	/// Attaches the effect under the bone named by ".effect.3.0" on the field model1; the local of
	/// the same name is the effect.
	/// </summary>
	private void InitModelEffectComplete1(LoadParam param) 
	{
		string bonePointname = JsonUtil.getString(TalismanData.getConfig(), modelId+ ".effect.3.0");
		GameObject model1 = Instantiate(param.assetbundle.Load(param.customParam.ToString(),typeof(GameObject))) as GameObject;
		model1.transform.parent = this.model1.transform.FindChild(bonePointname);
		model1.transform.localScale = Vector3.one;
		model1.transform.localEulerAngles=Vector3.zero;
		model1.transform.localPosition = Vector3.zero;
		EffectUtil.resetShader(model1.transform, false, true);
		LoadManager.getInstance().removeResource(UrlManager.ModelPath(param.customParam.ToString(), "effects/talismanEffect"));
	}
	
	/// <summary>
	/// Creates the panel once and returns the same object on later calls.
	/// </summary>
	public static TalismanViewPanel GetInstance() 
	{
		if (instance == null) 
		{
			instance = NGUITools.AddChild<TalismanViewPanel>(DataUtils.getWindowUIGo);
			instance.name = "TalismanViewPanel";
			instance.transform.localScale = Vector3.one;
			instance.transform.localPosition = Vector3.zero;
			UIPanel panel = instance.gameObject.AddComponent<UIPanel>();
			panel.depth = PopupUtil.getNewDepth();
			// The collider spans the full screen, so clicks outside the widgets land on the panel.
			BoxCollider boxCollider = instance.gameObject.AddComponent<BoxCollider>();
			boxCollider.center = Vector3.zero;
			boxCollider.size = new Vector3(MainWinUtil.fullScreenWidth, MainWinUtil.fullScreenHeight);
		}
		
		
		
		return instance;
	}
	
	private void onClose (GameObject go)
	{
		dispose();
	}
	
	/// <summary>
	/// Shows behindModel again, releases the three model resources by the same paths setData used,
	/// destroys the loaded models (their effects are children and go with them), and then destroys
	/// the panel itself.
	/// </summary>
	public override void dispose ()
	{
		base.dispose ();
		if(behindModel)
			behindModel.gameObject.SetActive(true);
		this.StopCoroutine("setData");
		LoadManager.getInstance().removeResource(UrlManager.ModelPath(srcId1, "roles"));
		LoadManager.getInstance().removeResource(UrlManager.ModelPath(srcId2, "roles"));
		LoadManager.getInstance().removeResource(UrlManager.ModelPath(srcId3, "roles"));
		if(model1 != null)
		{
			Destroy(model1.gameObject);
			model1 = null;
		}
		if(model2 != null)
		{
			Destroy(model2.gameObject);
			model2 = null;
		}
		if(model3 != null)
		{
			Destroy(model3.gameObject);
			model3 = null;
		}
		if(this != null) 
			Destroy(gameObject);
	}
}
