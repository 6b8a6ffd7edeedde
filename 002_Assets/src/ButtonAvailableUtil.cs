/*
 * Makes a Button ignore clicks for 0.4 seconds after each accepted click, by wrapping its onClick
 * delegate. The lock flag is static, so it is shared by every wrapped button.
 */
using UnityEngine;

public class ButtonAvailableUtil : MonoBehaviour {

	private static bool btnAvailable = true;

	private UIEventListener.VoidDelegate onClick;

	void Start () {
		Button b = gameObject.GetComponent<Button>();
		if(b != null) {
			onClick = b.onClick;
			b.onClick = tryClickBtn;
		}
	}

	private void tryClickBtn(GameObject go) {
		if(btnAvailable && onClick != null) {
			onClick(go);
			btnAvailable = false;
			Invoke("restoreBtn", 0.4f);
		}
	}

	private void restoreBtn() {
		btnAvailable = true;
	}

	/**
	 * onClick对象都是空，应该时因为相关生命周期的原因，组件先销毁了，
	 * 所以在这里加个方法保证组键不出问题
	 */
	void OnDestroy() {
		// Destroying the object cancels the pending restoreBtn Invoke, so the shared flag is reset
		// here or it could stay false.
		btnAvailable = true;
	}

}
