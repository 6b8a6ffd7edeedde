/*
 * Shows a hit-combo counter that holds for a short time after each hit, then drains a red bar over
 * a gray one and hides itself. UpdateData is called on each hit to count and animate, and it
 * registers OnChangeToGraySlowly with FrameTimerManager, which counts ticks in time and drives the
 * drain. IsPause halts or resumes the drain. Reset either hides the panel and clears the combo, or
 * restarts only the timer and the bar.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class BatterPanel
    {
        /// <summary>
        /// Number of ticks the bar stays full after a hit before draining; GRAY_DELY is the length
        /// of the drain in ticks.
        /// </summary>
        private const int SCALE_DELAY = 15;
        private const int GRAY_DELY = 60;
        private const int HIT_COMBO_LIMIT = 9999;

        private int time;

        private int hitCombo;

        private int batterState;

        private GameObject content;

        private UISprite redBatterPic;
        private UISprite grayBatterPic;
        private NumberImage hitComboPic;

        private static BatterPanel instance;

        private bool isPause;

        //成为合击在点中目标时为了抖动画面所以记录上次点击的时间
        public float lastUpdateTime = 0;

        public static BatterPanel Instance
        {
            get
            {
                // The panel is built on first access under MainPanel.topMiddle, so that parent
                // must exist by then.
                if (instance == null)
                {
                    instance = new BatterPanel(MainPanel.topMiddle);
                }
                return instance;
            }
        }

        private BatterPanel(GameObject parent)
        {
            content = UICreate.createGameObject(parent, -Screen.width * 0.2f, -170, 0);
            content.name = "BatterPanel";

            grayBatterPic = UICreate.createUISprite(content, "batterGray", 0, 0, null, null);

            redBatterPic = UICreate.createUISprite(content, "batterRed", 0, 0, null, null);
            redBatterPic.type = UISprite.Type.Filled;
            redBatterPic.fillDirection = UISprite.FillDirection.Horizontal;
            redBatterPic.depth = 1;

            hitComboPic = UICreate.create<NumberImage>(content, -15, 0, 0);
            hitComboPic.prefix = "s";
            hitComboPic.isAlignRight = true;
            hitComboPic._depth = 2;

            content.SetActive(false);
        }
        public void Reset(bool isHide = true)
        {
            if (isHide)
            {
                hitCombo = 0;
                content.SetActive(false);
                FrameTimerManager.getInstance().remove(OnChangeToGraySlowly);
            }
            else if (hitCombo == 0)
                content.SetActive(true);

            time = 0;
            redBatterPic.fillAmount = 1;
        }

        public void UpdateData()
        {
            if (content == null) return;
            // time is 0 right after any Reset; once past the hold window, a new hit restarts the
            // timer with Reset(false) and keeps the combo.
            if (time == 0)
                content.SetActive(true);
            else if (time > SCALE_DELAY)
                Reset(false);

            // Counts past 9999 wrap to 1.
            if (++hitCombo > HIT_COMBO_LIMIT)
                hitCombo = 1;
            hitComboPic.setNum(hitCombo);

            // Hits less than 0.05 seconds apart skip the pop-in, so rapid hits do not keep
            // restarting the scale tween.
            if (Time.realtimeSinceStartup - lastUpdateTime > 0.05f)
            {
                hitComboPic.transform.localScale = Vector3.one * 4;
                iTween.ScaleTo(hitComboPic.gameObject, Vector3.one * 1.4f, 0.05f);
            }

            lastUpdateTime = Time.realtimeSinceStartup;
            FrameTimerManager.getInstance().add(1, 0, OnChangeToGraySlowly);
        }

        private void OnChangeToGraySlowly()
        {
            // Nothing changes for the first 15 ticks; from tick 16 the fill falls as (75 − time) /
            // 60, so tick 16 gives 59/60, and tick 75 gives 0 and hides the panel.
            if (++time > SCALE_DELAY)
            {
                // A pause set during the hold window takes effect here, when the handler removes
                // itself on the first tick past the window.
                if (isPause)
                    FrameTimerManager.getInstance().remove(OnChangeToGraySlowly);
                else
                {
                    redBatterPic.fillAmount = (GRAY_DELY + SCALE_DELAY - time) / (float)GRAY_DELY;
                    if (time >= GRAY_DELY + SCALE_DELAY)
                        Reset(true);
                }
            }
        }

        public bool IsPause
        {
            get
            {
                return isPause;
            }

            set
            {
                if (value == isPause)
                    return;
                isPause = value;
                // Inside the hold window the handler keeps running, and the pause is applied once
                // the window ends.
                if (time > SCALE_DELAY)
                {
                    if (isPause)
                        FrameTimerManager.getInstance().remove(OnChangeToGraySlowly);
                    else
                        FrameTimerManager.getInstance().add(1, 0, OnChangeToGraySlowly);
                }
            }
        }
    }
}
