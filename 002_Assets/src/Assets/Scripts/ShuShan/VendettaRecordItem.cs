/*
 * Shows a page of vendetta kill records as two-column cells, created on first use and reused
 * later.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using Proto;

class VendettaRecordItem : DragListCell
{
	
	private VendettaRecordListCell[] cellList = new VendettaRecordListCell[6];
	protected override void setData (object obj)
	{
		abw.gameObject.SetActive(false);
		List<ProtoKiller> list = obj as List<ProtoKiller>;
		int x = - 160;
		int y = 0;
		for (int i = 0; i < list.Count; i++) {
			if(cellList[i] == null)
			{
				cellList[i] = UICreate.create<VendettaRecordListCell>(this.gameObject ,x , y);
				cellList[i].gameObject.name = i.ToString();
			}
			cellList[i].data = list[i];

			// Fills left then right: i=0 lands at (-160,0), i=1 at (170,0), i=2 at (-160,-113).
			if(i % 2 == 1)
			{
				x = - 160;
				y -= 113;
			}else{
				x += 330;
			}
		}
	}
}
