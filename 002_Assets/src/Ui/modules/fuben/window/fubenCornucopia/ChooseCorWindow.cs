/*
 * Panel for choosing between three options, with a background, three ChooseCorItem cells indexed 1
 * to 3, and an OK button. choose(index) deselects the two other cells and records the index, and
 * OK sends "sChooseCor" with that index. OK does nothing until choose has run. dispose tears the
 * widgets down and releases the module's atlas resource.
 */
using System;
using AssemblyCSharp;
using UnityEngine;

	public class ChooseCorWindow : BasePanel
	{	
		private ChooseCorItem item1;
		private ChooseCorItem item2;
		private ChooseCorItem item3;
		/// <summary>
		/// -1 means nothing has been chosen yet; onOkBtnClick ignores clicks while it holds.
		/// </summary>
		private int currentSelectedIndex = -1;
		private UIAtlasSimpleBg bg;
		private CustomInlayButton okBtn; 
		private GameObject item1GameObject;
		private GameObject item2GameObject;
		private GameObject item3GameObject;
		protected override void OnStart ()
		{
			initUI();
		}
		
		protected void initUI(){
			bg = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("fubenCornucopia", "readyBg"), 397, -255, 700, 331, 0);
			bg.setLocation(484, -346, 0.1f);
			
			// Each cell gets its own GameObject parented to the panel, spaced 215 units apart
			// along x, and receives its option index through setValue.
			item1GameObject = new GameObject();
			item1 = item1GameObject.AddComponent<ChooseCorItem>();
			item1GameObject.transform.parent = gameObject.transform;
			item1.setLocation(215, -222, 0);
			item1.name  = "item1";
			item1.transform.localScale = new Vector3(1,1,1);
			item1.gameObject.SetActive(true);
			item1.setValue(1);
			
			item2GameObject = new GameObject();
			item2 = item2GameObject.AddComponent<ChooseCorItem>();
			item2GameObject.transform.parent = gameObject.transform;
			item2.setLocation(430, -222, 0);
			item2.name  = "item2";
			item2.transform.localScale = new Vector3(1,1,1);
			item2.gameObject.SetActive(true);
			item2.setValue(2);
			
			item3GameObject = new GameObject();
			item3 = item3GameObject.AddComponent<ChooseCorItem>();
			item3GameObject.transform.parent = gameObject.transform;
			item3.setLocation(645, -222, 0);
			item3.name  = "item3";
			item3.transform.localScale = new Vector3(1,1,1);
			item3.gameObject.SetActive(true);
			item3.setValue(3);
			
			okBtn = UICreate.createCustomInlayButton(gameObject, "enter", "enterNormal", "enterClick", "", 483, -474, onOkBtnClick, "fubenCornucopia");
			okBtn.setDepth(4);
		}
		private void onOkBtnClick(GameObject go){
			if(currentSelectedIndex == -1)return;
			AppFacade.getInstance().SendNotification("sChooseCor", currentSelectedIndex);
		}
		
		public void choose(int index){
			// Any index other than 1 or 2 is treated as option 3. The chosen cell is not touched
			// here; it marks itself selected in its own click handling.
			if(index == 1){
				item2.Selected = false;
				item3.Selected = false;
			}else if(index == 2){
				item1.Selected = false;
				item3.Selected = false;
			}else{
				item2.Selected = false;
				item1.Selected = false;
			}
			currentSelectedIndex = index;
		}
		
		public override void dispose ()
		{
			if(item1 != null){
				item1.clean();
				item1 = null;
			}
			if(item2 != null){
				item2.clean();
				item2 = null;
			}
			if(item3 != null){
				item3.clean();
				item3 = null;
			}
			
			if(bg != null){
				bg.Clean();
				bg = null;
			}
			
			
			if(okBtn != null){
				okBtn.dispose();
				okBtn = null;
			}
			
			// The cells are cleaned before their GameObjects are destroyed, and the atlas is
			// released before base.dispose.
			if(item1GameObject != null){
				UnityEngine.Object.Destroy(item1GameObject);
				item1GameObject = null;
			}
			if(item2GameObject != null){
				UnityEngine.Object.Destroy(item2GameObject);
				item2GameObject = null;
			}
			if(item3GameObject != null){
				UnityEngine.Object.Destroy(item3GameObject);
				item3GameObject = null;
			}
			LoadManager.getInstance().removeResource(UrlManager.ModelPath("fubenCornucopia", "uiatlas"));
			base.dispose ();
		}
	}
