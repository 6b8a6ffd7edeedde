/*
 * Lays out up to six god soul cells side by side in one drag list row, 90 units apart. setData
 * stores the list and restarts a fill that LateUpdate spreads over frames, one index per frame.
 * Cells are created only when needed, and cells without data are hidden.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;

public class GodSoulListRow : DragListCell
{
    private List<GodSoulListCell> cellList;
    private List<GodSoulVO> godSoulVOList;

    protected override void createChildren()
    {
        base.createChildren();
        if (godSoulVOList != null) UpdateData();
    }

    protected override void setData(object data)
    {
        base.setData(data);
        godSoulVOList = data as List<GodSoulVO>;
        UpdateData();
    }

    private void UpdateData()
    {
        if (cellList == null) cellList = new List<GodSoulListCell>();
        // Resetting to -1 makes the next LateUpdate start at index 0.
        updateDataIndex = -1;
        needUpdate = true;
    }

    private int updateDataIndex = -1;
    private bool needUpdate = false;
    public void LateUpdate()
    {
        if (!needUpdate) return;
        updateDataIndex = updateDataIndex + 1;

        // Handles indices 0 to 5, one per frame, then stops. Example: with 4 souls, frames 0–3
        // create or fill cells and frames 4–5 hide any leftover cells.
        if (updateDataIndex == 5) needUpdate = false;

        GodSoulListCell cell = null;
        // A cell is created only if none exists yet at this index and a soul is there for it.
        if (cellList.Count <= updateDataIndex && godSoulVOList.Count > updateDataIndex)
        {
            cell = UICreate.create<GodSoulListCell>(gameObject, updateDataIndex * 90, 0, 0);
            cellList.Add(cell);
        }
        else if (cellList.Count > updateDataIndex)
        {
            cell = cellList[updateDataIndex];
        }

        GodSoulVO vo = null;
        if (godSoulVOList.Count > updateDataIndex) 
            vo = godSoulVOList[updateDataIndex];

        if (vo == null)
        {
            if (cell != null) 
                cell.gameObject.SetActive(false);
        }
        else if (cell != null)
        {
            cell.gameObject.SetActive(true);
            cell.SetData(vo);
        }
    }

    internal void UpdateEffectState()
    {
        // Indexes cellList by the soul count, so it relies on the staggered fill having made a
        // cell for every soul.
        for(int i = 0; i< godSoulVOList.Count; i++)
        {
            GodSoulListCell cell = cellList[i];
            cell.UpdateEffectState();
        }
    }
}
