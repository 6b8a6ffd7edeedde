/*
 * Wraps a FactionSiegeStoreItemCell in a drag list row. setData stores the value and hands it to
 * the item cell 0.1 seconds later through Invoke by name, so the cell's Start can first create its
 * widgets; setMyData hands it over at once.
 */
using UnityEngine;
using AssemblyCSharp;

public class FactionSiegeStoreListCell : DragListCell {

		public FactionSiegeStoreItemCell itemcell = null;


		private object data = null;
		
		protected override void createChildren () {
			base.createChildren ();
			GameObject itemObj = new GameObject ();
			itemcell = itemObj.AddComponent<FactionSiegeStoreItemCell> ();
			itemObj.name = "itemcell";
			itemObj.layer = this.gameObject.layer;
			itemObj.transform.parent = this.gameObject.transform;
			itemcell.transform.localPosition = new Vector3 (-4, 10, 0);
			setColliderZ (-1f);
		}
		
		protected override void setData(object v) {
			data = v;
			Invoke ("setSingleData", 0.1f);
		}

		public void setSingleData()
		{
			itemcell.setData(data);
		}

		public void setMyData(object v) {
			itemcell.setData(v);
		}

		public override void clean() {
			itemcell.dispose ();
			base.clean ();
		}
	}
