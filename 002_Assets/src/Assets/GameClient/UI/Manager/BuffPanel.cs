/*
 * Shows the player's current buffs as a vertical column of BuffItem rows inside a container that
 * starts hidden. A screen-sized collider on the container hides the panel on any click. show reads
 * roleBuff from BuffManager, reuses or creates one row per resId, positions the rows 78 units
 * apart and activates the container. Rows are never destroyed; they are hidden and reused on the
 * next show.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	public class BuffPanel
	{
		private int px;
		private int py;
		private int pz;
		private GameObject content;
		private Dictionary<int,BuffItem> allImage;
		private UILabel buffLabel;
		private UIPanel uipanel;
		public bool isShow = false;
		
		public BuffPanel (GameObject parent)
		{
			content = UICreate.createGameObject (parent, 0, 0, 0);
			content.transform.localPosition = MainPanel.topLeft.transform.localPosition + new Vector3 (412, -155);
			content.name = "buffPanel";

			content.gameObject.transform.localScale = new Vector3 (1, 1, 1);
			BoxCollider bCollider = content.AddComponent<BoxCollider> ();
			// The 1136x640 box catches clicks across the screen, and onClick then hides the panel.
			bCollider.size = new Vector3(1136, 640, 0);
			bCollider.center = new Vector3(156, -164);
			UIEventListener lis = UIEventListener.Get (content);
			lis.onClick = this.onClick;
			uipanel = content.AddComponent<UIPanel> ();
			uipanel.depth = 13;
			content.SetActive(false);
			allImage=new Dictionary<int, BuffItem>();
		}
		private void onClick(GameObject go){
			this.hide();
		}
		private Vector3 getNextPos(int index){	
			// Row 0 sits at y 0, row 1 at -78, row 2 at -156.
			return new Vector3(0,-index*78);
		}
		private void refreshPos(){
			int index = 0;
			foreach(KeyValuePair<int,BuffItem> res in this.allImage){
				Vector2 p=getNextPos(index);
				res.Value.gameObject.transform.localPosition=new Vector3(p.x,p.y);
				index++;
			}
		}
		public void show(){
			Dictionary<int, BuffVo> list=BuffManager.getInstance().roleBuff;
			// With a null or empty buff list, show returns early and leaves the panel as it was.
			if(list==null)return;
			if(list.Count==0)return;
			this.setData(list);
			if(!isShow){
				content.SetActive (true);
			}
			isShow=true;
		}
		public void hide(){
			if(!isShow)return;
			content.SetActive(false);
			isShow=false;
		}
		/**添加新资源*/
		private BuffItem addImage(){
			GameObject go = UICreate.createGameObject(content, 0, 0, 0);
			BuffItem lb=go.AddComponent<BuffItem>();
			return lb;
		}
		
		/**传入资源列表*/
		private void setData(Dictionary<int,BuffVo> datalist){
			
			//每次遍历隐藏，然后再按需要开启
			foreach(KeyValuePair<int,BuffItem> res in this.allImage){
				res.Value.gameObject.SetActive(false);
			}
			//再按需要开启，
			int index=0;
			BuffItem img;
			foreach(BuffVo r in datalist.Values){
				// Rows are keyed by resId. Two buffs with the same resId share one row, and the
				// later one's data overwrites the earlier.
				if (allImage.TryGetValue (r.resId, out img)) {
				} else {
					img=addImage();
					allImage.Add(r.resId,img);
				}
				img.setData(r);
				img.gameObject.transform.localPosition=getNextPos(index);
				img.gameObject.SetActive(true);
				index++;
			}

		}
		/// <summary>
		/// Overrides the position set in the constructor. The optional z defaults to 0.
		/// </summary>
		public void setLocation(int x, int y, int z=0){
			this.px = x;
			this.py = y;
			this.pz = z;
			this.content.gameObject.transform.localPosition=new Vector3(x,y,z);
		}
	}
}
