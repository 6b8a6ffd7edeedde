/*
 * Extends LockImage with a settable origin string, itemFrom, which defaults to empty, and a
 * write-only dragAble flag that defaults to true.
 */
using UnityEngine; 
using AssemblyCSharp;

public class DragAbleImage : LockImage ,IDragAbleImage{
	private string _itemFrom = "";
	private bool _dragable = true;
	public DragAbleImage() {
		
	}

	protected override void createChildren()
	{
		base.createChildren();
	}

	protected override void SetValue(IToolVO data)
	{
		base.SetValue(data);
	}

	public string itemFrom {
		get {
			return _itemFrom;
		}
		set {
			_itemFrom = value;
		}
	}
		
	public bool dragAble {
		set {
			_dragable = value;
		}
	}

}
