/*
 * Shows one reward item in a list cell: a pack-sized ToolImage that displays the bind flag but not
 * the count, filled from the data's "id" and "bind" JSON fields.
 */
using UnityEngine;
using AssemblyCSharp;

public class FuBenAwardCell :ListCell
{
   private ToolImage award;
	protected override void createChildren(){
        award = UICreate.create<ToolImage>(this.gameObject,0,0,0);
        award.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
        award.showBind = true;
		award.showItemCount = false;
		award.cellType = PackConfig.cellClickType.DEFAULT;
		award.gameObject.AddComponent<UIDragPanelContents>();
	}
	protected override void setData(object obj){
        ToolVO tool = new ToolVO();
        tool = MoreUtil.PackVo(JsonUtil.getString(obj, "id"));
        tool.bind = JsonUtil.getInt(obj, "bind");
        award.Value = tool;
	}
}
