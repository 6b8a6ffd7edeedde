/*
 * Abstract button base with a fixed default size of 154 by 56, setters that ignore their value,
 * and its GameObject as owner.
 */
using UnityEngine;

public abstract class NewBieButton : MonoBehaviour,INewBieButton {
	virtual public int width{
		set{}
		get{
			return 154;
		}
	}
	virtual public int height{
		set{}
		get{
			return 56;
		}
	}
	virtual public GameObject owner{
		get{
			return this.gameObject;
		}
	}
}
