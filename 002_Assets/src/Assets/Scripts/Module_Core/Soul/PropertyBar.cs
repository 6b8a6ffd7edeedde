/*
 * Nested helper of SoulWindow that draws one attribute comparison row: a name label, the current
 * value, an arrow sprite and the next-level value. SoulWindow builds the rows once and then shows,
 * hides and refills them through SetValue and SetActive as different cells are selected.
 */
using UnityEngine;

public partial class SoulWindow : Window
{
    #region PropertyBar
    private class PropertyBar
    {
        GameObject bar;
        UILabel labName, labCur, labNext;

        string name;
        double cur;
        double next;
        int digits = 0;

        /// <summary>
        /// The labels are built from the fields before SetValue has run, so they start with a null
        /// name and 0 values until the first SetValue call.
        /// </summary>
        public PropertyBar(GameObject parent, int x, int y)
        {
            bar = UICreate.createGameObject(parent, x, y, 0);

            labName = UICreate.createLabelType(bar, name, 107, 0, 0, 1, 1, 20);
            labCur = UICreate.createLabelType(bar, cur.ToString(), 106, 62, 0, 1, 1, 20);
            labNext = UICreate.createLabelType(bar, next.ToString(), 108, 190, 0,  1, 1, 20);

            UISprite spr = UICreate.createUISprite(bar, "jiantou", 140, 0, null, null);
            spr.SetDimensions(51, 37);

        }

        /// <summary>
        /// digits sets the decimal places. With isPercent, 0.125 and digits 2 format as "p2", a
        /// percentage with two decimals, about 12.50 %. Otherwise 100 with digits 0 formats as "f0"
        /// and gives "100".
        /// </summary>
        public void SetValue(string name, double cur, double next, int digits = 0, bool isPercent = false)
        {
            this.name = name;
            this.cur = cur;
            this.next = next;
            this.digits = digits;
            if(isPercent)
            {
                labName.text = name;
                labCur.text = cur.ToString("p" + digits);
                labNext.text = next.ToString("p" + digits);
            }else
            {
                labName.text = name;
                labCur.text = cur.ToString("f" + digits);
                labNext.text = next.ToString("f" + digits);
            }
        }

        public void SetActive(bool isShow)
        {
            bar.SetActive(isShow);
        }
    }
    #endregion
}
