/*
 * Declares a delegate receiving a UnityEngine GameObject and an int cell index.
 */
using UnityEngine;

public delegate void XTableViewCellDidSelectedEventHandler(GameObject obj,int cellIndex);
