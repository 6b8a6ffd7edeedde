/*
 * Builds a player stats panel with two titled groups of label pairs: a single column of base
 * properties and a two-column grid of special properties, each row showing a localized caption and
 * a current value. OnStart fills showLangDic from the two key arrays first, because createChildren
 * then looks each row's caption up in that dictionary. createChildren also schedules refreshList,
 * which fills every value label from PlayerInfoUtil using each row's key. The key strings serve as
 * lookup keys for both caption ids and property values, so they must stay distinct.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerPropertyPanel : BasePanel {
	private List<PropertyCeil> baseList = new List<PropertyCeil>();

	private List<PropertyCeil> specialList = new List<PropertyCeil>();

	// 固有属性
	private string[] baseKeys = new string[]{LanUtil.getValue(310525), LanUtil.getValue(310526), LanUtil.getValue(310527), LanUtil.getValue(310528), LanUtil.getValue(310238), LanUtil.getValue(310529)};

	// 特殊属性
	private string[] specialKeys = new string[]{LanUtil.getValue(310243), LanUtil.getValue(310530), LanUtil.getValue(310536), LanUtil.getValue(310537), LanUtil.getValue(310531), LanUtil.getValue(310532), LanUtil.getValue(310541), LanUtil.getValue(310544), LanUtil.getValue(310545), LanUtil.getValue(310546)};

	/// <summary>
	/// Maps each key string to the text id of its on-screen caption; initLang fills it once, before
	/// any rows are created.
	/// </summary>
	private Dictionary<string, int> showLangDic = new Dictionary<string, int>();

	protected override void OnStart() {
		base.OnStart();
		transform.name = "PlayerPropertyPanel";
		initLang();
		createChildren();
	}

	private void initLang(){
		int nid;
        for (int i = 0; i < baseKeys.Length; i++)
        {
			// Caption ids are positional: base key i maps to 111900 + i and special key i to
			// 111920 + i, so the third base key (i = 2) gets 111902. Reordering either array
			// changes which caption a row shows, and Add throws if two keys resolve to the same
			// text.
			nid = 111900 + i;
			showLangDic.Add(baseKeys[i], nid);
        }
        for (int i = 0; i < specialKeys.Length; i++)
        {
			nid = 111920 + i;
			showLangDic.Add(specialKeys[i], nid);
        }
		
	}

	protected void createChildren() {
		Vector2 start = new Vector2(-184, -13f - 0);
		Vector2 Add = new Vector2(76f, -28);

		GameObject GObase = UICreate.createGameObject(gameObject, 10f, 67f);
		GameObject Gospecial = UICreate.createGameObject(gameObject, 10f, -122 - 26f);

		//创建标题
		GameObject GOTitle = createTitle(GObase, LanUtil.getValue(268091), -122 - 25, 30);
		GameObject GOTSpecial = createTitle(Gospecial, LanUtil.getValue(268092), -122 - 25, 17);

		string key;
		PropertyCeil ceil;
		for (int i = 0; i < baseKeys.Length; i++)
		{
			key = baseKeys[i];
			int y = i;
			// Base rows form one column at x = -76 - 184 = -260, stepping 28 down from y = -13, so
			// row 2 lands at y = -69.
			ceil = new PropertyCeil(GObase, key, -Add.x + start.x, y * Add.y + start.y, 52);
			// The cell's label text is replaced by the caption from showLangDic, while the key
			// stays on the cell for value lookup.
			ceil.labText.text = LanUtil.getValue(showLangDic[key]);
			ceil.labValue.color = new Color(130/255f, 70/255f, 10/255f);
			ceil.labValue.effectStyle = UILabel.Effect.None;
			ceil.labText.color = new Color(60 / 255f, 100 / 255f, 110 / 255f);
			ceil.labText.effectStyle = UILabel.Effect.None;
			baseList.Add(ceil);
		}

		for (int i = 0; i < specialKeys.Length; i++)
		{
			key = specialKeys[i];
			int x = i % 2;
			int y = i / 2;
			// Special rows alternate columns: even i gives x = -76 - 184 = -260 and odd i gives 76
			// + 28 - 184 = -80, with rows stepping 41 down from y = -27, so i = 5 (column 1, row
			// 2) lands at (-80, -109).
			ceil = new PropertyCeil(Gospecial, key, (x * 2 - 1) * Add.x + (x == 0 ? 0 : 28) + start.x, y * (Add.y - 13f) + (start.y - 14f));
			ceil.labText.text = LanUtil.getValue(showLangDic[key]);
			ceil.labValue.color = new Color(60 / 255f, 100 / 255f, 110 / 255f);
			ceil.labValue.effectStyle = UILabel.Effect.None;
			ceil.labText.color = new Color(60 / 255f, 100 / 255f, 110 / 255f);
			ceil.labText.effectStyle = UILabel.Effect.None;
			specialList.Add(ceil);
		}
		// Values are filled a moment later through a call by name, so renaming refreshList breaks
		// this first fill.
		Invoke("refreshList", 0.05f);
	}

	private class PropertyCeil  {
		public string key;
		public UILabel labText;
		public UILabel labValue;

		/// <summary>
		/// Creates a container at (x, y) with the caption label at its origin and the value label
		/// offset by valueX; base rows pass 52 so their values sit closer than the default 92.
		/// </summary>
		public PropertyCeil(GameObject parent, string key, float x = 0, float y = 0, int valueX = 92) {
			GameObject childGO = UICreate.createGameObject(parent, x, y);								//容器
			labText = UICreate.createLabelType(childGO, "", 107, 0, 0, 200, 20, 20);					//属性名
			labValue = UICreate.createLabelType(childGO, "", 106, valueX, 0, 200, 20, 20);		//属性值
			this.key = key;
		}
	}

	private GameObject createTitle(GameObject parent, string title, float x = 0, float y = 0) {
		GameObject gameObject = UICreate.createGameObject(parent, x, y);
		gameObject.transform.name = "Title";
		UILabel label = UICreate.createLabelType(gameObject, title, 109022, 70, 0, 1, 1, 20);

		UISprite spr = UICreate.createUISprite(gameObject, "board2", 70, 0, null, MyUISettings.atlas4);
		// The frame takes the next free depth under parent and the title label one above it, so
		// the text draws over the frame.
		spr.depth = NGUITools.CalculateNextDepth(parent);
		label.depth = spr.depth + 1;
		spr.SetDimensions(216, 50);
		return gameObject;
	}

	/// <summary>
	/// Public so callers can re-read every value at any time; each row passes its own key string to
	/// PlayerInfoUtil.GetPropertyValve.
	/// </summary>
	public void refreshList() {
		PropertyCeil ceil;
		for (int i = 0; i < baseList.Count; i++)
		{
			ceil = baseList[i];

			ceil.labValue.text = PlayerInfoUtil.GetPropertyValve(ceil.key);
		}
		for (int i = 0; i < specialList.Count; i++)
		{
			ceil = specialList[i];
			ceil.labValue.text = PlayerInfoUtil.GetPropertyValve(ceil.key);
		}
	}
}
