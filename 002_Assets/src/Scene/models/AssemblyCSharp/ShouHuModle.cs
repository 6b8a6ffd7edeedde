/*
 * A follower model that trails its owning UserPlayer and shows a three-sprite label on its
 * avatar's name node. It has no box collider, title or death handling. Setting owner registers it
 * with that owner. Each owner move then either places it next to the owner through standBy, when
 * it or the owner is out of view or root is missing, or calls CalDistance to walk it toward the
 * owner. Whether the avatar is shown depends on the shield-all-players setting, watch state and
 * performance priority, except that priority changes leave a follower marked self untouched.
 * dispose frees the model resource and leaves the owner before base cleanup.
 */
using System;
using System.Collections;
using UnityEngine;

namespace AssemblyCSharp
{
    public class ShouHuModle : AnimalPlayer, IFollower
    {
        private UserPlayer _owner;
        /// <summary>
        /// Offset on x, in the units of currentPoint, that standBy uses to place it at the owner's
        /// x minus this value.
        /// </summary>
        private int distanceFromMaster = 80;

        private GameObject goEffWord;
        private UISprite spEffType;
        private UISprite spEffVal;
        private UISprite spEffArrow;

        public ShouHuModle()
        {
        }

        override protected void initBoxCollider()
        {            
        }

        override public void initTitle()
        {
        }

        override public void initBody()
        {
            base.initBody();
        }

        /// <summary>
        /// Priority and the label are applied once the body exists, because both work on _avatar.
        /// </summary>
        override public void loadBodyComplete(LoadParam param)
        {
            base.loadBodyComplete(param);
            setPerformanceVisible(performancePriority);
            showEffWord();
        }

        /// <summary>
        /// Does nothing until _avatar exists. The label objects are built once under root/name.
        /// Every call then reloads the type and value sprites from the data, which must be a
        /// ShouHuData, and lays out the row again.
        /// </summary>
        private void showEffWord()
        {
            if (_avatar != null)
            {
                if (goEffWord == null)
                {
                    goEffWord = UICreate.createGameObject(_avatar, 0, 0, 0);
                    goEffWord.transform.parent = _avatar.transform.Find("root/name");

                    spEffType = UICreate.createUISprite(goEffWord, "jingyantisheng", 0, 0, null, MyUISettings.number);
                    spEffArrow = UICreate.createUISprite(goEffWord, "jingyantisheng3", 0, 0, null, MyUISettings.number);
                    spEffVal = UICreate.createUISprite(goEffWord, "jingyantisheng2", 0, 0, null, MyUISettings.number);
                    spEffType.pivot = spEffArrow.pivot = spEffVal.pivot = UIWidget.Pivot.BottomLeft;
                    spEffType.depth = spEffArrow.depth = spEffVal.depth = 2;
                    goEffWord.transform.rotation = Direction2D.TITLE_RATATION;
                    goEffWord.transform.localPosition = new Vector3(0, 0, 30);
                }
                spEffType.spriteName = (data as ShouHuData).effTitleType;
                spEffType.MakePixelPerfect();
                spEffVal.spriteName = (data as ShouHuData).effTitleVal;
                spEffVal.MakePixelPerfect();
                // Centers the row of type, value and arrow, each overlapping the one before by 16.
                // For example, widths 60, 20 and 40 put type at 16-60 = -44, value at -44+60-16 =
                // 0, and arrow at 0+40-16 = 24, raised by 4.
                spEffType.transform.localPosition = new Vector3(16 - (spEffType.width + spEffArrow.width + spEffVal.width) / 2, 0);
                spEffVal.transform.localPosition = new Vector3(spEffType.transform.localPosition.x + spEffType.width - 16, 0);
                spEffArrow.transform.localPosition = new Vector3(spEffVal.transform.localPosition.x + spEffVal.width - 16, 4);
            }
        }
        public void onTargetDead(AnimalPlayer leader)
        {
        }

        public void onTargetGone(AnimalPlayer leader)
        {
        }

        /// <summary>
        /// Movement callback from the owner; the other target callbacks do nothing.
        /// </summary>
        public void onTargetMoved(AnimalPlayer animal)
        {
            if (!inView || !owner.inView || root == null)
            {
                standBy();
            }
            else
                CalDistance();
        }

        public void CalDistance()
        {
            double radians = MathUtil.getRadiansByPoint(currentPoint, owner.currentPoint);
            int dir = MapConfig.getDirectionByRadians(radians);
            // Beyond 150 units it walks along the computed angle from its own point for the
            // distance minus 80. For example, 200 moves it 120 toward the owner, so it stops 80
            // short. Within 150 it stays put.
            double dis = MathUtil.getDistanceByTwoPoint(currentPoint, owner.currentPoint);
            if (dis > 150)
            {
                dis -= 80;
                float disX = (float)Math.Cos(radians) * (float)dis;
                float disY = (float)Math.Sin(radians) * (float)dis;
                walkTo((int)(disX + currentPoint.x), (int)(disY + currentPoint.y));
            }
        }
        override public void dead()
        {
        }

        override protected void PlayDeadEffect()
        {
        }

        /// <summary>
        /// After changePath, builds a path with one point at (x, y) and starts walking it.
        /// </summary>
        public void walkTo(int x, int y)
        {
            changePath();
            ArrayList _walkingPath = new ArrayList();
            _walkingPath.Add(new Vector2(x, y));
            moveRoleByPath(_walkingPath);
        }
        public void moveRoleByPath(ArrayList path)
        {
            // A null or empty path starts no movement.
            if (path != null && path.Count > 0)
            {
                walking(path);
            }
        }

        /// <summary>
        /// Clears the path, takes the owner's facing, moves straight to distanceFromMaster left of
        /// the owner on the same y, and updates its in-view state.
        /// </summary>
        public void standBy()
        {
            walkingPath.Clear();
            direction = owner.direction;
            int tx = (int)(owner.currentPoint.x) - distanceFromMaster;
            int ty = (int)(owner.currentPoint.y);
            setTilePoint(tx, ty);
            updateInView();
        }

        public UserPlayer owner
        {
            get
            {
                return _owner;
            }
            // A non-null owner gets addFollower. Setting null only clears the field; the old owner
            // keeps this follower unless removeFollower is called, as dispose does first.
            set {
                _owner = value;
                if (value != null)
                {
                    _owner.addFollower(this);
                }
            }
        }
        override public int direction
        {
			get{
				return base.direction;
			}
            // Ignored until _avatar exists. After turning, the label goes back to the fixed title
            // rotation, so it does not turn with the body.
            set {
                if(_avatar)
                {
                    base.direction = value;
                    if (goEffWord != null)
                    {
                        goEffWord.transform.rotation = Direction2D.TITLE_RATATION;
                    }
                }
            }
        }

        override public ThingData data
        {
            get
            {
                return base.data;
            }
            // Every assignment resets performancePriority: ZERO_PRIORITY while all players are
            // shielded, otherwise LAST_VISIBEL_PRIORITY.
            set
            {
                base.data = value;
                if (SettingVO.isShieldAllPlayer)
                    performancePriority = SettingControl.ZERO_PRIORITY;
                else
                    performancePriority = SettingControl.LAST_VISIBEL_PRIORITY;


            }
        }

        /// <summary>
        /// A self follower returns at once and keeps its current state. For others, ZERO_PRIORITY
        /// hides the avatar and any other value shows it.
        /// </summary>
        override public void setPerformanceVisible(int visible)
        {
            if ((data as ShouHuData).self)
                return;

			performancePriority = visible;			
            if (visible != SettingControl.ZERO_PRIORITY)
            {
                if (_avatar != null)
                    _avatar.SetActive(true);
            }
            else
            {
                if (_avatar != null)
                    _avatar.SetActive(false);
            }
        }

        /// <summary>
        /// After base handling, it hides the avatar in watch state and shows it otherwise, whatever
        /// the priority.
        /// </summary>
        override public void SetWatchingStatue()
        {
            base.SetWatchingStatue();
            if (ThingUtil.isWatchStatue)
            {
                if (_avatar != null)
                    _avatar.SetActive(false);
            }
            else
            {
                if (_avatar != null)
                    _avatar.SetActive(true);
            }
        }

        override public void frameScript()
        {
            base.frameScript();
        }

        /// <summary>
        /// Frees the loaded model only when srcCid and category are both non-empty. It then leaves
        /// the owner and runs base dispose last.
        /// </summary>
        override public void dispose()
        {

            if (data != null && data.srcCid != "" && data.category != "")
            {

                LoadManager.getInstance().removeResource(UrlManager.ModelPath(data.srcCid, data.category));
            }
            if (owner != null)
            {
                owner.removeFollower(this);
                owner = null;
            }
            base.dispose();
        }
    }
}
