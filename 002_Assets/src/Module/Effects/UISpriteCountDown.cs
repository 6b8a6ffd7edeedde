/*
 * Shows a whole-second countdown as a row of digit sprites and calls a callback once the count
 * runs past zero. show stores the start value, sprite-name prefix and callback, then builds one
 * sprite per digit. Update lowers the value once per accumulated second, drops the leftmost sprite
 * when the value loses a digit, and renames the rest. Sprites are built only on the first show, so
 * a later call resets the value and callback but keeps the existing digits.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UISpriteCountDown : MonoBehaviour
{
    public delegate void TimesUpCallBack();

    private int time = 0;

    private string sprName = "";

    /// <summary>
    /// Index 0 holds the ones digit; higher indexes hold digits further to the left.
    /// </summary>
    private List<UISprite> sprCount = new List<UISprite>();

    private float countD = 0;

    private TimesUpCallBack Tucb;

    private bool isInit = false;

    public void show(int second, string sprName, TimesUpCallBack callBack)
    {
        this.time = second;
        this.sprName = sprName;
        this.Tucb = callBack;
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
                int flash = 0;
                // Walks the digits from last to first, so each new sprite sits one sprite width
                // left of the previous one; for 25, '5' goes at x 0 and '2' at minus one width.
                for (int i = tempStr.Length; i > 0; i--)
                {
                    UISprite sp = UICreate.createUISprite(this.gameObject, this.sprName + tempStr[i - 1], 0, 0, null, MyUISettings.number);
                    sp.depth = 20;
                    sp.transform.localPosition = new Vector3(-flash * sp.width, 0);
                    flash++;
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
        if (this.sprCount != null && this.time >= 0)
        {
            this.countD += Time.deltaTime;
            if (this.countD >= 1f)
            {
                // Subtracting keeps the leftover fraction, so a long frame does not make the count
                // drift.
                this.countD -= 1f;
                this.time--;
                // With a start of 0 the callback fires after one second; the value then stays at
                // -1, so the outer check stops all further ticks.
                if (this.time < 0)
                {
                    if (this.Tucb != null)
                    {
                        this.Tucb();
                    }
                    return;
                }
                string timeS = this.time.ToString();
                int flash = timeS.Length;
                // A decrement loses at most one digit, so removing one sprite is enough: going
                // from 10 to 9 destroys the sprite for '1'.
                if (timeS.Length < this.sprCount.Count)
                {
                    GameObject.Destroy(sprCount[sprCount.Count - 1].gameObject);
                    this.sprCount.RemoveAt(sprCount.Count - 1);
                }

                for (int i = 0; i < this.sprCount.Count; i++)
                {
                    // flash counts down from the string length, so index 0 gets the last
                    // character.
                    this.sprCount[i].spriteName = this.sprName + timeS[flash -= 1];
                }
            }
        }
    }

    void Destory()
    {
        this.sprName = null;
        this.isInit = false;
        for (int i = 0; i < this.sprCount.Count; i ++ )
        {
            GameObject g = sprCount[i].gameObject;
            GameObject.Destroy(g);
        }
    }
}
