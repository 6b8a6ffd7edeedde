using UnityEngine;

public class AdjustDirection : MonoBehaviour {

	// Use this for initialization
	Transform t;
	void Start () {
		t = transform;
    }

    // Update is called once per frame
    void LateUpdate()
    {
		t.eulerAngles = new Vector3 (0, 0, 180);
    }
}
