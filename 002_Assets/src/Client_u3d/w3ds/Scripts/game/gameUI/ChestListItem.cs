/*
 * Builds a list cell holding ten ToolImage cells laid out in a 5-by-2 grid. setData fills those
 * cells from a list of ToolVO items.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

namespace AssemblyCSharp
{
	public class ChestListItem:DragListCell
	{
		private List<ToolImage> imageList;

		public ChestListItem ()
		{
			
		}

		protected override void createChildren()
		{
			base.createChildren ();
			
			imageList=new List<ToolImage>();
			
			for (int i = 0; i < 10; i++)
			{
				GameObject obj=new GameObject("item"+i.ToString("D2"));
				obj.transform.parent=this.transform;
				obj.AddComponent<UIDragPanelContents>();
				ToolImage toolImage=obj.AddComponent<ToolImage>();
				
				toolImage.cellType = PackConfig.cellClickType.DEFAULT ;
				toolImage.showItemCount = false;
				
				toolImage.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
				
				// Five columns 95 apart. For example, i=7 gives x = -162 + 2*95 = 28 and y = -15 -
				// 1*95 = -110.
				toolImage.setLocation (-162 + i%5 * 95, -15 - i/5 * 95, 0.0f);
				
				toolImage.setDepth (3);
				
				imageList.Add(toolImage);
			}
		}
		
		protected override void setData(object v)
		{
			// When v is a List rather than a single ToolVO, this sets the first cell to null
			// before the loop fills it.
			imageList[0].Value = v as ToolVO;
			
			if (v == null) return;
			
			List<ToolVO> tool_vos = v as List<ToolVO>;
			
			if (tool_vos == null) return;
			
			// The list can hold at most ten items, one per cell. Cells past Count keep their
			// earlier values.
			for (int i = 0; i < tool_vos.Count; i++) {
				imageList[i].Value = tool_vos[i];
			}
		}
		
		public override void clean ()
		{
			
		}
		
	
	}
}
