/*
 * Provides a numeric quantity field: a clickable background and a label that holds the value, with
 * optional minus, plus and max buttons. Clicking the background opens the NumberInput keypad and
 * points its static confirmHandle at setPrice, so the keypad result comes back here. The buttons
 * and the text setter go through the same clamping. setSize and setbgandnum only store values that
 * createChildren reads in Start, so they must be called before Start to affect the layout. Values
 * are held to maxNumber at the top, anything below 1 becomes minNumber, and the optional cap from
 * setMax applies last.
 */
using System;
using UnityEngine;

namespace AssemblyCSharp
{
    public class NumTextInput : MonoBehaviour
    {
        protected UISlicedSprite inputBg;

        public UILabel numTxt;
        /// <summary>
        /// The value last set through the buttons or the text setter; until Start, it is the only
        /// place a value set through text is stored.
        /// </summary>
        private long currentValue = 0L;

        public VoidCallback confirmCallBack = null;

        public int _depth = 2;
        public delegate void Complete();
        public Complete onComplete;
        public bool isShownumTxt = true;
        public bool isShownumBg = true;
        public bool showMaxBtn = false;

        public bool isPassWard = false;
        public bool showBtn = false;

        private int w = 0, h = 0, x = 0, y = 0;

        //可配置上下限数值
        public int maxNumber = 100;
        public int minNumber = 1;

        /// <summary>
        /// An extra upper cap, -1 when unset, applied after the maxNumber clamp.
        /// </summary>
        private int max = -1;

        /// <summary>
        /// 描述  : 初始化
        /// </summary>

        private void Start()
        {
            createChildren();
            // The buttons sit relative to the width from setSize: minus at -w/2 + 12 and plus at w
            // + w/2 - 12, with max 65 units beyond plus.
            if (showBtn)
            {
                CustomInlayButton subBtn = UICreate.createCustomInlayButton(gameObject, "SubBtn", "btnsmall_sub", "btnsmall_sub", "", -w / 2 + 12, 0, SubClick, "MyUISettings", false);
                subBtn.setDepth(_depth);



                CustomInlayButton addBtn = UICreate.createCustomInlayButton(gameObject, "AddBtn", "btnsmall_add", "btnsmall_add", "", w + w / 2 - 12, 0, AddClick, "MyUISettings", false);
                addBtn.setDepth(_depth);

                if (showMaxBtn)
                {
                    CustomInlayButton maxBtn = UICreate.createCustomInlayButton(gameObject, "MaxBtn", "btn_max", "btn_max", "", w + w / 2 + 53, 0, MaxClick, "MyUISettings", false);
                    maxBtn.setDepth(_depth);
                }
            }
        }

        /// <summary>
        /// Goes through setPrice, so the setMax cap can still lower the result.
        /// </summary>
        private void MaxClick(GameObject go)
        {
            currentValue = maxNumber;
            setPrice((int)currentValue);
        }



        private void AddClick(GameObject go)
        {
            // Reads the current value from the label, so plus and minus step from what is shown.
            long inputValue = Convert.ToInt64(numTxt.text);
            if (inputValue >= maxNumber)
            {

            }
            else
            {
                inputValue += 1;
                currentValue = inputValue;
                setPrice((int)currentValue);
            }
        }

        private void SubClick(GameObject go)
        {
            long inputValue = Convert.ToInt64(numTxt.text);
            // Minus stops at 1, not at minNumber.
            if (inputValue <= 1)
            {

            }
            else
            {
                inputValue -= 1;
                currentValue = inputValue;
                setPrice((int)currentValue);
            }
        }

        /// <summary>
        /// 描述  : 创建元素
        /// </summary>
        protected void createChildren()
        {
            gameObject.transform.localScale = new Vector3(1, 1, 1);
            gameObject.transform.localPosition = new Vector3(x, y, 0);

            inputBg = NGUITools.AddWidget<UISlicedSprite>(gameObject);
            inputBg.name = "inputBg";
            inputBg.atlas = MyUISettings.atlas;
            inputBg.spriteName = "btnsmall_kuang";
            inputBg.pivot = UIWidget.Pivot.BottomRight;
            // The background size comes from scale, using w and h from setSize; with no setSize
            // call, both are 0.
            inputBg.transform.localScale = new Vector3(w, h, 0);
            inputBg.transform.localPosition = new Vector3(0, 0, 0);
            BoxCollider boxCollider = NGUITools.AddWidgetCollider(inputBg.gameObject);

            UIEventListener ue = UIEventListener.Get(inputBg.gameObject);
            ue.onClick = numClick;

            inputBg.depth = _depth;
            inputBg.gameObject.SetActive(isShownumBg);

            numTxt = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
            numTxt.pivot = UIWidget.Pivot.Center;
            numTxt.name = "numTxt";
            numTxt.text = minNumber.ToString();
            numTxt.depth = _depth + 1;
            numTxt.gameObject.transform.localPosition = new Vector3(w / 2, -2, 0);
            numTxt.gameObject.SetActive(isShownumTxt);

            // Reapplies currentValue through setPrice1; with nothing set it is 0, which is below 1
            // and so becomes minNumber.
            text = currentValue;

            if (onComplete != null)
                onComplete();

            if (confirmCallBack != null)
            {
                confirmCallBack();
            }
        }

        /// <summary>
        /// Copies this field's password flag into the keypad's static before opening it, then sets
        /// the keypad's static handler, so only the most recently clicked field receives the keypad
        /// result.
        /// </summary>
        public void numClick(GameObject gameObject)
        {
            NumberInput.isPassWard = isPassWard;
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("numberInput", 0, 0, null, null));
            NumberInput.confirmHandle = setPrice;
        }

        /// <summary>
        /// Clamps the value and writes it to the label, for example 150 becomes 100 with the
        /// default maxNumber; confirmCallBack runs before the setMax cap is applied, so it sees the
        /// text from before that cap.
        /// </summary>
        private void setPrice(int v)
        {
            //for passward, we do not care the value
            if (isPassWard)
                return;
            if (v > maxNumber)
            {
                v = maxNumber;
            }
            else if (v < 1)
            {
                v = minNumber;
            }
            numTxt.text = v.ToString();
            if (confirmCallBack != null)
            {
                confirmCallBack();
            }
            if (max != -1 && Convert.ToInt64(numTxt.text) > max)
            {
                numTxt.text = max.ToString();
            }
            else
            {
                numTxt.text = Convert.ToInt64(numTxt.text).ToString();
            }
        }

        /// <summary>
        /// Does the same as setPrice without calling confirmCallBack; the text setter uses it.
        /// </summary>
        private void setPrice1(int v)
        {
            //for passward, we do not care the value
            if (isPassWard)
                return;
            if (v > maxNumber)
            {
                v = maxNumber;
            }
            else if (v < 1)
            {
                v = minNumber;
            }
            numTxt.text = v.ToString();
            if (max != -1 && Convert.ToInt64(numTxt.text) > max)
            {
                numTxt.text = max.ToString();
            }
            else
            {
                numTxt.text = Convert.ToInt64(numTxt.text).ToString();
            }
        }

        public void setSize(int w, int h)
        {
            this.w = w;
            this.h = h;
        }

        public void setLocation(int x, int y)
        {
            this.x = x;
            this.y = y;
            gameObject.transform.localPosition = new Vector3(x, y, 0);
        }

        public void setMax(int max)
        {
            this.max = max;
        }

        public void setbgandnum(bool isbg = true, bool isnum = true)
        {
            isShownumTxt = isnum;
            isShownumBg = isbg;
        }

        /// <summary>
        /// 描述  : 获取/设置值
        /// </summary>
        public long text
        {
            get
            {
                if (numTxt != null)
                {
                    // An empty label reads as 1, and so does a field whose label does not exist
                    // yet.
                    string t = numTxt.text == "" ? "1" : numTxt.text;
                    return long.Parse(t);
                }
                else
                {
                    return 1;
                }
            }

            set
            {
                currentValue = value;
                if (numTxt != null)
                {
                    // The long is cast to int before clamping.
                    setPrice1((int)value);
                }
            }
        }
    }
}
