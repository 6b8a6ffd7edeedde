/*
 * Builds the equipment page of the player info panel: twelve equipment slots arranged around a 3D
 * preview of the player, plus two press-and-hold tooltips for the total strong-level and total
 * star bonuses. OnStart sums the levels and stars of the worn gear, loads the bonus tiers from the
 * EquipBonus config and calls createChildren. createChildren creates the widgets, the preview
 * camera and the model, then schedules refreshList, which fills the slots from
 * PlayerInfoUtil.equipList and recomputes both totals. updateEquip and upgradeEffect2 handle
 * changes to a single slot, and dispose releases the render texture, the model and the slot images
 * the panel created.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
public class PlayerInfoEquip : BasePanel
{
	private const int btnWidthGap = 306;
	/// <summary>
	/// Set in OnStart to the most recently started panel, so other code can reach it statically.
	/// </summary>
	public static PlayerInfoEquip instance;
	public GameObject bgEffect;
	UsData modelData;
	EquipImage equipImage;
	UILabel getLabel;
	List<UIAtlasSimpleBg> equipGridList;
	List<UIAtlasSimpleBg> equipSpriteList;
	GameObject Effect;
	RotationPlayer rotationPlayer;
	List<object> configStar;
	List<object> configStrong;

	/// <summary>
	/// Cell click type copied into each slot's cellType, both when the slot is created and whenever
	/// refreshList fills it.
	/// </summary>
	public PackConfig.cellClickType imageType = PackConfig.cellClickType.NONE;
	/// <summary>
	/// One EquipImage per btnPos row, created in createChildren; index i - 1 holds equipment slot
	/// i, so part numbers used as keys run from 1 to 12.
	/// </summary>
	private List<EquipImage> imageArr = null;
	/// <summary>
	/// Local (x, y) positions of the twelve slots; row i - 1 is slot i, and the slot image, its
	/// name label and its grid frame are all placed at that same point.
	/// </summary>
	private float[,] btnPos = {{74, -292}, {284, -292}, {374, -120}, {374, -292}, {374, -206}, {-17, 53}, {-17, -34}, {-17, -120}, {-17, -206}, {-17, -292}, {374, -34}, {374, 53}};

	protected override void OnStart ()
	{
		instance = this;
		PlayerEquipPanel.type = HandleType.NONE;
		base.OnStart ();

		equipSpriteList = new List<UIAtlasSimpleBg> ();
		equipGridList = new List<UIAtlasSimpleBg> ();
		var iter = PlayerData.getInstance ().data.equipList.GetEnumerator ();
		// The totals are rebuilt from zero on each start and empty slots are skipped. Each part's
		// strong level is read from the server data at index part - 1, because parts are numbered
		// from 1.
		totleStrongLv = 0;
		totleStarCount = 0;
		EquipVO equipVo;
		while (iter.MoveNext()) {
			if (iter.Current.Value == null) {
				continue;
			}
			equipVo = iter.Current.Value;
			totleStrongLv += IntensifyData.ServerGoldStrongData [equipVo.part - 1].curLevel;
			totleStarCount += (uint)equipVo.star;

		}
		// Bonus tiers for the two tooltips. Each entry has a threshold (strongLv or starCount) and
		// a msg with optional name, hp, atk and def text, and the tooltip search expects the
		// entries in ascending threshold order.
		var config = ConfigManager.getInstance ().getMiniJson ("EquipBonus") as Dictionary<string, object>;

		configStrong = JsonUtil.getMiniObject (config, "strongBonus") as List<object>;
		configStar = JsonUtil.getMiniObject (config, "starBonus") as List<object>;


		createChildren ();
		gameObject.transform.localScale = Vector3.one;



	}

	protected void createChildren ()
	{
		// The backgrounds, divider, model view and the two bonus icons go under a child pushed
		// slightly back on z (0.1).
		GameObject imageContainGo = UICreate.createGameObject (gameObject, 0, 0, 0);
		imageContainGo.name = "imageContain";
		imageContainGo.transform.localPosition = new Vector3 (0, 0, 0.1f);
		imageContainGo.transform.localScale = Vector3.one;
		SimpleBg bg1 = UICreate.createSimpleBg (imageContainGo, UrlManager.GetImagesPath ("bg/bgdb_1.png"), 180, -145, 466, 510);
		bg1.depth = -1;
		SimpleBg bg2 = UICreate.createSimpleBg (imageContainGo, UrlManager.GetImagesPath ("bg/bgdb_3.png"), 239, -504, 280, 74, 0);
		bg2.depth = 0;

		UISprite spr1 = UICreate.createUISprite (imageContainGo, "window_jiange", 410, -153);
		spr1.SetDimensions (30, 524);
		UITexture texture = NGUITools.AddChild <UITexture>(imageContainGo);
		texture.gameObject.name = "ModelTexture";
		texture.transform.localPosition = new Vector3 (180, -120, 0);
		texture.SetDimensions (485, 440);
		// One depth above the first background, so the preview is drawn on top of it.
		texture.depth = bg1.depth + 1;

		// Holding this icon shows the strong-level bonus tooltip; the next icon shows the star
		// bonus tooltip.
		UIAtlasImage spr = UICreate.createUIAtlasImage (imageContainGo, UrlManager.ModuleAtlasPath ("pack", "qhjc"), 70, -215, 79, 68);
		spr.onPress = onStrongPress;
		spr.setDepth (3);
		UIAtlasImage spr1II = UICreate.createUIAtlasImage (imageContainGo, UrlManager.ModuleAtlasPath ("pack", "xjjc"), 285, -215, 79, 68);
		spr1II.onPress = OnStarPress;
		spr1II.setDepth (3);



		imageArr = new List<EquipImage> ();
		// Slots are numbered from 1, so the btnPos row and the nameList entry both use i - 1.
		for (int i = 1; i <= btnPos.GetLength (0); i++) {
			GameObject go = new GameObject ();
			equipImage = go.AddComponent<EquipImage> ();
			go.name = "equipImage" + i.ToString ();
			go.layer = gameObject.layer;
			go.transform.parent = gameObject.transform;
			equipImage.setSize (PackUtil.packImageWidth, PackUtil.packImageHeight);
			equipImage.setLocation (btnPos [i - 1, 0], btnPos [i - 1, 1], -20);
			equipImage.showItemCount = false;
			equipImage.setPackImageDepth (5);
			equipImage.showBind = true;
			equipImage.cellType = imageType;
			equipImage.ShowSingleGrid = false;
			imageArr.Add (equipImage);

			UILabel equipName = UICreate.createNormalLabel (gameObject, "", (int)btnPos [i - 1, 0], (int)btnPos [i - 1, 1], 1, 1, 25);
			equipName.pivot = UIWidget.Pivot.Center;
			equipName.text = "[828282]" + nameList [i - 1];
			equipName.SetDimensions (72, 30);
			equipName.depth = 5;


			// Frame at depth 4, below the slot image at depth 5, so an empty slot still shows its
			// grid.
			UIAtlasSimpleBg equip_grid = UICreate.createUIAtlasSimpleBg (gameObject, 
				                                 UrlManager.ModuleAtlasPath ("otherToolIcon", "equip_grid"), 0, 0, 1, 1);
			equip_grid.name = "equip_grid";
			equip_grid.depth = 4;
			equip_grid.SetDimensions (84, 84);
			equip_grid.transform.localPosition = new Vector3 (btnPos [i - 1, 0], btnPos [i - 1, 1], 0);
			equipGridList.Add (equip_grid);
		
		}

		// The preview camera sits 1400 units above the panel, so the model it renders lies away
		// from the UI widgets. It is turned 180 degrees about y to face the model and clears to
		// fully transparent, so only the character shows in the UITexture.
		GameObject modelGo = UICreate.createGameObject (gameObject, 0, 1400, 0); 
		modelGo.name = "modelCamera";
		Camera mCamera = modelGo.AddComponent <Camera>();
		mCamera.orthographic = true;

		mCamera.orthographicSize = 0.7f;
		mCamera.farClipPlane = 5;
		mCamera.backgroundColor = new Color (0, 0, 0, 0);
		modelGo.transform.eulerAngles = new Vector3 (0, -180, 0);

		// The texture is resized to 485x440 before it is assigned, which matches the UITexture's
		// dimensions, so the preview is not stretched.
		renderTexture = new RenderTexture (50, 50, 10);
		renderTexture.width = 485;
		renderTexture.height = 440;
		mCamera.targetTexture = renderTexture;
		texture.mainTexture = renderTexture; 
		texture.shader = Shader.Find ("Unlit/Premultiplied Colored");


		// Appearance data for the preview, taken from the current player with an empty nickname,
		// one hit point and IsUI set.
		modelData = new UsData ();
		modelData.occCareer = PlayerData.getInstance ().data.occCareer;
		modelData.cid = PlayerData.getInstance ().data.cid;
		modelData.srcCid = PlayerData.getInstance ().data.srcCid;
		modelData.category = PlayerData.getInstance ().data.category;
		modelData.nickname = "";
		modelData.hp = 1;
		modelData.kind = AnKind.USER;
		modelData.isShowFahion = PlayerData.getInstance ().data.isShowFahion;;
		modelData.fashionList = PlayerData.getInstance ().data.fashionList;
		modelData.equipList = PlayerData.getInstance ().data.equipList;
		modelData.talismanId = PlayerData.getInstance ().data.talismanId;
		modelData.talismanGrade = PlayerData.getInstance ().data.talismanGrade;
		modelData.IsUI = true;
		modelData.GangGas = PlayerData.getInstance ().data.GangGas;
		modelData.dir = 0;
		// Only the first call builds the model; a later call just reactivates the existing one.
		if (rotationPlayer == null) {
			rotationPlayer = new RotationPlayer (modelGo, "", modelData);
			rotationPlayer.setLocation (0, -105, 800f);
			modelGo.transform.FindChild ("rotationPlayer").GetComponent<BoxCollider> ().center = new Vector3 (-180, -1880, -880);
		} else {
			rotationPlayer.getPlayerModel ().setActive (true);
		}




			
		// refreshList runs 0.05 seconds later, after all slot images exist; it fills the slots and
		// recomputes both totals.
		Invoke ("refreshList", 0.05f);
	}


	/// <summary>
	/// Tooltip for the strong bonus, which exists only while its icon is held down.
	/// </summary>
	UISprite bgStrong;

	/// <summary>
	/// A press builds the tooltip under the pressed icon and a release destroys it. height is the
	/// running downward offset: each label is placed at y = -height, and the background is finally
	/// sized to 30 + height.
	/// </summary>
	void onStrongPress (GameObject go, bool state)
	{
		if (state) {
			int height = 0;
			bgStrong = UICreate.createUISprite (go, "tips");
			bgStrong.depth = 10;
			bgStrong.SetDimensions (230, 300);
			bgStrong.pivot = UIWidget.Pivot.TopLeft;
			bgStrong.gameObject.transform.localPosition = new Vector3 (35, 200, -600);
			UILabel title = UICreate.createLabel (bgStrong.gameObject, LanUtil.getValue (LanUtil.getValue (310642)), 0, 0);
			title.transform.localPosition = new Vector2 (43, -29);
			title.depth = bgStrong.depth + 2;
			UISprite moudle = UICreate.createUISprite (bgStrong.gameObject, "tips_jianbian");
			moudle.depth = bgStrong.depth + 1;
			moudle.transform.localPosition = new Vector2 (115, -22);



			height += 40;
			bool hasBonus = false;

			int i;
			// Scanning from the last tier down picks the highest tier reached. Example: with
			// thresholds 10, 20, 30 and a total of 25, the loop stops at index 1, then i++ makes
			// it 2, the next tier shown below. With a total of 5 nothing matches, i ends at -1 and
			// is reset to 0. With a total of 30 or more, i becomes Count and no next tier is
			// shown.
			for (i = configStrong.Count - 1; i >= 0; i--) {
				var count = JsonUtil.getInt (configStrong [i], "strongLv");
				if (totleStrongLv >= count) {
					var msg = JsonUtil.getMiniObject (configStrong [i], "msg") as Dictionary<string, object>;
					string name = JsonUtil.getString (msg, "name");
					if (name != "") {
						height += 25;
						var nameLabel = UICreate.createLabel (bgStrong.gameObject, name, 10, -height, 100, 30, 17);
						nameLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
						nameLabel.SetDimensions (200, 36);
						nameLabel.depth = bgStrong.depth + 1;
						nameLabel.effectStyle = UILabel.Effect.None;

					}
					height += 35;

					UILabel valueLabel = UICreate.createLabel (bgStrong.gameObject, "", 10, -height, 100, 30, 17);
					valueLabel.depth = bgStrong.depth + 1;
					valueLabel.color = (Color)new Color32 (50, 160, 250, 255);
					valueLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
					valueLabel.SetDimensions (200, 36);
					valueLabel.effectStyle = UILabel.Effect.None;
					// hp, atk and def are each optional and are joined with line breaks. The
					// label's height after MakePixelPerfect pushes the following rows down.
					string hpString = JsonUtil.getString (msg, "hp");
					if (hpString != "") {
						valueLabel.text += hpString;
					}
					string atkString = JsonUtil.getString (msg, "atk");
					if (atkString != "") {
						valueLabel.text += "\n";
						valueLabel.text += atkString;
					}
					string defString = JsonUtil.getString (msg, "def");
					if (defString != "") {
						valueLabel.text += "\n";
						valueLabel.text += defString;
					}
					valueLabel.MakePixelPerfect ();
					height += valueLabel.height;
					hasBonus = true;
					break;
				}
			}
			if (!hasBonus) {
				height += 25;
				UILabel current = UICreate.createLabel (bgStrong.gameObject, LanUtil.getValue (LanUtil.getValue (310643)), 10, -height, 100, 30, 17);
				current.depth = bgStrong.depth + 1;
				current.effectStyle = UILabel.Effect.None;
				height += 25;
				i = 0;

			} else {
				i++;
			}

			// Current total, formatted into the localised template.
			UILabel levelCountLabel = UICreate.createLabel (bgStrong.gameObject, 
				                          string.Format (LanUtil.getValue (LanUtil.getValue (310644)), totleStrongLv), 10, -height, 100, 30, 17);
			levelCountLabel.depth = bgStrong.depth + 1;
			levelCountLabel.effectStyle = UILabel.Effect.None;
			levelCountLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
			levelCountLabel.SetDimensions (200, 36);
			height += 50;
			UILabel nextLabel = UICreate.createLabel (bgStrong.gameObject, LanUtil.getValue (LanUtil.getValue (310645)), 10, -height, 100, 30, 17);
			nextLabel.depth = bgStrong.depth + 1;
			// The next tier is shown only while a higher tier exists.
			if (i < configStrong.Count) {
				var msg = JsonUtil.getMiniObject (configStrong [i], "msg") as Dictionary<string, object>;
				string name = JsonUtil.getString (msg, "name");
				if (name != "") {
					height += 25;
					var nameLabel = UICreate.createLabel (bgStrong.gameObject, name, 10, -height, 100, 30, 17);
					nameLabel.depth = bgStrong.depth + 1;
					nameLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
					nameLabel.SetDimensions (200, 36);
					nameLabel.effectStyle = UILabel.Effect.None;
				}
				height += 35;
				UILabel valueLabel = UICreate.createLabel (bgStrong.gameObject, "", 10, -height, 100, 30, 17);
				valueLabel.color = (Color)new Color32 (50, 160, 250, 255);
				valueLabel.effectStyle = UILabel.Effect.None;
				valueLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
				valueLabel.SetDimensions (200, 36);
				valueLabel.depth = bgStrong.depth + 1;
				string hpString = JsonUtil.getString (msg, "hp");
				if (hpString != "") {
					valueLabel.text += hpString;
				}
				string atkString = JsonUtil.getString (msg, "atk");
				if (atkString != "") {
					valueLabel.text += "\n";
					valueLabel.text += atkString;
				}
				string defString = JsonUtil.getString (msg, "def");
				if (defString != "") {
					valueLabel.text += "\n";
					valueLabel.text += defString;
				}
				valueLabel.MakePixelPerfect ();
			}
			bgStrong.SetDimensions (230, 30 + height);

		} else {
			Destroy (bgStrong.gameObject);
		}
	}

	UISprite bgStar;

	/// <summary>
	/// Same layout as onStrongPress, but it uses starBonus and totleStarCount. Its own UIPanel, set
	/// above PackWindow.parentDepth, draws the tooltip over the surrounding panels.
	/// </summary>
	void OnStarPress (GameObject go, bool state)
	{
		if (state) {
			int height = 0;
			bgStar = UICreate.createUISprite (go, "tips");
			bgStar.gameObject.AddComponent<UIPanel> ().depth = PackWindow.parentDepth + 3;
			bgStar.SetDimensions (230, 300);
			bgStar.depth = 10;
			bgStar.pivot = UIWidget.Pivot.TopLeft;
			bgStar.gameObject.transform.localPosition = new Vector3 (35, 200, -600);
			UILabel title = UICreate.createLabel (bgStar.gameObject, LanUtil.getValue (LanUtil.getValue (310646)), 0, 0);
			title.transform.localPosition = new Vector2 (43, -29);
			title.depth = bgStar.depth + 2;
			UISprite moudle = UICreate.createUISprite (bgStar.gameObject, "tips_jianbian");
			moudle.depth = bgStar.depth + 1;
			moudle.transform.localPosition = new Vector2 (115, -22);




			height += 40;
			bool hasBonus = false;
			int i;
			// Same highest-reached-tier search as the strong tooltip, keyed on starCount.
			for (i = configStar.Count - 1; i >= 0; i--) {
				var count = JsonUtil.getInt (configStar [i], "starCount");
				if (totleStarCount >= count) {
					var msg = JsonUtil.getMiniObject (configStar [i], "msg") as Dictionary<string, object>;
					string name = JsonUtil.getString (msg, "name");
					if (name != "") {
						height += 25;
						UILabel nameLabel = UICreate.createLabel (bgStar.gameObject, 
							                    name, 10, -height, 100, 30, 17);
						nameLabel.depth = bgStar.depth + 1;

					}
					height += 45;
					UILabel valueLabel = UICreate.createLabel (bgStar.gameObject, "", 10, -height, 100, 30, 17);
					valueLabel.depth = bgStar.depth + 1;
					valueLabel.color = (Color)new Color32 (50, 160, 250, 255);
					valueLabel.effectStyle = UILabel.Effect.None;
					string hpString = JsonUtil.getString (msg, "hp");
					if (hpString != "") {
						valueLabel.text += hpString;
					}
					string atkString = JsonUtil.getString (msg, "atk");
					if (atkString != "") {
						valueLabel.text += "\n";
						valueLabel.text += atkString;
					}
					string defString = JsonUtil.getString (msg, "def");
					if (defString != "") {
						valueLabel.text += "\n";
						valueLabel.text += defString;
					}
					valueLabel.MakePixelPerfect ();
					height += valueLabel.height;
					hasBonus = true;
					break;
				}
			}

			if (!hasBonus) {
				height += 25;
				UILabel current = UICreate.createLabel (bgStar.gameObject, LanUtil.getValue (LanUtil.getValue (310643)), 10, -height, 100, 30, 17);
				current.depth = bgStar.depth + 1;
				height += 25;
				i = 0;

			} else {
				i++;
			}

			UILabel levelCountLabel = UICreate.createLabel (bgStar.gameObject, 
				                          string.Format (LanUtil.getValue (LanUtil.getValue (310647)), totleStarCount), 10, -height, 100, 30, 17);
			levelCountLabel.depth = bgStar.depth + 1;
			levelCountLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
			levelCountLabel.SetDimensions (200, 36);
			height += 50;
			UILabel nextLabel = UICreate.createLabel (bgStar.gameObject, LanUtil.getValue (LanUtil.getValue (310645)), 10, -height, 100, 30, 17);
			nextLabel.depth = bgStar.depth + 1;
			if (i < configStar.Count) {
				var msg = JsonUtil.getMiniObject (configStar [i], "msg") as Dictionary<string, object>;
				string name = JsonUtil.getString (msg, "name");
				if (name != "") {
					height += 25;
					UILabel nameLabel = UICreate.createLabel (bgStar.gameObject, name, 10, -height, 100, 30, 17);
					nameLabel.depth = bgStar.depth + 1;
				}
				height += 35;
				UILabel valueLabel = UICreate.createLabel (bgStar.gameObject, "", 10, -height, 100, 30, 17);
				valueLabel.depth = bgStar.depth + 1;
				valueLabel.color = (Color)new Color32 (50, 160, 250, 255);
				valueLabel.effectStyle = UILabel.Effect.None;
				string hpString = JsonUtil.getString (msg, "hp");
				if (hpString != "") {
					valueLabel.text += "\n";
					valueLabel.text += hpString;
				}
				string atkString = JsonUtil.getString (msg, "atk");
				if (atkString != "") {
					valueLabel.text += "\n";
					valueLabel.text += atkString;
				}
				string defString = JsonUtil.getString (msg, "def");
				if (defString != "") {
					valueLabel.text += "\n";
					valueLabel.text += defString;
				}
			}
			// When no tier is reached, an extra label goes 54 units below the next tier, so the
			// background is 70 taller than height instead of 40.
			if (!hasBonus) {
				bgStar.SetDimensions (230, 70 + height);
				UILabel noValue = UICreate.createLabel (bgStar.gameObject, LanUtil.getValue (LanUtil.getValue (310648)), 10, -height - 54, 100, 30, 17);
				noValue.depth = bgStar.depth + 1;
				noValue.overflowMethod = UILabel.Overflow.ShrinkContent;
				noValue.SetDimensions (214, 40);
			
			} else {
				bgStar.SetDimensions (230, 40 + height);

			}
				



		} else {
			Destroy (bgStar.gameObject);
		}
	}

	/// <summary>
	/// Shows or hides the preview model; createChildren must already have built rotationPlayer.
	/// </summary>
	public void SetPlayerZ (bool isShow)
	{
		rotationPlayer.getPlayerModel ().setActive (isShow);

	}

	/// <summary>
	/// Rebinds every slot from PlayerInfoUtil.equipList, keyed by slot number 1 to 12. A found
	/// entry fills the slot at depth 5, and a missing one clears it at depth 1. The two
	/// PackListUtil dictionaries are first replaced with empty ones. The model is then rebuilt, and
	/// both totals are recomputed from this list, replacing the values OnStart took from
	/// PlayerData.
	/// </summary>
	public void refreshList ()
	{
		PackListUtil.IntensifyDic = new Dictionary<int, bool> ();
		PackListUtil.UpgradeDic = new Dictionary<int, bool> ();
		for (int i = 1; i <= btnPos.GetLength(0); i++) {
			EquipImage equip = imageArr [i - 1];
			EquipVO equipVo = null;
			if (PlayerInfoUtil.equipList.TryGetValue (i, out equipVo)) {
				equip.cellType = imageType;
				equip.Value = equipVo;
				equip.setPackImageDepth (5);
			} else {
				equip.Value = null;
				equip.ShowSingleGrid = false;
				equip.setPackImageDepth (1);
			}
		}
		changeModel ();
		totleStarCount = 0;
		totleStrongLv = 0;
		var iter = PlayerInfoUtil.equipList.Values.GetEnumerator ();
		while (iter.MoveNext()) {
			totleStrongLv += IntensifyData.ServerGoldStrongData [iter.Current.part - 1].curLevel;
			totleStarCount += (uint)iter.Current.star;
		}
			

	}

	/// <summary>
	/// Plays the success effect for slot index by comparing the slot image's current item (newEq)
	/// with the list entry (oldEq). Once updateEquip has copied the list entry into the slot, both
	/// are the same item and no cast-light panel opens. Nothing happens if the list has no entry
	/// for the slot.
	/// </summary>
	public void upgradeEffect2 (int index)
	{

		EquipVO oldEq = null;
		if (!PlayerInfoUtil.equipList.TryGetValue (index, out oldEq))
			return;
		GameObject mainUIgo = DataUtils.getMainUIGo;


		EquipVO newEq = imageArr [index - 1].Value as EquipVO;

		LoadManager.getInstance ().LoadSceneUnity3d (UrlManager.ModelPath ("GUI_zhuGuang_chenggongZITI", "effects") , loadUpDateEffectComplete, null, null, null, 2);
		// A cast-light panel with an upgrade call opens only when the srcCid differs on the cloth
		// or first weapon slot; the ring slot opens one without an upgrade call.
		if (newEq.srcCid != oldEq.srcCid) {

			if (index == ToolUtil.PART_CLOTH) {
				UICreate.create<CastLightEffectPanel> (mainUIgo).upgradeCloth (newEq.srcCid, oldEq.srcCid);

			} 
			if (index == ToolUtil.PART_WEAPON_1) {
				UICreate.create<CastLightEffectPanel> (mainUIgo).upgradeWeapon (newEq.srcCid, oldEq.srcCid);
			} 
		} 

		if (index == ToolUtil.PART_RING2) {
			UICreate.create<CastLightEffectPanel> (mainUIgo);

		}
	}

	/// <summary>
	/// Replaces any effect still shown, parents the new one to this panel and schedules
	/// removeEffect through FrameTimerManager; the loaded resource is released once it has been
	/// instantiated.
	/// </summary>
	void loadUpDateEffectComplete (LoadParam param)
	{
		if (Effect != null)
			Destroy (Effect);
		Effect = Instantiate (param.assetbundle.Load ("GUI_zhuGuang_chenggongZITI")) as GameObject;
		Effect.name = "GUI_zhuGuang_chenggongZITI";
		Effect.transform.parent = this.gameObject.transform;
		Effect.transform.localScale = Vector3.one;
		EffectUtil.resetShader (Effect.transform, false,true);
		FrameTimerManager.getInstance ().add (60, 0, removeEffect);
		LoadManager.getInstance ().removeResource (param.url);
	}

	/// <summary>
	/// Unregisters itself, so the timer removes each effect only once.
	/// </summary>
	void removeEffect ()
	{
		if (Effect != null)
			Destroy (Effect);
		FrameTimerManager.getInstance ().remove (removeEffect);
	}


	/// <summary>
	/// Copies slot index from PlayerInfoUtil.equipList into its image, or clears the image. For the
	/// first weapon, the item is also written back into PlayerData's list and the world player's
	/// weapon effect is refreshed. Only the cloth, weapon and wing slots rebuild the preview model.
	/// </summary>
	public void updateEquip (int index)
	{
		
		EquipVO newEq = null;
		if (PlayerInfoUtil.equipList.TryGetValue (index, out newEq)) {

			imageArr [index - 1].Value = newEq;
			if (index == ToolUtil.PART_WEAPON_1) {
				PlayerData.getInstance ().data.equipList [index] = imageArr [index - 1].Value as EquipVO;

				GlobalVar.player.changeWeaponEffect ();
			}
			imageArr [index - 1].setPackImageDepth (5);
		} else {
			imageArr [index - 1].Value = null;
			imageArr [index - 1].ShowSingleGrid = false;
			imageArr [index - 1].setPackImageDepth (1);
		}


		if (index == ToolUtil.PART_CLOTH || index == ToolUtil.PART_WEAPON_1 || index == ToolUtil.PART_WEAPON_2 || index == ToolUtil.PART_WING) {
			changeModel ();
		}

	}

	/// <summary>
	/// Rebuilds the preview body from the appearance data given to RotationPlayer in
	/// createChildren.
	/// </summary>
	public void changeModel ()
	{
		rotationPlayer.changeBody ();
	}




	private RenderTexture renderTexture;
	/// <summary>
	/// Releases what createChildren made: the preview texture, the model and each slot image, then
	/// drops the pack atlas resource. imageArr is set to null here, and refreshList and updateEquip
	/// index into it, so they must not run after dispose.
	/// </summary>
	public override void dispose ()
	{
		base.dispose ();
		if (renderTexture != null)
			Destroy (renderTexture);
		if (bgEffect != null) {
			Destroy (bgEffect.gameObject);
			bgEffect = null;
		}
		if (rotationPlayer != null)
			rotationPlayer.destroy ();

		if (imageArr != null && imageArr.Count > 0) {
			int num = imageArr.Count;
			for (int i = 0; i < num; i++) {
				EquipImage equip = imageArr [i];
				equip.Clean ();
				Destroy (equip.gameObject);
			}
			imageArr.Clear ();
			imageArr = null;
		}
		if (equipSpriteList != null && equipSpriteList.Count > 0) {
			int num = equipSpriteList.Count;
			for (int i = 0; i < num; i++) {
				equipSpriteList [i].Clean ();
			}
			equipSpriteList.Clear ();
			equipSpriteList = null;
		}
		if (equipImage != null) {
			equipImage.Clean ();
			equipImage = null;
		}
		LoadManager.getInstance ().removeResource (UrlManager.ModelPath ("pack", "uiatlas"));
	}

	public static int depth;
	/// <summary>
	/// Sum of the strong levels of all worn parts, compared against the strongLv thresholds.
	/// </summary>
	uint totleStrongLv;
	/// <summary>
	/// Sum of the star counts of all worn parts, compared against the starCount thresholds.
	/// </summary>
	public uint totleStarCount;
	/// <summary>
	/// Localised slot names shown at each slot, indexed by slot number minus one.
	/// </summary>
	static string[] nameList = {LanUtil.getValue ("105140"), LanUtil.getValue ("105141"), LanUtil.getValue ("105142"), LanUtil.getValue ("105143"), LanUtil.getValue ("105143"),
		LanUtil.getValue ("105144"), LanUtil.getValue ("105145"), LanUtil.getValue ("105146"), LanUtil.getValue ("105147"),
		LanUtil.getValue ("105148"), LanUtil.getValue ("105149"), LanUtil.getValue ("105150"), LanUtil.getValue("105154")
	};
}
