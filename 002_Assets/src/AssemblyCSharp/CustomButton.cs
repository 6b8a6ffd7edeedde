/*
 * Adds a numeric badge to a button and builds a textured button that swaps between normal, click
 * and disabled images. ActivityIcon creates its badge sprite and label lazily on the first
 * setNumData call. CustomButton reads its sprite paths, size and position once in Start, so
 * setSpriteName, setSize and setLocation must run before then. Each image loads asynchronously and
 * is stored in imageList under its state name. The load callback, press and click handlers and
 * setEnable then show or hide those textures by key.
 */
using UnityEngine;
using System;
using System.Collections;

namespace AssemblyCSharp
{
    public class ActivityIcon : NewBieButton
    {
       

        protected UISprite bg;
        protected UILabel numLabel;

        protected int _notiNum = 0;

        public int Count = 0;

        /// <summary>
        /// Creates the badge on first call and afterwards only updates it. Count keeps the raw
        /// value, but the text is capped at 99: num 150 gives Count 150 and the text "99". Zero or
        /// a negative number hides both the sprite and the label.
        /// </summary>
        public void setNumData(int num = 0)
        {
            Count = num;
            if (bg == null)
            {
                bg = UICreate.createUISprite(gameObject, "hongdian", 23, 23, null, null);
                bg.SetDimensions(25, 25);
                bg.depth = 1;
            }
            #region "创建数量"
            if (numLabel == null)
            {
                numLabel = UICreate.createLabel(this.gameObject, "", 22, 23, 100, 30, 20);
                numLabel.overflowMethod =  UILabel.Overflow.ShrinkContent;
                numLabel.alignment = NGUIText.Alignment.Center;
                numLabel.pivot = UIWidget.Pivot.Center;
                numLabel.transform.localPosition = new Vector3(22, 23, 0);
                numLabel.depth = 2;
                numLabel.SetDimensions(20,20);
                // This is overwritten below whenever num is positive; it only matters for the
                // first, hidden display.
                numLabel.text = num.ToString();
            }
            if (num > 0)
            {
                num = (num > 99 ? 99 : num);
                numLabel.text = num.ToString();
                bg.gameObject.SetActive(true);
                numLabel.gameObject.SetActive(true);
            }
            else
            {
                bg.gameObject.SetActive(false);
                numLabel.gameObject.SetActive(false);
            }
            #endregion
        }

        public int NotinNum
        {
            get
            {
                return _notiNum;
            }
        }

        /// <summary>
        /// Only the sprite object is destroyed; the label reference is just dropped, so the next
        /// setNumData creates a fresh label next to the old one.
        /// </summary>
        protected void clean()
        {
            if (bg != null)
            {
                GameObject.Destroy(bg.gameObject);
                bg = null;
            }
            numLabel = null;
        }

    }

    public class CustomButton : ActivityIcon
    {
        /// <summary>
        /// When the click path contains this text, no click texture is made; the click state
        /// instead tints the normal texture grey.
        /// </summary>
        public const string CLICK_MASK = "click_Mask";
        public const string NORMAL = "normal";
        public const string CLICK = "click";
        public const string DISABLE = "disable";

        /// <summary>
        /// w and h scale each texture and set the collider size, so the default of 1 leaves both at
        /// unit size.
        /// </summary>
        private int w = 1;

        private int h = 1;

        private int x = 0;

        private int y = 0;

        private int z = 0;

        protected BoxCollider boxCollider;

        private string normalUrl = "";
        private string clickUrl = "";
        private string disableUrl = "";

        private bool isEnable = true;

        /// <summary>
        /// This state is applied after every image load while the button is enabled; any value
        /// other than NORMAL or CLICK shows the disabled image.
        /// </summary>
        public string initState = NORMAL;


        /// <summary>
        /// Keys are the state names NORMAL, CLICK and DISABLE; a state with a blank path never gets
        /// an entry, and every show/hide helper skips missing keys.
        /// </summary>
        private Hashtable imageList;

        public UIEventListener.VoidDelegate onClick;

        private bool hasMask = false;

        /// <summary>
        /// When true the button acts as a toggle: isClick flips on each click, and releasing the
        /// press leaves the click image showing.
        /// </summary>
        public bool isChangeState = false;

        private bool isClick = false ;

        protected UIEventListener listener ;

        public object data;

        void Start()
        {
            createChildren();
        }



        /// <summary>
        /// Runs once from Start, so it sees the paths and position set before then. The collider
        /// exists before any load completes, because changeSize uses it.
        /// </summary>
        protected  virtual void createChildren()
        {
            imageList = new Hashtable();
            gameObject.transform.localScale = new Vector3(1, 1, 1);
            setLocation(x, y, z);

            boxCollider = NGUITools.AddWidgetCollider(gameObject);

            createImage(normalUrl, NORMAL);
            if (clickUrl.Length > 0 && clickUrl.IndexOf(CLICK_MASK) >= 0)
            {
                hasMask = true;
            }
            else
            {
                createImage(clickUrl, CLICK);
            }
            createImage(disableUrl, DISABLE);

            listener = UIEventListener.Get(gameObject);

            // Assigned with = rather than +=, so this listener's onClick holds only
            // onClickCallBack; callers subscribe through the public onClick field instead.
            listener.onClick = new UIEventListener.VoidDelegate(onClickCallBack);

        }

        /// <summary>
        /// Ignores clicks while the component is disabled or setEnable(false) is in force. In
        /// toggle mode the visual state changes before onClick runs, so the handler already sees
        /// the new Selected value.
        /// </summary>
        private void onClickCallBack(GameObject btn)
        {
            if (enabled && isEnable) { 
            if (isChangeState)
            {
                isClick = !isClick ;
                if (isClick)
                {
                    showClickState();
                }
                else
                {
                    showNormalState();
                }
            }

            if (onClick != null) onClick(btn);
            }
        }

        /// <summary>
        /// The setter only stores the flag; call showClickState or showNormalState to make the
        /// image match.
        /// </summary>
        public bool Selected
        {
            get { return isClick ; }
            set
            {
                isClick = value;
            }
        }


        public void setSpriteName(string normalPath, string clickPath = "", string disablePath = "")
        {
            normalUrl = normalPath;
            clickUrl = clickPath;
            disableUrl = disablePath;
        }

        /// <summary>
        /// A blank or whitespace path creates nothing. The state name is both the imageList key and
        /// the custom parameter passed to the loader, which is how onImageLoadComplete finds the
        /// right texture.
        /// </summary>
        private void createImage(string url, string name)
        {
            if (url.Trim().Length == 0) return;
            UITexture texture = NGUITools.AddWidget<UITexture>(gameObject);
            texture.name = name;
            texture.transform.localPosition = new Vector3(0, 0, 0);
            texture.shader = Shader.Find("Unlit/Transparent Colored");
            texture.transform.localScale = new Vector3(w, h, 1);
            texture.depth = 1;
            imageList.Add(name, texture);
            LoadManager.getInstance().LoadImg(url, onImageLoadComplete, name, null, null, 2);
        }

        /// <summary>
        /// Runs once per loaded image, in whatever order the loads finish. Each run resizes the
        /// collider and reapplies the state, so the last arrival sets the final look.
        /// </summary>
        private void onImageLoadComplete(LoadParam param)
        {
            if (imageList.Contains((string)param.customParam))
            {
                UITexture tex = imageList[(string)param.customParam] as UITexture;
                tex.mainTexture = param.texture2d;
                tex.MakePixelPerfect();
                changeSize();

                // A disabled button stays disabled whatever initState says.
                if (!isEnable)
                {
                    showDisableState();
                }
                else if (initState == NORMAL)
                {
                    showNormalState();
                }
                else if(initState == CLICK)
                {
                    showClickState();
                }
                else { 
                    showDisableState();
                }

            }
        }

        public void setEnable(bool _isEnable)
        {
            isEnable = _isEnable;
            if (isEnable)
            {
                showNormalState();
            }
            else
            {
                showDisableState();
            }
        }


        /// <summary>
        /// Pressing shows the click image. Releasing restores the normal image only outside toggle
        /// mode; in toggle mode onClickCallBack decides the state.
        /// </summary>
        private void OnPress(bool pressed)
        {
            if (enabled && isEnable)
            {
                if (pressed)
                {
                    showClickState();
                }
                else
                {
                    if (!isChangeState)
                    {
                        showNormalState();
                    }
                }
            }
        }

        /// <summary>
        /// With a mask the normal texture stays visible but tinted. Without one, the normal texture
        /// is hidden only if a click texture exists, so a button with no click image keeps showing
        /// its normal one.
        /// </summary>
        public void showClickState()
        {
            if (hasMask)
            {
                setNormalMask(true);
                setClickVisible(false);
                setNormalVisible(true);
                setDisableVisible(false);
            }
            else
            {
				setClickVisible(true);
				if (imageList != null && imageList.Contains (CLICK))
				{
					setNormalVisible(false);
				}
                setDisableVisible(false);
            }
        }

        public void showNormalState()
        {
            setClickVisible(false);
            setNormalMask(false);
            setNormalVisible(true);
            setDisableVisible(false);
        }

        public void showDisableState()
        {
            setClickVisible(false);
            setNormalVisible(false);
            setDisableVisible(true);
        }

        private void setNormalVisible(bool isVisible)
        {
            if (imageList != null && imageList.Contains(NORMAL))
            {
                (imageList[NORMAL] as UITexture).gameObject.SetActive(isVisible);
            }
        }

        private void setNormalMask(bool isShow)
        {
            if (imageList != null && imageList.Contains(NORMAL))
            {
                // 186/255 on each colour channel gives a uniform grey tint over the normal image.
                if (isShow)
                {
                    (imageList[NORMAL] as UITexture).color = new Color(186f / 255, 186 / 255f, 186f / 255, 255);
                }
                else
                {
                    (imageList[NORMAL] as UITexture).color = new Color(255, 255, 255, 255);
                }
            }
        }

        private void setClickVisible(bool isVisible)
        {
            if (imageList != null && imageList.Contains(CLICK))
            {
                (imageList[CLICK] as UITexture).gameObject.SetActive(isVisible);
            }
        }

        private void setDisableVisible(bool isVisible)
        {
            if (imageList != null && imageList.Contains(DISABLE))
            {
                (imageList[DISABLE] as UITexture).gameObject.SetActive(isVisible);
            }
        }

        /// <summary>
        /// Centres the collider on the combined bounds of the child widgets and moves it toward the
        /// camera by depth × 0.25: a next depth of 4 gives an offset of -1 on z. The size comes
        /// from w and h, not from the bounds.
        /// </summary>
        protected  virtual void changeSize()
        {
            int depth = NGUITools.CalculateNextDepth(gameObject);
            Bounds mb = NGUIMath.CalculateRelativeWidgetBounds(gameObject.transform);
            boxCollider.enabled = true;
            boxCollider.center = mb.center + Vector3.back * (depth * 0.25f);
            boxCollider.size = new Vector3(w, h, 0);
           
        }

        /// <summary>
        /// Only stores the values; they take effect when createImage scales the textures and when
        /// changeSize sizes the collider.
        /// </summary>
        public void setSize(int w, int h)
        {
            this.w = w;
            this.h = h;
        }

        /// <summary>
        /// Applies the position immediately when possible, and createChildren applies the stored
        /// values again in Start.
        /// </summary>
        public void setLocation(int _x, int _y, int _z = 0)
        {
            x = _x;
            y = _y;
            z = _z;
            if(gameObject != null)
            {
                gameObject.transform.localPosition = new Vector3(x, y, z);
            }
        }
        public int width
        {
            get { return w; }
            set { w = value; }
        }

        public int height
        {
            get { return h; }
            set { h = value; }
        }

        public int px
        {
            get { return x; }
            set { x = value; }
        }

        public int pz
        {
            get { return z; }
            set { z = value; }
        }

        public int py
        {
            get { return y; }
            set { y = value; }
        }
    }
}
