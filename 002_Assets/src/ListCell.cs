/*
 * Base list cell that applies data one physics step after it is assigned. Start builds child
 * widgets through createChildren. setValue stores the value and sets a flag, and the next
 * FixedUpdate passes it once to the overridable setData.
 */
using UnityEngine;

public class ListCell :  NewBieButton{
	public int cellSeqIndex = 0;
	Button button;
	public object data;
	bool isChange;
	public float w;
	public float h;
	public Vector2 bgColliderCenter;
	public bool isHorizontalPage;
	
	override public int width {
		set {
			this.w = value;
		}
		get {
			return (int)this.w;
		}
	}
	override public int height {
		set {
			this.h = value;
		}
		get {
			return (int)this.h;
		}
	}
	// Use this for initialization
	void Start () {
		this.gameObject.transform.localScale = Vector3.one;
		this.createChildren ();
	}

	virtual protected void createChildren(){

	}
	
	public virtual void selected(bool s)
    {
    }

	protected virtual void setData(object data){
		
	}
	/// <summary>
	/// Setting the value several times before the next FixedUpdate renders only the last value.
	/// </summary>
	public void setValue(object v){
		this.data = v;
		this.isChange = true;
	}	
	void FixedUpdate () {
		if (this.isChange){
			this.setData(this.data);
			this.isChange = false;
		}
	}
	
	public virtual void clean()
    {
    }
	
}
