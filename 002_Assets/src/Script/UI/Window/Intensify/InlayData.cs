/*
 * Plain holder for a tool item, its type, an opening level, an open flag and a parent transform.
 */
using UnityEngine;

public class InlayData
{
	public ToolVO toolVo;
	public int type;
	public int openLvl;
	public bool isOpen;
	public Transform tranParent;
}
