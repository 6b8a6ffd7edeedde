/*
 * Draws one row of a faction ranking or search list. createChildren builds a divider line, six
 * text columns, a rank badge sprite and a hidden selection frame. setData stores the row object
 * and initData fills the columns from it as a msg.FactionIntroduce. The selected row is held in
 * FactionManager.NowFactionlistCell, which onAllClick replaces, so clicking a row hides the frame
 * on the row selected before it.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;

/// <summary>
/// 仙盟搜索界面与仙盟列表
/// </summary>
public class FactionlistCell : DragListCell
{
      private UILabel nameLabel = null;
      private UILabel leaderNameLabel = null;
      private UILabel ranking = null;
      private UILabel level = null;
      private UILabel memCount = null;
      private UILabel CombatLabel;
      private UISprite boadSprite = null;
	  private UISprite line = null;
      /// <summary>
      /// Filled by initData from the object passed to setData; stays null until a row has been
      /// bound.
      /// </summary>
      public FactionIntroduce _FactionIntroduce = null;

      public UISprite Selected= null;
      public UISprite Rnaksprite = null;
	protected override void createChildren()
        {
            transform.localScale = Vector3.one;
            // A click anywhere on the row goes to onAllClick, which manages the shared selection.
            onClick = onAllClick;
            base.createChildren();
			line= UICreate.createUISprite(gameObject,"Line", 0, -27);
			line.SetDimensions(900f, 7f, 1f);
			line.depth = 0;
			line.gameObject.SetActive(true);
			
         // Columns are placed by x offset: rank -360, name -220, leader -30, level 100, members
         // 190, combat 312. Labels use depth 2, so they draw above the divider at depth 0.
         nameLabel = UICreate.createLabelType(gameObject, "", 107020, - 220, 0, 1, 1, 20);
		 nameLabel.effectStyle = UILabel.Effect.None;
         nameLabel.pivot= UIWidget.Pivot.Center;
		nameLabel.name="nameLabel";
		nameLabel.depth = 2;
		nameLabel.effectStyle = UILabel.Effect.None;

         leaderNameLabel = UICreate.createLabelType(gameObject, "", 107020, - 30, 0, 1, 1, 20);
		 leaderNameLabel.effectStyle = UILabel.Effect.None;
         leaderNameLabel.pivot = UIWidget.Pivot.Center;
				leaderNameLabel.name="leaderNameLabel";
		leaderNameLabel.depth = 2;
		leaderNameLabel.effectStyle = UILabel.Effect.None;


          ranking = UICreate.createLabelType(gameObject, "", 107020, -360, 0, 1, 1, 20);
		 ranking.effectStyle = UILabel.Effect.None;
         ranking.pivot = UIWidget.Pivot.Center;
		ranking.name="ranking";
		ranking.depth = 2;
		ranking.effectStyle = UILabel.Effect.None;

         level = UICreate.createLabelType(gameObject, "", 107020, 100, 0, 1, 1, 20);
		 level.effectStyle = UILabel.Effect.None;
         level.pivot = UIWidget.Pivot.Center;
				level.name="level";
		level.depth = 2;
		level.effectStyle = UILabel.Effect.None;

         memCount = UICreate.createLabelType(gameObject, "", 107020, 190, 0, 1, 1, 20);
		 memCount.effectStyle = UILabel.Effect.None;
         memCount.pivot = UIWidget.Pivot.Center;
				memCount.name="memCount";
		memCount.depth = 2;
		memCount.effectStyle = UILabel.Effect.None;
         //创建战力
         CombatLabel = UICreate.createLabelType(gameObject, "", 107020, 312, 0, 1, 1, 20);
         CombatLabel.effectStyle = UILabel.Effect.None;
         CombatLabel.pivot = UIWidget.Pivot.Center;
         CombatLabel.name = "memCount";
         CombatLabel.depth = 2;
         CombatLabel.effectStyle = UILabel.Effect.None;

		 // Sits at the rank column's x of -360 and starts hidden; initData shows it in place of
		 // the rank number for the top three ranks.
		 Rnaksprite = UICreate.createUISprite(gameObject, "rank_txt1", -360, 0, null, FactionManager.GetInstance().atlasRank);
	    Rnaksprite.SetDimensions(64, 47);

	    Rnaksprite.depth = 2;
	    Rnaksprite.gameObject.SetActive(false);
		// Depth 3 draws the selection frame above the labels; it stays hidden until
		// resetSelecte(true) runs.
		Selected = UICreate.createUISprite(gameObject, "frame_xuanzhong", 0, 0, null, null);
	    Selected.SetDimensions(845, 55);
	    Selected.depth = 3;
	    Selected.gameObject.SetActive(false);
        }
      public void onAllClick(GameObject go)
        {

		// With no row selected, this row becomes the selection. If another row is selected, its
		// frame is hidden before this one takes over. Clicking the already selected row changes
		// nothing, so a row cannot be deselected this way.
		if(FactionManager.GetInstance().NowFactionlistCell==null){
				FactionManager.GetInstance().NowFactionlistCell=this;
				this.resetSelecte(true);

			}else{
				if(FactionManager.GetInstance().NowFactionlistCell!=this){
                    FactionManager.GetInstance().NowFactionlistCell.resetSelecte(false);
					FactionManager.GetInstance().NowFactionlistCell=this;
					this.resetSelecte(true);
				}
			}
		

        }
            protected override void setData(object v)
        {
            // Stores the row object before initData reads it back through the data field.
            data = v;
            initData();
        }
        private void initData()
        {
            _FactionIntroduce = data as msg.FactionIntroduce;
		// Any ranking at or below 3, including 0, takes the badge branch. For example, rank 2 uses
		// sprite "iconx_paihang2" and clears the number text. Each branch sets the same 54x47
		// size.
		if (_FactionIntroduce.ranking <= 3) {
						
				Rnaksprite.spriteName="iconx_paihang"+ _FactionIntroduce.ranking;
				// Switches the badge from the rank atlas used in createChildren to
				// MyUISettings.atlas.
				Rnaksprite.atlas=MyUISettings.atlas;
				ranking.text="";
				if(_FactionIntroduce.ranking == 1)
					{
						Rnaksprite.SetDimensions(54, 47);
						
					}
					else if(_FactionIntroduce.ranking == 2)
					{
						Rnaksprite.SetDimensions(54, 47);
						
					}
					else
					{
						Rnaksprite.SetDimensions(54, 47);
				
					}
		} else {
						ranking.text = _FactionIntroduce.ranking.ToString();
				}
            nameLabel.text = _FactionIntroduce.name.ToString();
            leaderNameLabel.text = PlayerTitleManager.GetInstance().GetTitleName(_FactionIntroduce.leaderTitle)+_FactionIntroduce.leaderName;
            level.text = _FactionIntroduce.level.ToString();
            // The maximum comes from the faction config key for the row's level. For example, 12
            // members at level 3 reads "Level.3.maxpeople", giving "12/" followed by that value.
            memCount.text = _FactionIntroduce.memCount + "/" + JsonUtil.getString(FactionManager.GetInstance().GetFactionData(), "Level." + _FactionIntroduce.level + ".maxpeople");
			Rnaksprite.gameObject.SetActive(_FactionIntroduce.ranking<=3);
			// Shows the star count when it is positive; otherwise the combat column falls back to
			// the force value with a different suffix.
			if (_FactionIntroduce.star > 0)
			{
				CombatLabel.text = _FactionIntroduce.star + LanUtil.getValue(266092);
			}
			else
			{
				CombatLabel.text = _FactionIntroduce.force + LanUtil.getValue(201005);
			}
			// Renames the row's GameObject to the faction id, replacing the name it had before.
			name=_FactionIntroduce.factionId;


        }


		/// <summary>
		/// onAllClick calls this on both the old and the new selection, so only the frame's
		/// visibility changes.
		/// </summary>
		public void resetSelecte(bool light){
				Selected.gameObject.SetActive(light);
			}

        public override void clean()
        {
            base.clean();
        }
    
}
