/*
 * Draws one team slot. createChildren loads a module atlas asynchronously; initUI then builds the
 * background, labels, status sprites and action button, and setData fills them from a TeamMemVo or
 * shows an empty slot. Because data can arrive before the atlas has loaded, setData parks its
 * argument in objData and sets isSetValue, and initUI replays the call. The button's current text
 * decides what onClick sends, and ChangeBtnColor with Count runs a countdown on that text.
 * OnDestroy unloads the atlas texture.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class FuBenTeamCell : ListCell
	{
		private UILabel lblName;
		private UILabel lblLvl;
		private UILabel lblBattle;
		private UILabel lblTime;
		private UISprite state;
		private UISprite bg;
		private UISprite teamLog;
		private UISprite onlineLog;
		private Button my_button;
		
		private bool isSetValue = false;
		private object objData;

		private UIAtlas atlas;

        private TeamMemVo myData;
		
		protected override void createChildren ()
		{
			// Any '?' is removed from the atlas path before loading; initUI is the completion
			// callback.
			LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("fubenTeam", "").Replace("?", ""), 
				                                             initUI, null, null, null, 2);
		}
		
		private void initUI(LoadParam param)
		{

            atlas = param.uiatlas;
			
			// bg is created first; setData treats a null bg as "UI not built yet".
			bg = UICreate.createUISprite (gameObject, "team_member_bg", 0, 0, null, atlas);
			bg.name = "bg";
			
			lblName = UICreate.createLabel (gameObject, "", -77, 164, 100, 30, 20);
			lblName.name = "lblName";
			lblName.pivot = UIWidget.Pivot.Center;
			lblName.transform.localPosition = new Vector3 (0, 164, 0);
			
			lblLvl = UICreate.createLabel (gameObject, "", -77, -132, 100, 30, 20);
			lblLvl.name = "lblLvl";
			lblLvl.pivot = UIWidget.Pivot.Center;
			lblLvl.transform.localPosition = new Vector3 (0, -132, 0);
			
			lblTime = UICreate.createLabel (gameObject, "", -77, -108, 100, 30, 20);
			lblTime.name = "lblTime";
			lblTime.pivot = UIWidget.Pivot.Center;
			lblTime.transform.localPosition = new Vector3 (0, -108, 0);
			
			lblBattle = UICreate.createLabel (gameObject, "", -77, -84, 100, 30, 20);
			lblBattle.name = "lblBattle";
			lblBattle.pivot = UIWidget.Pivot.Center;
			lblBattle.transform.localPosition = new Vector3 (0, -84, 0);

			// For a selectedId from 28110 through 28140 the time label is hidden and the battle
			// label moves down to y -106.
			if (FuBenTeamWindow.selectedId<=28140 && FuBenTeamWindow.selectedId>=28110)
			{
				lblTime.gameObject.SetActive (false);
				lblBattle.transform.localPosition = new Vector3(0,-106,0);
			}
			
			state = UICreate.createUISprite (gameObject, "prepare1", 0f, 0f, null, atlas);
			state.name = "state";
			
			teamLog = UICreate.createUISprite (gameObject, "team_icon", 47f, 160f, null, atlas);
			teamLog.name = "teamLog";
			
			// Unlike the other sprites, this one is created with a null atlas.
			onlineLog = UICreate.createUISprite (gameObject, "huasheng2", 47f, 160f, null, null);
			onlineLog.name = "onlineLog";

			my_button = UICreate.createButton (gameObject, LanUtil.getValue("102604"), 0, 0, 119, 52, 28);
			my_button.transform.localPosition = new Vector3 (0, -180, -1f);
			my_button.name = "button";
			my_button.setDepth (3);
			my_button.onClick = onClick;
			
			// Replays a setData call that came in before the atlas finished loading.
			if (isSetValue)
				setData (objData);
		}
		
		protected override void setData (object obj)
		{
			// Before initUI has run, the call is stored and replayed later.
			if (bg == null)
			{
				objData = obj;
				isSetValue = true;
				return;
			}
			
			// Reads the cell's data property, not the obj argument.
			TeamMemVo data = this.data as TeamMemVo;
            myData = data;

            // Empty slot. The button label is set in order: 102605 by default, 102606 when fubenID
            // is not empty, and 310386 when selectedId is in the 28110–28140 range; the last match
            // wins. Only a leader sees the button.
            if (data == null)
            {
                bg.spriteName = "team_member_bg";
                state.gameObject.SetActive(false);
                my_button.setText(LanUtil.getValue("102605"));
                if (AIFuBenData.getInstance().fubenID != "")
                {
                    my_button.setText(LanUtil.getValue("102606"));
                }
				if(FuBenTeamWindow.selectedId<=28140 && FuBenTeamWindow.selectedId>=28110)
				{
					my_button.setText(LanUtil.getValue(310386));
				}
                my_button.gameObject.SetActive(PlayerData.getInstance().data.teamVo.isLeager);
                lblName.text = "";
                lblLvl.text = "";
                lblTime.text = "";
                lblBattle.text = "";
                onlineLog.gameObject.SetActive(false);
                teamLog.gameObject.SetActive(false);
            }
            else
            {
                // The state sprite shows only for non-leader members whose onLine is not 3; onLine
                // 3 shows onlineLog instead.
                state.gameObject.SetActive (!data.isLeader && data.onLine != 3);
                teamLog.gameObject.SetActive (data.isLeader);
                onlineLog.gameObject.SetActive (data.onLine == 3);
                // The background sprite name is built from the career, for example career 2 gives
                // "role_2".
                bg.spriteName = "role_" + data.career;

                my_button.gameObject.SetActive(true);
                lblName.text = data.name;

                // Puts onlineLog just after the printed name; a name 60 wide gives x = -37 + 60 =
                // 23.
                onlineLog.transform.localPosition = new Vector3 (-37f + lblName.printedSize.x, 164f, 0);
                string strLv;
                // lv packs a group in the thousands: 2035 gives group 2 and level 35, shown as "2"
                // + the 110308 text + "35"; 35 gives group 0 and is shown as "35".
                int group = data.lv / 1000;
                int lv = data.lv % 1000;
                if (group == 0)
                {
                    strLv = lv + "";
                }
                else
                {
                    strLv = group + LanUtil.getValue(110308) + lv;
                }

                lblLvl.text = LanUtil.getValue("102601") + ":" + strLv;
                lblBattle.text = LanUtil.getValue("102607") + data.fighting;
                // A leader sees the 102604 label on their own cell and 102608 on the others; other
                // members get no button.
                if (PlayerData.getInstance().data.teamVo.isLeager)
                {
                    if (data.id == PlayerData.getInstance().data.roleId)
                        my_button.setText(LanUtil.getValue("102604"));
                    else
                        my_button.setText(LanUtil.getValue("102608"));
                }
                else
                {
                    my_button.gameObject.SetActive(false);
                }
            }
		}

        public void updateState(bool s)
        {
            // Does nothing before initUI has created the sprite.
            if (state == null) return;
            if (s) state.spriteName = "prepare2";
            else state.spriteName = "prepare1";
        }

        public void setLeftTimes( Proto.ProtoFBUseTimes data)
        {

			// Fills the 102609 format with use_times and the constant 1.
			if(lblTime!=null)
	            lblTime.text = string.Format(LanUtil.getValue("102609"), data.use_times, 1);

            //队内显示剩余副本次数
			if(lblTime==null)return;
            // Shown when no dungeon id is set or use_times is 0, then hidden again for the
            // 28110–28140 range.
            lblTime.gameObject.SetActive(AIFuBenData.getInstance().fubenID == "" || data.use_times == 0);

			if (FuBenTeamWindow.selectedId<=28140 && FuBenTeamWindow.selectedId>=28110)
			{
				lblTime.gameObject.SetActive (false);
			}
        }
		
		private void onClick (GameObject g)
		{
			// The action follows the button text: 102604 sends dissolve, 102605 opens the avatar
			// recruit menu, 102606 opens the recruit menu, and 310386 recruits all and starts the
			// countdown. Any other text, including 102608, sends sTeamOut with the member id.
			if (my_button.getText () == LanUtil.getValue ("102604"))
				AppFacade.getInstance ().SendNotification ("sFubenDissolve");
			else if (my_button.getText () == LanUtil.getValue ("102605"))
				AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("fuBenRecruitAvatar"));
			else if (my_button.getText () == LanUtil.getValue ("102606"))
			{
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenRecruit"));
			}
			else if (my_button.getText()== LanUtil.getValue(310386))
			{
				AppFacade.getInstance().SendNotification("sFubenRecruitAll");
				FubenTeamUtil.Instance.CountDown();
			}
			else
				AppFacade.getInstance().SendNotification ("sTeamOut", (data as TeamMemVo).id);
		}
		
		void OnDestroy()
		{
			// Frees the texture of the atlas loaded in createChildren.
			if (atlas != null)
				Resources.UnloadAsset (atlas.texture);
		}

		public void ChangeBtnColor(int time)
		{
			// Times below -1 are ignored; -1 reaches Count and ends the countdown.
			if(time<-1)
				return;
			if(my_button==null)
				return;
			// Acts only while the first two characters of the button text equal the 310387 text.
			if(!my_button.getText().Substring(0,2).Equals(LanUtil.getValue(310387)))
				return;
			// The button stays disabled until Count gets a negative time.
			my_button.enable = false;
			Count(time);
		}
		void Count(int time)
		{
			// A negative time enables the button again and shows 310389 for a filled slot or
			// 310386 for an empty one; otherwise the time is formatted into 310388.
			if (time<0)
			{
				my_button.enable = true;
				if(myData!=null)
				my_button.setText(LanUtil.getValue(310389));
				else
				my_button.setText(LanUtil.getValue(310386));
			}
			else
				my_button.setText(string.Format(LanUtil.getValue(310388),time));
		}
		void Finish()
		{
			// Restores the collider to 119 by 52, the size the button was created with.
			my_button.setColliderSize(119,52);
		}
}
}
