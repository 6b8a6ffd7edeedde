/*
 * String constants that name the sources an item can be dragged from: the pack window and the pet
 * panel list, skill and fuse views.
 */
using UnityEngine;

public class DragAbleItemFroms {
	//包裹窗口物拽
	public const string PACK_WINDOW = "PackWindow";
    public const string PETPANEL_LIST = "PetPanelList";
    public const string PETPANEL_SKILL = "PetPanelSkill";
    public const string PETPANEL_FUSE = "PetPanelFuse";
}
