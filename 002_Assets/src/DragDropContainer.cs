/*
 * A component holding one string whose setter ignores null, so a value once set is only replaced
 * by another non-null string.
 */
using UnityEngine;

public class DragDropContainer : MonoBehaviour {

	private string _thisContainerThing;
	public string thisContainerThing{
		get{
			return _thisContainerThing;
		}
		set{
			if (value != null)
			{
				_thisContainerThing = value;
			}
		}
	}
}
