/*
 * One row of up to four decompose cells in a drag list. setData stores the row's fayin list and
 * resets a cursor. LateUpdate then advances the cursor once per frame, creating, reusing or hiding
 * one cell each frame, so a row is built over several frames. The quality-change and effect calls
 * reach only active cells.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using AssemblyCSharp;

public class FayinDecomposeRow : DragListCell
{
    private FayinDecomposeCell[] cells = new FayinDecomposeCell[4];
    private List<FayinVO> voList = null;
    /// <summary>
    /// -1 means nothing has been built since the last setData; the first LateUpdate moves it to 0.
    /// </summary>
    private int cellIndex = -1;

    // Use this for initialization
    public void Start()
    {
        UISprite temp = UICreate.createUISprite(this.gameObject, "Line",215 + 10, -65);
        temp.width = 576 + 4;
        temp.height = 8;
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="data"></param>
    protected override void setData(object data)
    {
        base.setData(data);
        voList = data as List<FayinVO>;
        cellIndex = -1;
    }

    public void LateUpdate()
    {
        if (voList == null) return;
        // Once the cursor is past the list end, every frame hides cells from the cursor onward.
        // For example, with one fayin the frames show cell 0, hide 1, hide 2, then keep hiding 2
        // and 3.
        if (voList.Count < cellIndex)
        {

            for (int i = cellIndex; i < cells.Length; i++)
            {
                if (i >= 0 && cells[i] != null) cells[i].gameObject.SetActive(false);
            }
        }
        else
        {
            cellIndex++;
            if (cellIndex == cells.Length) return;
            if (cellIndex >= voList.Count)
            {
                if (cellIndex < cells.Length)
                {
                    if (cells[cellIndex] != null) cells[cellIndex].gameObject.SetActive(false);
                }
            }
            else
            {
                FayinVO vo = voList[cellIndex];
                if (cells[cellIndex] == null)
                {
                    // New cells sit 150 units apart along x.
                    FayinDecomposeCell cell = UICreate.create<FayinDecomposeCell>(this.gameObject,150 * cellIndex, 0);
                    cells[cellIndex] = cell;
                }
                else
                {
                    cells[cellIndex].gameObject.SetActive(true);
                }
                cells[cellIndex].updateData(vo);
            }
        }
    }

    /// <summary>
    /// 当分解品质发生改变的时候
    /// </summary>
    public void DecomposeQualityChange()
    {

        for (int i = 0; i < cells.Length; i++)
        {
            if (cells[i] != null && cells[i].gameObject.activeSelf) cells[i].DecomposeQualityChange();
        }
    }

    public void PlayDecomposeEffect()
    {
        for (int i = 0; i < cells.Length; i++)
        {
            if (cells[i] != null)
            {
                FayinDecomposeCell cell = cells[i];
                if (!cell.gameObject.activeSelf) continue;
                FayinVO vo=cell.fayinVO;
                // Only cells whose fayin is in the manager's decompose list play the effect.
                bool isDecompose = FayinDecomposeManager.GetIntance().IsDecompose(vo.uuid);
                if (isDecompose)
                {
                    cell.PlayDecomposeEffect();
                }
            }
        }
    }

}
