/*
 * Reward cell shown inside each award row's nested list: it builds one item image with a grid
 * background, binds a ToolVO to it and can overlay a gold light effect on it. The effect is
 * created the first time an item whose id is in the light item list arrives, and after that it is
 * only shown or hidden. It is visible only when the item qualifies, the owning row has set
 * showTogether, and, in showEffect, the caller also allows it.
 */
using System;
using UnityEngine;
using Proto;
using AssemblyCSharp;

namespace AssemblyCSharp
{
    public class SAAwardListCell : DragListCell
    {
        public LockImage itemImage;
        public ToolVO data;
        public UISlicedSprite itemBg;
        /// <summary>
        /// Set by SAAwardListItem.showEffect and combined with haveEffect to decide whether the
        /// light effect is visible.
        /// </summary>
        public Boolean showTogether = false;
        private UIEffect effect;
        private Boolean haveEffect;

        public override void clean()
        {
            base.clean();
        }

        protected override void createChildren()
        {
            // Children are built once, and later createChildren calls on the same cell reuse the
            // existing image.
            if (itemImage == null)
            {
                GameObject itemContainer = new GameObject();
                itemContainer.AddComponent<UIDragPanelContents>();
                itemImage = itemContainer.AddComponent<LockImage>();
                itemContainer.name = "itemImage";
                itemContainer.layer = base.gameObject.layer;
                itemContainer.transform.parent = base.gameObject.transform;
                itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
                itemImage.setBoxColliderPro(Vector3.zero, new Vector3(100, PackUtil.packImageHeight));
                itemImage.setLocation(40, 3, -1);
                itemImage.cellType = PackConfig.cellClickType.DEFAULT;
                itemImage.setPackImageDepth(2);
                itemBg = UICreate.createImageGrid(itemImage.gameObject, 0, 0);
                itemBg.depth = 1;
            }
            base.createChildren();
        }

        protected override void setData(System.Object data)
        {
            this.data = data as ToolVO;
            base.setData(data);
            this.itemImage.Value = this.data;
            // The numeric item id is checked against the configured light item list, so a
            // non-numeric id makes Convert.ToInt32 throw.
            this.haveEffect = ServingActivityUtil.showLighEffect(this.data.id);
            if (effect == null && haveEffect)
            {
                effect = UICreate.createEffect(itemImage.gameObject, UrlManager.ModelPath("GUI_qianghua_gold", "effects/equipEffect"), 0, 0, 0, null, true);
            }
            // Once the effect is created it is kept, so a reused cell whose new item has no light
            // only hides it.
            if (effect != null) effect.gameObject.SetActive(haveEffect && showTogether);
            this.bgCollider.enabled = false; 
        }

        public override void showEffect(bool canSelfShow)
        {
            if (effect != null) effect.gameObject.SetActive(canSelfShow && showTogether && haveEffect);
        }
    }
}
