/*
 * Renders one row of a team list with name, level, combat power and one action button, for either
 * a TeamMemVo or a ProtoTeamer. setData picks the display by runtime type. onInvite applies the
 * same type test to choose between an invite notification carrying one role id and an apply
 * notification carrying a one-element id list. Both buttons sit at the same position, so each show
 * method turns on exactly one of them.
 */
using System;
using Proto;
using UnityEngine;

namespace AssemblyCSharp
{
	public class RecruitListCell : ListCell 
	{
		
		private UISprite bg;
		private UISprite lineBg;
		private UILabel lblName;
		private UILabel lblLvl;
		private UILabel lblBattle;
		private Button btnReceive;
		private Button btnInvite;
		/// <summary>
		/// Children are built once here; the highlight background starts hidden and only selected
		/// toggles it.
		/// </summary>
		protected override void createChildren ()
		{
			lblName = UICreate.createLabel(this.gameObject,LanUtil.getValue("101411"),33,-25,100,30,20);
			lblName.pivot = UIWidget.Pivot.Center;
			lblName.gameObject.name = "lblName";
			lblLvl = UICreate.createLabel(this.gameObject,LanUtil.getValue("102601"),137,-25,100,30,20);
			lblLvl.pivot = UIWidget.Pivot.Center;
			lblLvl.gameObject.name = "lblLvl";
			
			lblBattle = UICreate.createLabel(this.gameObject,LanUtil.getValue("102602"),264,-25,100,30,20);
			lblBattle.pivot = UIWidget.Pivot.Center;
			lblBattle.gameObject.name = "lblBattle";
			
			lblBattle.gameObject.transform.localPosition = new Vector3(264,-25);
			
			btnReceive = UICreate.createButton(this.gameObject,LanUtil.getValue("102626"),356,-25,83,49,28);
			btnReceive.onClick = onInvite;
			btnReceive.setDepth(1);
			
			// Shares its position and handler with btnReceive; which button is visible depends on
			// the row type, and the click does not tell them apart.
			btnInvite = UICreate.createButton(this.gameObject,LanUtil.getValue("102627"),356,-25,83,49,28);
			btnInvite.onClick = onInvite;
			btnInvite.setDepth(2);
			
			bg = UICreate.createUISprite(this.gameObject,"defaultBaseboard6",0,0,null,null);
			bg.SetDimensions(385,45,1);
			bg.transform.localPosition = new Vector3(193,-25,0.5f);
			bg.gameObject.SetActive(false);
			bg.depth = -1;
		}
		
		protected override void setData (object obj)
		{
			// Anything that is not a TeamMemVo goes to showFriend, cast with as, so an object of
			// another type arrives there as null.
			if(obj is TeamMemVo)
				showMember(obj as TeamMemVo);
			else 
				showFriend(obj as ProtoTeamer)	;
		}
		
		/// <summary>
		/// Splits lv into cir = lv / 1000 and num = lv % 1000: 57 shows as "57", while 2013 gives
		/// cir 2 and num 13, formatted through the localized pattern.
		/// </summary>
		private String ChangeLvl(int lv)
		{
			int cir = lv / 1000;
			int num = lv % 1000;
			if (cir == 0) return num.ToString();
			else return string.Format(LanUtil.getValue(110215), cir, num);
		}
		private void showMember(TeamMemVo vo){
			
			lblName.text = vo.name;
			lblLvl.text = ChangeLvl(vo.lv);
			lblBattle.text = vo.fighting.ToString();
			
			btnReceive.gameObject.SetActive(true);
			btnInvite.gameObject.SetActive(false);
		}
		private void showFriend(ProtoTeamer vo){
			lblName.text =vo.role_name.ToString() ;
			lblLvl.text = ChangeLvl(vo.role_level);
			lblBattle.text = vo.role_force.ToString();
			
			btnReceive.gameObject.SetActive(false);
			btnInvite.gameObject.SetActive(true);
		}
		
		
		/// <summary>
		/// Only shows or hides the background; the click sound plays on select and not on deselect.
		/// </summary>
		public override void selected (bool b)
		{
			bg.gameObject.SetActive(b);
			if(b)
			{
				AudioUtil.playClickBtnSound();
			}
		}
		
		private void onInvite(GameObject g){
			// Uses the same type split as setData: a ProtoTeamer sends its role_id alone, and any
			// other data is cast to TeamMemVo and its id is wrapped in a list.
			if(data is ProtoTeamer)
				AppFacade.getInstance().SendNotification("sFubenInviteToTeam",(data as ProtoTeamer).role_id);
			else 
				AppFacade.getInstance().SendNotification("sFubenApplyToTeam",new System.Collections.Generic.List<long>(){(data as TeamMemVo).id});
		}
		
	}
}
