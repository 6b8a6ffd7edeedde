/*
 * A pack cell that shows one ToolVO in a LockImage over a grid background. setData gives the image
 * its item and turns off the cell's background collider.
 */
using UnityEngine;


namespace AssemblyCSharp
{
    public class PackItem:DragListCell
    {
    	public LockImage itemImage;
    	public ToolVO data;
    	public UISlicedSprite itemBg;
        public override void clean()
        {
        	base.clean ();
        }
        
        /// <summary>
        /// Built only on the first call: a LockImage on a new child object on the cell's layer,
        /// with the grid background parented to the image at depth 1 so it draws behind.
        /// </summary>
        protected override void createChildren ()
        {
        	if(itemImage == null)
			{
				GameObject itemGameObject = new GameObject ();
				itemImage = itemGameObject.AddComponent<LockImage>();
				itemGameObject.name = "itemImage";
				itemGameObject.layer = gameObject.layer;
				itemGameObject.transform.parent = gameObject.transform;
				itemImage.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
				itemImage.setLocation(40,3,-1);
				itemImage.cellType = PackConfig.cellClickType.DEFAULT;
				itemImage.setPackImageDepth(2);
				itemBg = UICreate.createImageGrid (itemImage.gameObject, 0, 0);
				itemBg.depth = 1;
			}
			base.createChildren ();
        }
        
        /// <summary>
        /// `as` leaves data null for any non-ToolVO input. The inherited bgCollider is then
        /// disabled, so the cell's background does not catch clicks.
        /// </summary>
        protected override void setData (object data)
        {
        	this.data = data as ToolVO;
        	base.setData (data);
			itemImage.Value = this.data;
			bgCollider.enabled = false;
        }
        public void onCellClick (GameObject go)
        {
        }
    }
}
