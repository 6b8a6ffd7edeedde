/*
 * A selectable list cell for one team kind. setData takes a kind value, names the cell after its
 * string form and shows the kind's display name. Selection is held as a single cell in
 * TeamManager.curTeamKindCell: a click swaps the highlight from the old cell to this one, records
 * the kind as TeamManager.Choicekind and asks the target panel to show that kind. The cell whose
 * kind matches the player's own team kind selects itself as soon as its data is set.
 */
using UnityEngine;
using AssemblyCSharp;

    ///////////////////////////////////////////////////////////////////////////////
    public class TeamKindCell : DragListCell
    {
        private UILabel LvLabel;
        
        private UILabel nameLabel;
       
        private UILabel CurnumLabel;


        private UISprite boadSprite;
        private object data;
        protected override void createChildren()
        {
            this.transform.localScale = Vector3.one;
            onClick = onAllClick;
            base.createChildren();
            boadSprite = UICreate.createUISprite(this.gameObject, "btn8", 0, 0, null, null);
            boadSprite.SetDimensions(215f, 72f, 1f);
            boadSprite.name = "itemBg";
            nameLabel = UICreate.createLabel(boadSprite.gameObject, "", -17, 0, 100, 30, 20);
            nameLabel.pivot = UIWidget.Pivot.Center;
            nameLabel.effectStyle = UILabel.Effect.None;
            nameLabel.depth = 3;
            


          
        }

        public void onAllClick(GameObject go)
        {

            if (TeamManager.GetInstance().curTeamKindCell == null)
            {
                TeamManager.GetInstance().curTeamKindCell = this;
                TeamManager.GetInstance().curTeamKindCell.resetSelecte(true);

            }
            else
            {
                // Clicking the cell that is already selected skips the highlight swap but still
                // records the kind and refreshes the target panel below.
                if (TeamManager.GetInstance().curTeamKindCell != this)
                {
                    TeamManager.GetInstance().curTeamKindCell.resetSelecte(false);
                    TeamManager.GetInstance().curTeamKindCell = this;
                    TeamManager.GetInstance().curTeamKindCell.resetSelecte(true);
                }
            }
            TeamManager.GetInstance().Choicekind = this.name;
            TeamtargetPanel._instance.Initshowdata(this.name);
        }

        public void resetSelecte(bool light)
        {
            // The colours are NGUI inline colour tags placed in front of the text; a selected cell
            // gets the second colour and the btn7 board instead of btn8.
            string color = "[3c646e]";
           
            string boardsp = "btn8";
            if (light)
            {
                color = "[82460a]";
                boardsp = "btn7";
            }
            // Rebuilds the label from data, so this can only run after setData.
            nameLabel.text = color+TeamManager.GetInstance().GetName(data.ToString());
            boadSprite.spriteName = boardsp;
        }

        protected override void setData(object v)
        {
            data = v;
            initData();


        }

        private void initData()
        {



            string kind = data.ToString();

            // The cell's name carries the kind string; onAllClick reads it back for Choicekind and
            // for the target panel.
            this.name = kind;
            nameLabel.text = "[3c646e]" + TeamManager.GetInstance().GetName(kind);
            if (kind == TeamManager.GetInstance().MyTeamMes.kind.ToString())
            {
                onAllClick(this.gameObject);
            }

        }

        public override void clean()
        {

            if (boadSprite != null)
            {
                boadSprite = null;

            }

            base.clean();
        }

    }
    ///////////////////////////////////////////////////////////////////
