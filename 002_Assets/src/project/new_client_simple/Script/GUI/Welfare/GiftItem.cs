/*
 * A gift package cell with a background, a name plate and a gift icon. The first cell to receive
 * data while WelfareUtil.initShowGiftBg is false selects itself and publishes its details; later
 * clicks select the clicked cell and send "setPackDetailList" with its GiftVo.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class GiftItem:DragListCell
    {    	
    	public UISprite cellBg;
    	public UISprite nameBg;
    	public UILabel name;
    	public GiftVo data;
    	public UISprite giftImg;
    	
        public override void clean()
        {
        	base.clean ();
        }
        
        /// <summary>
        /// The click handler and base setup come first, then the four widgets are built with no
        /// null checks.
        /// </summary>
        protected override void createChildren ()
        {
        	onClick = onCellClick;
        	base.createChildren ();
        	cellBg = UICreate.createUISprite (gameObject, "defaultBaseboard5", 100, 0);
        	cellBg.SetDimensions (249, 207);
        	cellBg.depth = 1;
        	nameBg = UICreate.createUISprite (gameObject, "titleBg2", 100, 78);
			nameBg.SetDimensions (192, 32);
			nameBg.depth = 2;
			name = UICreate.createColorLabel (gameObject, "", 100, 78, 100, 30,20);
			name.alignment = NGUIText.Alignment.Center;
			name.pivot = UIWidget.Pivot.Center;
			name.depth = 3;
			name.effectStyle = UILabel.Effect.Outline;
			giftImg = UICreate.createUISprite (gameObject, "206000001", 100, -10);
			giftImg.SetDimensions (113, 120);
			giftImg.depth = 3;
        }
        
        protected override void setData (object data)
        {
        	// `as` gives null for any non-GiftVo data, and the next reads of name and icon_id
        	// would then throw.
        	this.data  = data as GiftVo;
        	base.setData (data);
        	name.text = this.data.name;
        	giftImg.spriteName = this.data.icon_id.ToString ();
        	// initShowGiftBg is a shared static flag, so only one cell selects itself; while the
        	// flag stays true, later cells skip this.
        	if(!WelfareUtil.initShowGiftBg)
			{
        		WelfareUtil.showGiftBg(gameObject,true);
        		AppFacade.getInstance().SendNotification("setPackDetailList",this.data);
				WelfareUtil.initShowGiftBg = true;
			}
        }
        
        public void onCellClick (GameObject go)
        {
        	WelfareUtil.showGiftBg (go, true);
			AppFacade.getInstance ().SendNotification ("setPackDetailList",data);
        }
    }
}
