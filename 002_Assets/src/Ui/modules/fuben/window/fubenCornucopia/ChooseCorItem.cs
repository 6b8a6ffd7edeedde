/*
 * List cell for one of three choosable options, numbered 1 to 3. createChildren builds a highlight
 * background, a picture, name and durability labels and a checkbox, then setData fills sprites and
 * texts for the option index from LanUtil and CornucopiaUtil. Clicking the picture, or a selected
 * checkbox, selects the cell, shows the highlight, sends "corSelectPeng" with the index and plays
 * the button sound. Option 1 selects itself as soon as its data is applied.
 */
using AssemblyCSharp;
using UnityEngine;

namespace AssemblyCSharp
{
	public class ChooseCorItem : DragListCell
	{	
		private UILabel nameLabel;
		private UILabel durabilityLabel;
		private CheckBox checkBox;
		private UIAtlasImage pic;
		private int _index;
		private bool loadFinish; 
		private UIAtlasSimpleBg bg;
		private string url = "";
		private string lightUrl = "";

		public ChooseCorItem ()
		{
		}
		
		protected override void createChildren()
		{
			this.onClick  = onAllClick;
			
			// bg and pic are created while url and lightUrl are still empty; the setData call at
			// the end assigns their atlas paths.
			if(bg == null){
				bg = UICreate.createUIAtlasSimpleBg(gameObject, lightUrl, 397, -255, 190, 163, 0);
				bg.setLocation(50, -40, 0);
				bg.setDepth(1);
				bg.gameObject.SetActive(false);
			}
			
			if(pic == null){
				pic = UICreate.createUIAtlasImage(gameObject, url, 402, -257, 144, 141);
				pic.setLocation(50, -40, 0);
				pic.setDepth(2);
				pic.onClick = onHeadImageClick;
			}
			
			
			if(nameLabel == null){
				nameLabel = UICreate.createLabel(gameObject, "label" , 0, 0, 100, 30, 20);
				nameLabel.depth = 1;
				nameLabel.name = "nameLabel";
				nameLabel.transform.localPosition = new Vector3(8, -122 ,0);
			}
			
			if(durabilityLabel == null){
				durabilityLabel = UICreate.createLabel(gameObject, "label" , 0, 0, 100, 30, 20);
				durabilityLabel.depth = 1;
				durabilityLabel.name = "durabilityLabel";
				durabilityLabel.transform.localPosition = new Vector3(8, -153 ,0);
			}
			
			if(checkBox == null){
				checkBox = UICreate.createCheckBox(gameObject,"checkbox", 0, 0);
				checkBox.setLocation(19, -190, 0);
				checkBox.setText("");
				checkBox.gameObject.SetActive(true);
				checkBox.onClick = checkBoxClick;
				checkBox.setLabelColor(Color.white);
			}
			
			// Collider centre and cell size are set before base.createChildren runs.
			bgColliderCenter = new Vector2(60, -90);
			w = 168f;
			h = 234f;
			
			base.createChildren();
			// setData may have run before the widgets existed and only stored the index; setting
			// loadFinish and replaying it applies the data now.
			loadFinish = true;
			setData(_index);
		}
		private void checkBoxClick(GameObject go){
			// An unselected checkbox selects the cell locally without sending a notification; a
			// selected one goes through onAllClick, which does notify.
			if(checkBox.Selected == false){
				Selected = true;
				bg.gameObject.SetActive(true);
				pic.gameObject.SetActive(true);
			}else{
				onAllClick(null);
			}
		}
		private void onHeadImageClick(GameObject go)
		{
			onAllClick(go);
		}
		/// <summary>
		/// Picture clicks, selected-checkbox clicks and option 1's setData all end here; go may be
		/// null.
		/// </summary>
		public void onAllClick(GameObject go){
			checkBox.Selected = true;
			bg.gameObject.SetActive(true);
			pic.gameObject.SetActive(true);
			AppFacade.getInstance().SendNotification("corSelectPeng", _index);
			AudioUtil.playClickBtnSound();
		}
		
		public void setLocation(float x, float y , float z = 0){
			gameObject.transform.localPosition = new Vector3(x,y,z);
		}
		
		protected override void setData (object index)
		{
			_index = (int)index;
			if(!loadFinish)
				return;
			
			// Any index other than 1 or 2 shows the third option. Dictionary slots are the index
			// minus one, so option 2 reads naijiuDic[1] and moneyDic[1]. Option 1's checkbox text
			// comes from LanUtil rather than moneyDic.
			if(_index == 1){
				url = UrlManager.ModuleAtlasPath("fubenCornucopia", "copperPeng");
				lightUrl = UrlManager.ModuleAtlasPath("fubenCornucopia", "copperPengLight");
				nameLabel.text = LanUtil.getValue(101505);
				durabilityLabel.text = string.Format(LanUtil.getValue(101506), CornucopiaUtil.naijiuDic[0]);
				checkBox.setText(LanUtil.getValue(101507));
				onAllClick(null);
			}else if(_index == 2){
				url = UrlManager.ModuleAtlasPath("fubenCornucopia", "silverPeng");
				lightUrl = UrlManager.ModuleAtlasPath("fubenCornucopia", "silverPengLight");
				nameLabel.text = LanUtil.getValue(101508);
				durabilityLabel.text = string.Format(LanUtil.getValue(101506), CornucopiaUtil.naijiuDic[1]);
				checkBox.setText(CornucopiaUtil.moneyDic[1] + LanUtil.getValue(101509));
			}else{
				url = UrlManager.ModuleAtlasPath("fubenCornucopia", "glodPeng");
				lightUrl = UrlManager.ModuleAtlasPath("fubenCornucopia", "glodPengLight");
				nameLabel.text = LanUtil.getValue(101510);
				durabilityLabel.text = string.Format(LanUtil.getValue(101506), CornucopiaUtil.naijiuDic[2]);
				checkBox.setText(CornucopiaUtil.moneyDic[2] + LanUtil.getValue(101509));
			}
			
			if(pic != null){
				pic.Url = url;
			}
			
			if(bg != null){
				bg.Url = lightUrl;
			}
		}
		
		public bool Selected
		{
			get{
				return checkBox.Selected;
			}
			// The setter does nothing until createChildren has built the checkbox; the getter has
			// no such check.
			set{
				if(checkBox != null){
					checkBox.Selected = value;
					bg.gameObject.SetActive(value);
				}
			}
		}
		
		/// <summary>
		/// Releases only the two image widgets and nulls them, so a later createChildren would
		/// build them again.
		/// </summary>
		public override void clean()
		{
			if(bg != null)
			{
				bg.Clean();
				bg = null;
			}
			if(pic != null)
			{
				pic.Clean();
				pic = null;
			}
		}
	}
}
