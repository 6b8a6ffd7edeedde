/*
 * Shows a categorised list of player attributes with their current values and descriptions, read
 * from the "propertyTips" JSON config. InitUI builds the frame and a scroll container. The
 * container's completion callback, InitLine, adds one left-hand button per config key and selects
 * the first. Each button click fills the scroll table with that category's entries, reusing
 * earlier PropertyLine rows and hiding spare ones.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
/**点击属性列表**/
public class PropertyTipsWindow : SubWindow {

	/// <summary>
	/// Maps a category name to a list of entries, each with name, type and desc fields. The type
	/// field is passed to PlayerInfoUtil.GetPropertyValve to get the current value.
	/// </summary>
	private Dictionary<string, object> config;
	/// <summary>
	/// Row pool shared by all categories. Rows are only ever added here, and they are hidden when a
	/// category has fewer entries.
	/// </summary>
	private List<PropertyLine> lineList;
	private UITable propertyTable;
	private ScrollContainer scrollContainer;
	
	protected override void OnStart ()
	{
		z = -550;
		config = ConfigManager.getInstance().getMiniJson("propertyTips") as Dictionary<string, object>;
		lineList = new List<PropertyLine>();
		InitUI ();
	}
	
	public override void destroy ()
	{
		LoadManager.UnloadUnusedAssets ();
		base.destroy ();
	}
	//背景的初始化
	private void InitUI(){
		setSize (620, 458);
		abt = LanUtil.getValue(268085);
		updateReaderQ(3410);

		UISprite b1 = UICreate.createUISprite (imageContain, "window_jiange", 238f, -227, null, null);
		b1.SetDimensions (32, 424);
		b1.depth=-1;
		UISprite b2 = UICreate.createUISprite (imageContain, "board2", 307f, -227, null, null);
		b2.SetDimensions (580, 424);
		b2.depth=-1;
		scrollContainer = UICreate.createScrollContainer (content);
		scrollContainer.setSize(284,250);
		scrollContainer.setLocation(190f,60f);
		scrollContainer.setDepth(getParentDepth() + 1);
		scrollContainer.dragable=true;
		// Rows are built only once the container reports completion, so creating the table waits
		// for this callback.
		scrollContainer.onComplete=InitLine;
	}
	
	private void InitLine(GameObject go){
		propertyTable = UICreate.create<UITable>(scrollContainer.content.gameObject, 0, 0, 0);
		propertyTable.padding.y = 10;
		propertyTable.columns = 1;
		propertyTable.sorting = UITable.Sorting.Alphabetic;
		
		Button btnDef = null;	
		//左边的标签
		Dictionary<string, object>.Enumerator enumerate = config.GetEnumerator();
		for(int i = 0; i < config.Count; ++i){
			if(enumerate.MoveNext()){
				string typeDes = enumerate.Current.Key;
				object jsonData = enumerate.Current.Value;
				Button b = UICreate.createButton(content, typeDes, 144, -72 * i + 17, 240, 70, 24);
				b.transform.name = typeDes;
				b.SetLabelType(108,24);
				b.SetStyleName("ButtonProperty");
				b.groupName = "PropertyGroup";
				b.onClick = OnBtnClick;
				b.updateLabelPos(new Vector3(-15,0,0));
				if(i == 0)btnDef = b;
			}
		}
		// Selecting and clicking the first button fills the right pane as soon as the window
		// opens.
		if(btnDef != null){
			btnDef.Selected = true;
			OnBtnClick(btnDef.gameObject);
		}
	}
	
	public PropertyTipsWindow (){

	}
	
	/// <summary>
	/// Returns the position of the clicked button's name among the config keys, or 0 when no key
	/// matches.
	/// </summary>
	private int getIndex(GameObject go){
		string producNo = go.transform.name;
		Dictionary<string, object>.Enumerator enumerate = config.GetEnumerator();
		for(int i = 0; i < config.Count; ++i){
			if(enumerate.MoveNext()){
				string typeDes = enumerate.Current.Key;
				if(typeDes == producNo){
					return i;
				}
				
			}
		}
		return 0;
	}
	private void OnBtnClick(GameObject go){
		string producNo = go.transform.name;
		// The button's name is its config key, so this finds the button's entry list.
		List<object> jsonData = config[producNo] as List<object>;
		int i = 0;
		// PropertyLine treats index 1 differently when choosing the value colour.
		int idx = getIndex(go);
		for(;i < jsonData.Count; ++ i){
			object prop = jsonData[i];
			string name = JsonUtil.getString(prop, "name");
			string type = JsonUtil.getString(prop, "type");
			string desc = JsonUtil.getString(prop, "desc");
			//右边详细
			string propertyValue = PlayerInfoUtil.GetPropertyValve(type);
			PropertyLine line = null;
			if(lineList.Count > i){
				line = lineList[i];
				line.SetData(name, propertyValue,desc,idx);
				line.SetActive(true);
			}else{
				line = new PropertyLine(propertyTable.gameObject, name, propertyValue,desc,idx);
				lineList.Add(line);
			}
			// Zero-padded names such as "07" make the table's alphabetic sorting keep config order
			// for up to 100 rows.
			line.transform.name = string.Format("{0:00}", i);
		}
		// i continues from the filled count, so only rows past this category's length are hidden.
		for(;i < lineList.Count; ++ i){
			lineList[i].SetActive(false);
		}
		propertyTable.Reposition ();
		scrollContainer.content.transform.localPosition=new Vector3(70,0f,0);
		// After repositioning, the content goes back to a fixed offset and clip region, so each
		// category starts from the same scroll position.
		scrollContainer.content.baseClipRegion=new Vector4(142,-82,284,414);
		scrollContainer.content.clipOffset=new Vector2(0,-135);
		scrollContainer.spritepanel.target = new Vector3(75,0f, 0);
	}
	
	protected class PropertyLine {
		private UILabel labName;
		private UILabel labValue;
		private UILabel labDesc;
		
		private UISprite sprLine;
		private GameObject lineGo;
		
		private UISprite leftStar;
		public Transform transform{
			get{
				return lineGo.transform;
			}
		}
		/// <summary>
		/// labValue is anchored to labName's right edge and spans from 15 to 170 units past it, so
		/// it follows the name as the name resizes freely.
		/// </summary>
		public PropertyLine(GameObject p,string name,string propertyValue,string desc,int i){
			lineGo = UICreate.createGameObject(p, 30, 0, 0);
			labName = UICreate.createLabelType(lineGo, "", 107, 27, 0, 200, 30, 20);
			labName.overflowMethod=UILabel.Overflow.ResizeFreely;
			labName.pivot=UIWidget.Pivot.Left;
			labName.text = name;
			labName.effectStyle = UILabel.Effect.None;
			//左星
			leftStar= UICreate.createUISprite(labName.gameObject, "dian_biaoshi1",-18, 1,null,null);
			leftStar.SetDimensions(20,20);

			//右边的那个数值
			labValue = UICreate.createLabelType(labName.gameObject, propertyValue, i==1?107:106, 30, 0, 200, 30, 20);
			UIRect.AnchorPoint b1 = new UIRect.AnchorPoint ();
			b1.Set (1, 15);
			b1.target = labName.transform;
			labValue.leftAnchor = b1;
			labValue.effectStyle=UILabel.Effect.None;
			
			b1=new UIRect.AnchorPoint ();
			b1.Set (1, 170);
			b1.target = labName.transform;
			labValue.rightAnchor=b1;

			labDesc = UICreate.createLabelType(labName.gameObject, desc, 107, 0, -30, 250, 30, 20);	
			labDesc.overflowMethod=UILabel.Overflow.ResizeHeight;
			labDesc.effectStyle = UILabel.Effect.None;
		}
		public void SetData(string name, string propertyValue,string desc,int i){
			labName.text = name;
			labValue.text = propertyValue;
			labDesc.text = desc;
			// Reused rows get the index-based colour here, matching the label type that the
			// constructor picks with the same i==1 test.
			labValue.color=i==1?new Color(60/255f,100/255f,110/255f,255/255f):new Color(130/255f,70/255f,10/255f,255/255f);
		}
		private void resetPos(){//右边的那个数值
			int namex = (int)(labName.transform.localPosition.x + labName.width + 30);
			labValue.transform.localPosition = new Vector3(namex, 0 ,0);
		}
		public void SetActive(bool value){
			lineGo.gameObject.SetActive( value);
		}
	}
}
