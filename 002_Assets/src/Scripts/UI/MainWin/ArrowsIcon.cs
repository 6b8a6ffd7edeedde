/*
 * Manages a pair of arrow buttons that collapse and expand a list of icons. The type decides the
 * direction. With type 2, the right arrow shows while expanded and the left arrow while collapsed;
 * any other type reverses this. Clicking either arrow toggles isHide, reapplies visibility to
 * every icon and both arrows, and reports the new state through onChange. The icons come from
 * setData or addIcon. hide adds an outer show/hide on top of the collapsed state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
namespace AssemblyCSharp
{
    public class ArrowsIcon
    {
        public const int LEFT = 1;
        public const int RIGHT = 2;

        public delegate void changeCallback(bool hide);
        public bool isHide = false;
        private CustomInlayButton rightArrowsIcon;
        private CustomInlayButton leftArrowsIcon;

        private List<CustomInlayButton> iconList;
        public changeCallback onChange;
        private int depth;

        private int _type;
        /// <summary>
        /// At first, type 2 shows only the right arrow and type 1 only the left. Any other value
        /// shows neither until refreshCurrentState runs.
        /// </summary>
        public ArrowsIcon(GameObject parent, int type)
        {
            _type = type;
            rightArrowsIcon = MainWinUtil.getInlayIcon(parent, "rightArrows", "arrow2_0", "arrow2_0", "", 61, 58, 54, 160, false);
            rightArrowsIcon.onClick = onClickHandler;
            if (_type == 2)
            {
                rightArrowsIcon.gameObject.SetActive(true);
            }
            else
            {
                rightArrowsIcon.gameObject.SetActive(false);
            }
            leftArrowsIcon = MainWinUtil.getInlayIcon(parent, "leftArrows", "arrow2_1", "arrow2_1", "", 61, 58, 54, 160, false);
            leftArrowsIcon.onClick = onClickHandler;
            if (_type == 1)
            {
                leftArrowsIcon.gameObject.SetActive(true);
            }
            else
            {
                leftArrowsIcon.gameObject.SetActive(false);
            }
            isHide = false;
            // depth is still its default 0 here, so both arrows start at depth 0 until setDepth is
            // called.
            setDepth(depth);
        }

        public void setDepth(int d)
        {
            depth = d;
            // Only the right arrow is checked, because the constructor always creates both arrows
            // together.
            if (rightArrowsIcon != null)
            {
                rightArrowsIcon.setDepth(d);
                leftArrowsIcon.setDepth(d);
            }
        }

        void onClickHandler(GameObject go)
        {
            ActivityIcon box = go.GetComponent<CustomInlayButton>();
            // Clicks do nothing until a list has been set, since refreshCurrentState reads
            // iconList.Count.
            if (iconList != null)
            {
                isHide = !isHide;
                refreshCurrentState();
                if (onChange != null)
                {
                    onChange(isHide);
                }
            }


        }

        /// <summary>
        /// When collapsed, true restores the arrow for the collapsed state while the icons stay
        /// off, and false hides both arrows. When expanded, every icon is set to b, and then the
        /// expanded arrow for the type is shown or both arrows are hidden. The expanded branch
        /// reads iconList, so a list must already be set.
        /// </summary>
        public void hide(bool b)
        {

            if (isHide)
            {
                if (b) refreshCurrentState();
                else
                {
                    rightArrowsIcon.gameObject.SetActive(b);
                    leftArrowsIcon.gameObject.SetActive(b);
                }
            }
            else
            {
                CustomInlayButton icon;
                int size = iconList.Count;
                for (int i = 0; i < size; i++)
                {
                    icon = iconList[i];
                    icon.gameObject.SetActive(b);
                }
                if (b)
                {
                    if (_type == 2)
                    {
                        rightArrowsIcon.gameObject.SetActive(b);
                        leftArrowsIcon.gameObject.SetActive(!b);
                    }
                    else
                    {
                        rightArrowsIcon.gameObject.SetActive(!b);
                        leftArrowsIcon.gameObject.SetActive(b);
                    }
                }
                else
                {
                    rightArrowsIcon.gameObject.SetActive(b);
                    leftArrowsIcon.gameObject.SetActive(b);
                }
            }
        }

        /// <summary>
        /// With type 2 and isHide true, the icons are off, the right arrow is off and the left
        /// arrow is on. With type 1 and isHide false, the icons are on, the right arrow is off and
        /// the left arrow is on.
        /// </summary>
        void refreshCurrentState()
        {
            int size = iconList.Count;
            for (int i = 0; i < size; i++)
            {
                iconList[i].gameObject.SetActive(!isHide);
            }
            if (_type == 2)
            {
                rightArrowsIcon.gameObject.SetActive(!isHide);
                leftArrowsIcon.gameObject.SetActive(isHide);
            }
            else
            {
                rightArrowsIcon.gameObject.SetActive(isHide);
                leftArrowsIcon.gameObject.SetActive(!isHide);
            }
        }

        /// <summary>
        /// The given list replaces the current one and the current collapsed state is applied to it
        /// at once.
        /// </summary>
        public void setData(List<CustomInlayButton> _iconList)
        {
            iconList = _iconList;
            refreshCurrentState();
        }

        /// <summary>
        /// Duplicates are ignored. The added button keeps its active state until the next refresh,
        /// since nothing is refreshed here.
        /// </summary>
        public void addIcon(CustomInlayButton btn)
        {
            if (iconList == null) iconList = new List<CustomInlayButton>();
            if (iconList.IndexOf(btn) < 0)
            {
                iconList.Add(btn);
            }
        }
        public void removeIcon(CustomInlayButton btn)
        {
            // Buttons that are not in the list are ignored. A removed button's visibility is left
            // as it is.
            if (iconList == null || iconList.IndexOf(btn) < 0) return;
            iconList.Remove(btn);
        }
        /// <summary>
        /// Both arrows share one position, and the state logic shows at most one of them at a time.
        /// </summary>
        public void setLocation(int x, int y, int z = 0)
        {
            rightArrowsIcon.setLocation(x, y, z);
            leftArrowsIcon.setLocation(x, y, z);
        }


    }
}
