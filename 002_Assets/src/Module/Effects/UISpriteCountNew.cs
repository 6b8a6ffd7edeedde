/*
 * Counts a digit-sprite display from one bound to the other, one step per second in either
 * direction, then disables itself and calls the callback. show sorts the two bounds and picks the
 * start and end from the direction flag. InitUI builds the starting digits once, and Update adds
 * or removes a leftmost sprite as the digit count changes before renaming all sprites from the
 * ones digit outward. Because show re-enables the component, the same instance can run another
 * count after finishing, though its sprites are built only on the first call.
 */
using UnityEngine;
using System.Collections.Generic;

public class UISpriteCountNew : MonoBehaviour
{
    public delegate void TimesUpCallBack();

    private int time = 0;

    /// <summary>
    /// End bound; the count finishes once time passes it.
    /// </summary>
    private int nexttime = 0;

    private string sprName = "";

    private List<UISprite> sprCount = new List<UISprite>();

    private float countD = 0;

    private TimesUpCallBack Tucb;


    private bool isInit = false;

    /// <summary>
    /// Number of sprites created so far; it sets the slot, and so the x offset, for the next new
    /// sprite.
    /// </summary>
    private int sprTNum = 0;

    /// <summary>
    /// True counts up; false counts down.
    /// </summary>
    private bool UporDown = false;

    public void show(int nowsecond, int nextsecond, string sprName, TimesUpCallBack callBack, bool Upordown = false)
    {
        // Whatever order the seconds arrive in, down counts run from the larger to the smaller and
        // up counts the reverse; show(5, 20, ..., false) counts 20 down to 5.
        int downtime = nowsecond >= nextsecond ? nextsecond : nowsecond;
        int uptime = nowsecond >= nextsecond ? nowsecond : nextsecond;
        this.UporDown = Upordown;
        this.time = UporDown ? downtime : uptime;
        this.nexttime = UporDown ? uptime : downtime;
        this.sprName = sprName;
        this.Tucb = callBack;
        this.enabled = true;
        this.InitUI();
    }

    private void InitUI()
    {
        if (!this.isInit)
        {
            this.isInit = true;
            if (this.sprName != "")
            {
                string tempStr = this.time.ToString();
                for (int i = tempStr.Length; i > 0; i--)
                {
                    UISprite sp = UICreate.createUISprite(this.gameObject, this.sprName + tempStr[i - 1], 0, 0, null, MyUISettings.number);
                    sp.depth = 20;
                    sp.transform.localPosition = new Vector3(-sprTNum * sp.width, 0);
                    sprTNum++;
                    this.sprCount.Add(sp);
                }
            }
        }


    }

    private void WorkDoneHandler()
    {

    }

    void Start()
    {

    }

    void Update()
    {
        if (this.sprCount != null)
        {
            this.countD += Time.deltaTime;
            if (this.countD >= 1f)
            {
                this.countD -= 1f;
                if (UporDown)
                {
                    this.time += 1;
                    // The end value itself stays on screen for a full second; the callback fires
                    // on the step past it.
                    if (this.time > nexttime)
                    {
                        // Disabling before the callback lets the callback start a new count
                        // through show, which sets enabled back to true.
                        this.enabled = false;
                        if (this.Tucb != null)
                        {
                            this.Tucb();
                        }
                        return;
                    }
                    string timeS = this.time.ToString();
                    int flash = timeS.Length;
                    // Counting up gains at most one digit per step; going from 9 to 10 adds a
                    // sprite one width further left, and the loop below names it '1' and the ones
                    // sprite '0'.
                    if (timeS.Length > this.sprCount.Count)
                    {
                        UISprite sp = UICreate.createUISprite(this.gameObject, this.sprName + timeS[timeS.Length - 1], 0, 0, null, MyUISettings.number);
                        sp.depth = 20;
                        sp.transform.localPosition = new Vector3(-sprTNum * sp.width, 0);
                        sprTNum++;
                        this.sprCount.Add(sp);
                    }
                    for (int i = 0; i < this.sprCount.Count; i++)
                    {
                        this.sprCount[i].spriteName = this.sprName + timeS[flash -= 1];
                    }
                }
                else
                {
                    this.time -= 1;
                    if (this.time < nexttime)
                    {
                        this.enabled = false;
                        if (this.Tucb != null)
                        {
                            this.Tucb();
                        }
                        return;
                    }
                    string timeS = this.time.ToString();
                    int flash = timeS.Length;
                    // Mirror of the growth case: going from 10 to 9 destroys the leftmost sprite.
                    if (timeS.Length < this.sprCount.Count)
                    {
                        GameObject.Destroy(sprCount[sprCount.Count - 1].gameObject);
                        this.sprCount.RemoveAt(sprCount.Count - 1);
                    }

                    for (int i = 0; i < this.sprCount.Count; i++)
                    {
                        this.sprCount[i].spriteName = this.sprName + timeS[flash -= 1];
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clears the prefix and the init flag and destroys each digit object.
    /// </summary>
    void Destory()
    {
        this.sprName = null;
        this.isInit = false;
        for (int i = 0; i < this.sprCount.Count; i++)
        {
            GameObject g = sprCount[i].gameObject;
            GameObject.Destroy(g);
        }
    }
}
