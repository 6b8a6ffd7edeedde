/*
 * Example that finds the object named Label0 at start. On each NGUI click it writes "clicked" plus
 * a rising counter into that label.
 */
using UnityEngine;

public class TestLabel : MonoBehaviour {

    public string str = "55555";
    public UILabel label;
    public int count = 0;

	// Use this for initialization
	void Start () {
        label = GameObject.Find("Label0").GetComponent<UILabel>();
	}

    void Update()
    {
    }

	void OnClick()
	{
		label.text = "clicked" + count;
		count++;
	}

}
