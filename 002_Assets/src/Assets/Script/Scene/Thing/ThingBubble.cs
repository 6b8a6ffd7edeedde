/*
 * Shows a chat bubble: a sliced background sprite behind a fixed-width label whose height grows as
 * the text wraps. setText stores the text so it can be set before Start, which creates the widgets
 * and applies it. Each change resizes the background around the label.
 */
using UnityEngine;



namespace AssemblyCSharp
{
    public class ThingBubble : MonoBehaviour
    {
        private string content;
        private UILabel lbl;
        private UISlicedSprite bg;
        void Start()
        {
            bg = NGUITools.AddWidget<UISlicedSprite>(gameObject);
            bg.name = "Background";
            bg.atlas = MyUISettings.atlas;
            bg.spriteName = "chat_paopao1";
            bg.pivot = UIWidget.Pivot.Bottom;
            bg.transform.localPosition = new Vector3(12, 12, 0);

            lbl = NGUITools.AddWidget<UILabel>(gameObject);
            lbl.fontSize = 20;
            lbl.bitmapFont = MyUISettings.font;
            lbl.overflowMethod = UILabel.Overflow.ResizeHeight;
            lbl.SetDimensions(180, 20);
            lbl.pivot = UIWidget.Pivot.BottomLeft;
            if (content != null)
                lbl.text = content;
            lbl.effectStyle = UILabel.Effect.None;
            lbl.effectDistance = new Vector2(1, 1);
            lbl.transform.localPosition = new Vector3(-75, 40, 0);
            updateSize();
        }

        void Update()
        {
        }

        public void setText(string str)
        {
            content = str;
            if (lbl != null)
            {
                lbl.text = str;
                updateSize();
            }
        }

        private void updateSize()
        {
            int w = lbl.width + 40;
            int h = lbl.height + 40;
            // The background pads the label by 40 in each dimension and is at least 100 wide, e.g.
            // a 50×20 label gives 100×60 and a 180×40 label gives 220×80.
            w = w < 100 ? 100 : w;
            bg.SetDimensions(w, h);
        }
    }
}
