/*
 * Handles a single clickable round. The first click decrements the shared counter Globle.lastNum,
 * and it activates zhezhao when the counter is about to drop from 1. DoHello shows a random number
 * from 1 to 4 with a localized suffix in gbText, hides this object, and sets Globle.gameOver once
 * lastNum has reached 0.
 */
using UnityEngine;

public class RoundGame : MonoBehaviour {

    /// <summary>
    /// Weighted table: Random.Range(0, 10) picks one of ten slots, so 1, 2, 3 and 4 come up with
    /// chances of 1, 2, 3 and 4 in ten.
    /// </summary>
    private int[] NumArray = new int[] { 1, 2, 2, 3, 3, 3, 4, 4, 4, 4 };

    public bool isClick = false;

    public GameObject gbText;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void DoHello()
    {
        gbText.SetActiveRecursively(true);
        gbText.GetComponent<UILabel>().text = NumArray[Random.Range(0, 10)].ToString() + LanUtil.getValue(310110);

        this.gameObject.SetActiveRecursively(false);

        if (Globle.lastNum == 0)
        {
            Globle.gameOver = true;
        }

    }

    public GameObject zhezhao;


	private void OnClick()
    {
		
        // isClick is never cleared here, so each instance counts only one click.
        if (isClick == false)
        {
			
			if (Globle.lastNum == 1)
			{
				zhezhao.gameObject.SetActiveRecursively(true);
				
			}

            Globle.lastNum--;
            isClick = true;
			
        }

    }
}
