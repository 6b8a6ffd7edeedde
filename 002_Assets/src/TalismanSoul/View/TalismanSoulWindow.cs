/*
 * Builds and drives the talisman soul window. OnStart registers a TalismanSoulMediator, creates
 * every widget in InitUI, then requests data with "sGetTalismanSoulInfo". Incoming data arrives
 * through SetListData, which fills the horizontal list, and SetData, which reads config by
 * talisman id to fill attributes, skill text and buttons, and starts an asynchronous model load.
 * LoadModel instantiates the model and then requests its effect, and InitModelEffectComplete
 * attaches that effect to a bone of the model, so both callbacks depend on the model and data
 * fields set earlier. The activity button's GameObject name holds its state, and OnActivityClick
 * reads it to pick the notification to send.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using AssemblyCSharp;
using Object = UnityEngine.Object;

	public class TalismanSoulWindow : Window
	{
		/// <summary>
		/// Created in OnStart and removed by its name in destroy.
		/// </summary>
		private TalismanSoulMediator mediator;

		private LuaButtonList buttonList;
		private SimpleBg bgSprite;
		private DragList dragList;
		private UILabel tipLabel;
		private UILabel emptyLabel;
		private GameObject modelParent;
		private GameObject model;
		private GameObject modelEffect;
		private Button activityBtn;

		private GameObject proObj;
		private UIAtlasSimpleBg talismanName;
		private UIAtlasSimpleBg fightSprite;
		private UILabel fightLb;
		private UISprite titleBg;
		private UILabel titleLb;
		private UILabel currProLb;
		private List<UISprite> arrowList;
		private UILabel nextProLb;

		private UIAtlasSimpleBg skillIcon;
		private UIAtlasSimpleBg skillBg;
		private UILabel skillLvlLabel;
		private UILabel skillDes;

		private GameObject unActivityObj;
		private UILabel needMaterial;
		private UILabel materialLabel;

		private Button promoteBtn;
		private UILabel topLvlLabel;

		private TalismanPromotePanel promotePanel;

		/// <summary>
		/// Set by SetData from the talisman's qualityInfo config.
		/// </summary>
		Dictionary<string, object> qualityConfig;
		TalismanVo data;
		/// <summary>
		/// Scale and position are stored by SetData but applied only when LoadModel runs, so a
		/// model always takes the values from the most recent SetData call.
		/// </summary>
		int modelScale;
		Vector3 modelPos;
		/// <summary>
		/// The srcId of the last requested model; SetData skips the load when the id has not
		/// changed.
		/// </summary>
		string lastModel;
		/// <summary>
		/// Highest quality level index, computed in SetData as the length of the first attribute's
		/// value list minus one.
		/// </summary>
		int maxLevel;

		UILabel cantActivity;

		/// <summary>
		/// The data request is sent last, so view methods called in response find all the widgets
		/// InitUI creates.
		/// </summary>
		protected override void OnStart ()
		{
			base.OnStart ();
			setSize (1000, 570);
			name = "TalismanSoul";
			mediator = new TalismanSoulMediator (this);
			AppFacade.getInstance ().RegisterMediator (mediator);
			
			InitUI ();
			
			AppFacade.getInstance ().SendNotification ("sGetTalismanSoulInfo");
		}

		/// <summary>
		/// The locals titleBg, titleLb, box and listener are reused for each section, so the
		/// titleBg and titleLb fields end up holding the last ones created (titleBg3 and
		/// activityTitle).
		/// </summary>
		private void InitUI ()
		{
			GameObject messageBox = new GameObject ();
			buttonList = messageBox.AddComponent<LuaButtonList> ();
			messageBox.name = "ButtonList";
			messageBox.layer = content.layer;
			messageBox.transform.parent = content.transform;
			buttonList.setType (14, "TalismanSoul", "ButtonSwitch");
			
			bgSprite = UICreate.createSimpleBg (content, UrlManager.GetImagesPath ("talisman/soulBg.png"), 500, -277, 0, 0, 0f);
			bgSprite.name = "bgSprite";
			bgSprite.depth = 0;
			
			// The list shows TalismanItem cells with its scrollbar hidden; SetListData later turns
			// its panel on or off by entry count.
			dragList = new DragList (content, new Vector4 (32, -181, 330, 456), DragList.Horizontal, "dragList");
			dragList.setCell<TalismanItem> (90, 250, 1, 1, 0, 0);
			dragList.setLocation (165, -100, -1);
			dragList.isHorizontalPage = false;
			dragList.setBarVisible (false);
			dragList.depth = PopupUtil.getNewDepth ();
			
			//empty
			emptyLabel = UICreate.createLabel (content, "", 0, 0, 100);
			emptyLabel.pivot = UIWidget.Pivot.Center;
			emptyLabel.transform.localPosition = new Vector3 (535, -260, -10);
			BoxCollider box = emptyLabel.gameObject.AddComponent <BoxCollider>();
			box.center = Vector3.zero;
			box.size = new Vector3(300,300);
			UIEventListener listener = emptyLabel.gameObject.AddComponent<UIEventListener>();
			listener.onClick = OnModelClick;
			//model
			modelParent = UICreate.createGameObject (content, 0, 0, 0);
			modelParent.name = "modelParent";
			
			tipLabel = UICreate.createColorLabel (content, LanUtil.getValue ("108408"), 415, -495, 100);
			tipLabel.name = "tipLabel";
			tipLabel.effectStyle = UILabel.Effect.Outline;
			tipLabel.fontSize = 22;
			tipLabel.depth = 1;
			
			// Starts hidden; SetData shows it only when rankLvl is at least 10 and renames it
			// between "activityBtn", "putOn" and "putOut".
			activityBtn = UICreate.createButton (content, LanUtil.getValue ("108409"), 510, -450, 154, 56, 28);
			activityBtn.name = "activityBtn";
			activityBtn.setDepth (2);
			activityBtn.onClick = OnActivityClick;
			activityBtn.gameObject.SetActive (false);
			
			// Shown by SetData instead of the activity button while rankLvl is below 10.
			cantActivity = UICreate.createLabel (content, LanUtil.getValue ("108441"), 445, -450, 100, 30, 20);
			cantActivity.name = "cantActivity";
			cantActivity.depth = 1;
			cantActivity.fontSize = 22;
			cantActivity.color = Color.red;
			cantActivity.gameObject.SetActive (false);
			
			// Groups the attribute, skill, promote and top-level widgets so OnPromoteClick can
			// hide them all at once.
			proObj = UICreate.createGameObject (content, 0, 0, 0);
			proObj.name = "proObj";
			
			talismanName = UICreate.createUIAtlasSimpleBg (proObj, "", 850, -70, 198, 37);
			talismanName.depth = 1;
			
			fightSprite = UICreate.createUIAtlasSimpleBg (proObj, UrlManager.ModuleAtlasPath ("talisman", "fight"), 790, -110, 70, 30);
			fightSprite.depth = 1;
			
			fightLb = UICreate.createLabel (proObj, "", 830, -113, 100);
			fightLb.fontSize = 28;
			fightLb.spacingX = 2; 
			fightLb.applyGradient = true;
			fightLb.gradientTop = new Color32 (240, 232, 85, 255);
			fightLb.gradientBottom = new Color32 (218, 141, 30, 255);
			fightLb.name ="fightLb"; 
			fightLb.depth = 1;
			
			titleBg = UICreate.createUISprite (proObj, "titleBg2", 0, 0);
			titleBg.transform.localPosition = new Vector3 (830, -150, 0);
			titleBg.SetDimensions (190, 35);
			titleBg.depth = 1;
			titleBg.name = "titleBg1";
			
			titleLb = UICreate.createColorLabel (proObj, LanUtil.getValue ("108402"), 0, 0, 100, 30, 20);
			titleLb.pivot = UIWidget.Pivot.Center;
			titleLb.name ="proTitle";
			titleLb.fontSize = 22;
			titleLb.effectStyle = UILabel.Effect.Outline;
			titleLb.transform.localPosition = new Vector3 (830, -150); 
			titleLb.depth = 2;
			
			currProLb = UICreate.createLabel (proObj, "", 0, 0, 100);
			currProLb.name = "currProLb";
			currProLb.spacingY = 2;
			currProLb.pivot = UIWidget.Pivot.TopLeft;
			currProLb.transform.localPosition = new Vector3 (725, -175);
			currProLb.depth = 1;

			arrowList = new List<UISprite> ();
			// Each arrow sits 22 units below the previous one to line up with a row of currProLb,
			// for example i = 2 gives y = -182 - 44 = -226. SetData indexes these by attribute
			// position, so the attribute config must hold at most four entries.
			for (int i = 0; i < 4; i++) {
				UISprite arrow = UICreate.createUISprite (proObj, "up_arrow", 0, 0);
				arrow.transform.localPosition = new Vector3 (890, -182 - i * 22, 0);
				arrow.SetDimensions (20, 22);
				arrow.depth = 3;
				arrow.name = "arrow_" + (i + 1);
				arrow.gameObject.SetActive (false);
				arrowList.Add (arrow);
			}

			nextProLb = UICreate.createLabel (proObj, "", 0, 0, 100);
			nextProLb.name = "nextProLb";
			nextProLb.spacingY = 2;
			nextProLb.pivot = UIWidget.Pivot.TopLeft;
			nextProLb.transform.localPosition = new Vector3 (900, -175);
			nextProLb.depth = 1;
			
			titleBg = UICreate.createUISprite (proObj, "titleBg2", 0, 0);
			titleBg.transform.localPosition = new Vector3 (830, -280, 0);
			titleBg.SetDimensions (190, 35);
			titleBg.depth = 1;
			titleBg.name = "titleBg2";
			
			titleLb = UICreate.createColorLabel (proObj, LanUtil.getValue ("108403"), 0, 0, 100, 30, 20);
			titleLb.pivot = UIWidget.Pivot.Center;
			titleLb.name ="skillTitle";
			titleLb.fontSize = 22;
			titleLb.effectStyle = UILabel.Effect.Outline;
			titleLb.transform.localPosition = new Vector3 (830, -280); 
			titleLb.depth = 2;

			skillBg = UICreate.createUIAtlasSimpleBg (proObj, UrlManager.ModuleAtlasPath ("skill", "itemBg"), 735, -345, 85, 85);
			skillBg.setDepth (1);
			skillIcon = UICreate.createUIAtlasSimpleBg (proObj, "", 735, -345, 70, 70);
			skillIcon.setDepth (2);
			
			skillLvlLabel = UICreate.createLabel (proObj, "", 720, -370, 100, 30, 20);
			skillLvlLabel.name = "skillLvlLabel";
			skillLvlLabel.depth = 3;
			
			// ShrinkContent scales the text down to fit the 185 by 90 box.
			skillDes = UICreate.createLabel (proObj, "", 0, 0, 100, 30, 20);
			skillDes.pivot = UIWidget.Pivot.TopLeft;
			skillDes.transform.localPosition = new Vector3 (780, -305);
			skillDes.name = "skillDes";
			skillDes.overflowMethod = UILabel.Overflow.ShrinkContent;
			skillDes.SetDimensions (185, 90);
			skillDes.depth = 1;

			//unactivity
			unActivityObj = UICreate.createGameObject (content, 0, 0, 0);
			unActivityObj.name = "unActivityObj";
			unActivityObj.gameObject.SetActive (false);
			
			titleBg = UICreate.createUISprite (unActivityObj, "titleBg2", 0, 0);
			titleBg.transform.localPosition = new Vector3 (830, -420, 0);
			titleBg.SetDimensions (190, 35);
			titleBg.depth = 1;
			titleBg.name = "titleBg3";
			
			titleLb = UICreate.createColorLabel (unActivityObj, LanUtil.getValue ("108413"), 0, 0, 100, 30, 20);
			titleLb.pivot = UIWidget.Pivot.Center;
			titleLb.name ="activityTitle";
			titleLb.fontSize = 22;
			titleLb.effectStyle = UILabel.Effect.Outline;
			titleLb.transform.localPosition = new Vector3 (830, -420); 
			titleLb.depth = 2;
			
			needMaterial = UICreate.createLabel (unActivityObj, LanUtil.getValue ("108414"), 710, -455, 100, 30, 20);
			needMaterial.name = "needMaterial";
			needMaterial.depth = 1;
			
			materialLabel = UICreate.createLabel (unActivityObj, "", 0, 0, 100, 30, 20);
			materialLabel.pivot = UIWidget.Pivot.Center;
			materialLabel.name = "materialLabel";
			materialLabel.effectStyle = UILabel.Effect.None;
			materialLabel.transform.localPosition = new Vector3 (845, -485);
			materialLabel.depth = 1;
			
			// Gives the material label a 180 by 40 click area; OnMaterialClick reads the item id
			// from the label's GameObject name, which SetData sets.
			box = materialLabel.gameObject.AddComponent <BoxCollider>();
			box.center = Vector3.zero;
			box.size = new Vector3(180, 40);
			listener = materialLabel.gameObject.AddComponent<UIEventListener>();
			listener.onClick = OnMaterialClick;
			//promote
			promoteBtn = UICreate.createButton (proObj, LanUtil.getValue ("108401"), 845, -450, 154, 56, 28);
			promoteBtn.name = "promoteBtn";
			promoteBtn.setDepth (2);
			promoteBtn.gameObject.SetActive (false);
			promoteBtn.onClick = OnPromoteClick;
			
			topLvlLabel = UICreate.createLabel (proObj, LanUtil.getValue ("108415"), 800, -450, 100, 30, 20);
			topLvlLabel.name = "topLvlLabel";
			topLvlLabel.depth = 1;
			topLvlLabel.fontSize = 22;
			topLvlLabel.color = Color.red;
			topLvlLabel.gameObject.SetActive (false);
			
			// The panel receives proObj so the two can be swapped; OnPromoteClick hides proObj
			// when it shows the panel.
			promotePanel  =UICreate.create<TalismanPromotePanel>(content,1275f,0f,-100f);
			promotePanel.proObj = proObj;
			promotePanel.isUpgrade = false;
		}

		/// <summary>
		/// A null argument clears data and returns, leaving the widgets showing the previous
		/// talisman.
		/// </summary>
		public void SetData (TalismanVo obj)
		{
			data = obj;
			
			if (data == null)
				return;
			
			// Both labels are cleared because the attribute loop below appends to them.
			currProLb.text = "";
			nextProLb.text = "";
			
			// Writes skillId and srcId back into the value object; srcId is looked up by
			// rankGrade, so a rank grade change can select a different model.
			data.skillId = JsonUtil.getInt (TalismanData.getConfig (), data.id + ".skillId");
			data.srcId = JsonUtil.getString (TalismanData.getConfig (), data.id + ".srcId." + data.rankGrade);
			
			modelScale = JsonUtil.getInt (TalismanData.getConfig (), data.id + ".scale");
			// The location entry for the current rankGrade is a three-element list read as integer
			// x, y and z.
			var arrLocation = JsonUtil.getMiniObject (TalismanData.getConfig (), data.id + ".location." + data.rankGrade) as List<object>;
			modelPos = new Vector3 (JsonUtil.getInt (arrLocation, "0"), JsonUtil.getInt (arrLocation, "1"), JsonUtil.getInt (arrLocation, "2"));
			
			// lastModel is updated before the asynchronous load starts, so repeated SetData calls
			// for the same model do not queue a second load.
			if (lastModel != data.srcId) {
				lastModel = data.srcId;
				LoadManager.getInstance ().LoadSceneUnity3d (UrlManager.ModelPath (data.srcId, "roles"), LoadModel, data.srcId, null, null, 2);
			}
			
			activityBtn.gameObject.SetActive (true);
			
			//pro
			qualityConfig = JsonUtil.getMiniObject (TalismanData.getConfig (), data.id + ".qualityInfo") as Dictionary<string, object>;
			// Maps each attribute key to a list of values indexed by quality level.
			Dictionary<string, object> proConfig = JsonUtil.getMiniObject (qualityConfig, "pro") as Dictionary<string, object>;
			
			for (int i = 0; i < arrowList.Count; i++) {
				arrowList [i].gameObject.SetActive (false);
			}
			
			// Assumes proConfig has at least one key and that every key's list has the same
			// length; a list of 6 values gives maxLevel 5.
			maxLevel = (JsonUtil.getMiniObject (proConfig, proConfig.Keys.ToArray () [0]) as List<object>).Count - 1;
			
			// The order of proConfig.Keys sets both the row order in the labels and which arrow is
			// shown for each row.
			for (int i = 0; i < proConfig.Count; i++) {
				int pro = JsonUtil.getInt (proConfig, proConfig.Keys.ToArray () [i] + "." + data.qualityLvl);
				
				currProLb.text += LanUtil.StringProfile (new string[] {HtmlUtil.Color (IntensifyUtil.switchProStringToName (proConfig.Keys.ToArray () [i].ToString ()) + "：", "00ff00"), "+", pro.ToString ()}) + "\n";
				
				// The next-level gain is shown only for an activated talisman below max level; for
				// example a current value of 120 and a next value of 150 shows "+30".
				if (data.activityState == 1) {
					if (data.qualityLvl < maxLevel) {
						int proNext = JsonUtil.getInt (proConfig, proConfig.Keys.ToArray () [i] + "." + (data.qualityLvl + 1));
						arrowList [i].gameObject.SetActive (true);
						nextProLb.text += HtmlUtil.Color (LanUtil.StringProfile (new string[] {"+", (proNext - pro).ToString ()}) + "\n", "00ff00");
					}
				}
			}
			
			//douluo
			int douluoPer = 0, douluoValue = 0;
			
			// Level 0 reads detail entry 0, the same entry as level 1, and any other level reads
			// entry skillLvl - 1; level 3 reads detail.2. Mathf.Abs drops any sign from the config
			// values before display.
			if (data.skillLvl == 0) {
				skillLvlLabel.text = "";
				douluoPer = Mathf.Abs (JsonUtil.getInt (TalismanData.SkillConfig (), data.skillId + ".detail." + data.skillLvl + ".effect.0.percent"));
				douluoValue = Mathf.Abs (JsonUtil.getInt (TalismanData.SkillConfig (), data.skillId + ".detail." + data.skillLvl + ".effect.0.value"));
			} else {
				skillLvlLabel.text = "Lv" + data.skillLvl;
				douluoPer = Mathf.Abs (JsonUtil.getInt (TalismanData.SkillConfig (), data.skillId + ".detail." + (data.skillLvl - 1) + ".effect.0.percent"));
				douluoValue = Mathf.Abs (JsonUtil.getInt (TalismanData.SkillConfig (), data.skillId + ".detail." + (data.skillLvl - 1) + ".effect.0.value"));
			}
			
			var curr = JsonUtil.getString (TalismanData.SkillConfig (), data.skillId + ".reMark");
			// The reMark string is a format template whose {0} receives the percent and {1} the
			// value, both wrapped in green color tags.
			skillDes.text = string.Format (curr, "[00FF00]" + douluoPer + "%[-]", "[00FF00]" + douluoValue + "[-]");
			
			skillIcon.Url = UrlManager.ModuleAtlasPath ("skill", data.skillId.ToString ());
			talismanName.Url = UrlManager.ModuleAtlasPath ("talisman", "name_" + data.id);
			
			fightLb.text = "[b]" + TalismanData.GetForceWithTalisman (data) + "[-]";
			
			//activity
			if (data.activityState == 1) {
				//activity
				unActivityObj.SetActive (false);
				promoteBtn.gameObject.SetActive (true);
				
				if (PlayerData.getInstance ().data.talismanId == data.id) {
					activityBtn.setText (LanUtil.getValue ("108405"));
					activityBtn.name = "putOut";
				} else {
					activityBtn.setText (LanUtil.getValue ("108404"));
					activityBtn.name = "putOn";
				}
				currProLb.transform.localPosition = new Vector3 (725, -175);
				promoteBtn.gameObject.SetActive (true);
			} else {
				//unactivity
				unActivityObj.SetActive (true);
				promoteBtn.gameObject.SetActive (false);
				
				activityBtn.name = "activityBtn";
				activityBtn.setText (LanUtil.getValue ("108409"));
				// With no next-level column shown, the current attribute column moves right to x
				// 785.
				currProLb.transform.localPosition = new Vector3 (785, -175);
				
				//material
				var material = JsonUtil.getString (TalismanData.getConfig (), data.id + ".activityNeed.0.0");
				materialLabel.text = "[u]" + ToolUtil.getItemNameWithColor (MoreUtil.getVoById (material)) + "[-]";
				materialLabel.name = material;
			}
			
			// These lines run last and override the button states set above: below rank 10 the
			// activity button is hidden, the skill icon is grayed and the warning shows; promote
			// needs activation, rank 10 or more and a quality level below maxLevel.
			activityBtn.gameObject.SetActive (data.rankLvl >= 10);
			skillIcon.setGray (data.rankLvl < 10);
			cantActivity.gameObject.SetActive (data.rankLvl < 10);
			promoteBtn.gameObject.SetActive (data.activityState == 1 && (data.rankLvl >= 10) && data.qualityLvl < maxLevel);
			
			// At max level no next column is filled, so the current column moves to x 785 and the
			// top-level notice shows.
			if (data.qualityLvl >= maxLevel) {
				topLvlLabel.gameObject.SetActive (true);
				currProLb.transform.localPosition = new Vector3 (785, -175);
			} else {
				topLvlLabel.gameObject.SetActive (false);
			}
			
			if (promotePanel != null) {
				promotePanel.setData (data, dragList);
			}
		}

		/// <summary>
		/// list must be non-null; the panel is enabled only above five entries, so a list of 5
		/// leaves it disabled.
		/// </summary>
		public void SetListData (List<object> list)
		{
			dragList.setListData (list);
			
			if (dragList.uiDPanel)
				dragList.uiDPanel.enabled = list.Count > 5;
		}

		/// <summary>
		/// The table must hold boxed ints under each key read here, and data must already be set.
		/// An update for any talisman other than the one shown is ignored; otherwise the fields are
		/// copied, the window is rebuilt through SetData, and the first list cell with the same id
		/// is refreshed.
		/// </summary>
		public void UpdateData (object obj)
		{
			Hashtable ht = obj as Hashtable;
			if (data.id == (int)ht ["id"]) {
				data.qualityLvl = (int)ht ["qualityLvl"];
				data.qualityGrade = (int)ht ["qualityGrade"];
				data.qualityStar = (int)ht ["qualityStar"];
				data.qualityValue = (int)ht ["qualityValue"];
				data.skillId = (int)ht ["skillId"];
				data.skillLvl = (int)ht ["skillLvl"];
				
				SetData (data);
				
				for (int i = 0; i < dragList.getTileList.cellList.Count; i++) {
					if ((dragList.getTileList.cellList [i].data as TalismanVo).id == data.id) {
						dragList.getTileList.cellList [i].setValue (data);
						break;
					}
				}					
			}
		}

		/// <summary>
		/// Completion callback for the load started in SetData. customParam carries the srcId
		/// passed there, and any previous model is destroyed before the new one is instantiated.
		/// </summary>
		private void LoadModel (LoadParam param)
		{
			modelParent.transform.localScale = Vector3.one * modelScale;
			modelParent.transform.localPosition = modelPos;
			
			if (model != null) {
				Object.Destroy (model.gameObject);
				model = null;
			}
			string srcId = param.customParam.ToString ();
			model = Object.Instantiate (param.assetbundle.Load (srcId, typeof(GameObject))) as GameObject;
			model.transform.parent = modelParent.transform;
			model.transform.localScale = Vector3.one;
			model.transform.localPosition = Vector3.zero;
			EffectUtil.resetShader (model.transform, false, true);
			// The effect name wraps the config value for the current rankGrade, so a value "x"
			// becomes "GUI_x_B"; data is read when the callback runs, so it reflects the latest
			// SetData.
			string effectName = "GUI_" + JsonUtil.getString (TalismanData.getConfig (), data.id + ".effect." + data.rankGrade + ".1") + "_B";
			LoadManager.getInstance ().LoadSceneUnity3d (UrlManager.ModelPath (effectName, "effects/talismanEffect"), InitModelEffectComplete, effectName, null, null, 2);
			// The bundle resource is released only after the model has been instantiated from it.
			LoadManager.getInstance ().removeResource (UrlManager.ModelPath (srcId, "roles"));
		}

		/// <summary>
		/// The bone name comes from entry 0 of the same effect config whose entry 1 named the
		/// effect, and the bone is found under the current model.
		/// </summary>
		private void InitModelEffectComplete (LoadParam param)
		{
			if (modelEffect != null) {
				Object.Destroy (modelEffect.gameObject);
				modelEffect = null;
			}
			string bone = JsonUtil.getString (TalismanData.getConfig (), data.id + ".effect." + data.rankGrade + ".0");
			
			modelEffect = Object.Instantiate (param.assetbundle.Load (param.customParam.ToString (), typeof(GameObject))) as GameObject;
			modelEffect.transform.parent = model.transform.FindChild (bone);
			// Local scale, rotation and position are reset so the effect sits exactly at the
			// bone's origin.
			modelEffect.transform.localScale = Vector3.one;
			modelEffect.transform.localEulerAngles = Vector3.zero;
			modelEffect.transform.localPosition = Vector3.zero;
			EffectUtil.resetShader (modelEffect.transform, false, true);
			LoadManager.getInstance ().removeResource (UrlManager.ModelPath (param.customParam.ToString (), "effects/talismanEffect"));
		}

		/// <summary>
		/// The button's name selects the action: "activityBtn" sends an activation request with the
		/// id, while "putOn" and "putOut" send sChangeTalisman with isPut true or false.
		/// </summary>
		private void OnActivityClick (GameObject go)
		{
			switch (go.name) {
			case "activityBtn":
				AppFacade.getInstance ().SendNotification ("sActivityTalismanSoul", data.id);
				break;
			case "putOn":
				var ht = new Hashtable ();
				ht ["id"] = data.id;
				ht ["isPut"] = true;
				AppFacade.getInstance ().SendNotification ("sChangeTalisman", ht);
				break;
			case "putOut":
				ht = new Hashtable ();
				ht ["id"] = data.id;
				ht ["isPut"] = false;
				AppFacade.getInstance ().SendNotification ("sChangeTalisman", ht);
				break;				
			}
		}

		/// <summary>
		/// Rebuilds the window from the returned value object, then refreshes the first list cell
		/// with the same id.
		/// </summary>
		public void ActivityTalisman (TalismanVo vo)
		{
			SetData (vo);
			
			for (int i = 0; i < dragList.getTileList.cellList.Count; i++) {
				if ((dragList.getTileList.cellList [i].data as TalismanVo).id == vo.id) {
					dragList.getTileList.cellList [i].setValue (vo);
					break;
				}
			}
		}
		
		/// <summary>
		/// Hands the loaded model to TalismanViewPanel and hides it in this window; nothing happens
		/// before a model has loaded.
		/// </summary>
		private void OnModelClick (GameObject go)
		{
			if (model != null) {
				TalismanViewPanel.GetInstance ().ShowPanel (data.id, model);
				model.gameObject.SetActive (false);
			}
		}
		
		//打开界面
		private void OnMaterialClick(GameObject go)
		{
			// go.name holds the item id that SetData stored on the material label.
			AudioUtil.playClickBtnSound ();
			ToolVO vo = MoreUtil.getVoById (go.name);
			ItemDetailUtil.openDetail (PackConfig.cellClickType.DEFAULT, vo);
		}
		
		/// <summary>
		/// Swaps the attribute group for the promote panel.
		/// </summary>
		private void OnPromoteClick (GameObject go)
		{
			if (promotePanel != null) {
				proObj.gameObject.SetActive (false);
				promotePanel.ShowPanel (true);
			}
		}

		/// <summary>
		/// Uses the same names SetData assigns, so the next click sends isPut false when p is true
		/// and isPut true when p is false.
		/// </summary>
		internal void ChangeBtnState (bool p)
		{
			if (p) {
				activityBtn.setText (LanUtil.getValue ("108405"));
				activityBtn.name = "putOut";
			} else {
				activityBtn.setText (LanUtil.getValue ("108404"));
				activityBtn.name = "putOn";
			}
		}

		/// <summary>
		/// Each widget is released only if present and then nulled. The shared TalismanData
		/// selection and both star markers are reset to -1 so the next opening starts fresh, and
		/// the mediator and the talisman and skill atlases are released.
		/// </summary>
		public override void destroy ()
		{
			base.destroy ();
			
			if (bgSprite != null) {
				bgSprite.Unload ();
				bgSprite = null;
			}
			if (dragList != null) {
				dragList.dispose ();
				dragList = null;
			}
			
			if (talismanName != null) {
				talismanName.Clean ();
				talismanName = null;
			}
			
			if (fightSprite != null) {
				fightSprite.Clean ();
				fightSprite = null;
			}
			
			if (skillIcon != null) {
				skillIcon.Clean ();
				skillIcon = null;
			}
			
			if (skillBg != null) {
				skillBg.Clean ();
				skillBg = null;
			}
			
			if (promotePanel != null) {
				promotePanel.dispose ();
				promotePanel = null;
			}
			
			if (TalismanData.selectItem) {
				TalismanData.selectItem.clean ();
				TalismanData.selectItem = null;
			}
			
			TalismanData.lastRankStar = -1;
			TalismanData.lastQualityStar = -1;
			AppFacade.getInstance ().RemoveMediator (mediator.MediatorName);
			LoadManager.getInstance ().removeResource (UrlManager.ModelPath ("talisman", "uiatlas"));
			LoadManager.getInstance ().removeResource (UrlManager.ModelPath ("skill", "uiatlas"));
		}
	}
