/*
 * One row of the faction protection ranking: createChildren adds a background and three outlined
 * labels, and setData stores the row, then fills the labels from a RankInfoVO 0.1 seconds later
 * and colors the player's own row green.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    //排名cell
    public class FactionProtectRankCellItem : DragListCell
    {
        public FactionProtectRankCellItem()
        {
        }

        UILabel rankLabel, nameLabel, scoreLabel;

        UISprite cellBg;

        object data;

        protected override void createChildren()
        {
            this.transform.localScale = Vector3.one;
            base.createChildren();

            if (this.cellBg == null)
            {
                this.cellBg = UICreate.createUISprite(this.gameObject, "defaultBaseboard3",315, -20, null, null);
                this.cellBg.SetDimensions(627, 30);
            }

            if (this.rankLabel == null)
            {
                this.rankLabel = UICreate.createBlackLabel(this.gameObject, "", 25, -20, 100, 30, 20);
                this.rankLabel.transform.localPosition = new Vector3(25, -20, -1);
                this.rankLabel.depth = 1;
                this.rankLabel.effectStyle = UILabel.Effect.Outline;
            }
            if (this.nameLabel == null)
            {
                this.nameLabel = UICreate.createBlackLabel(this.gameObject, "", 280, -20, 100, 30, 20);
                this.nameLabel.transform.localPosition = new Vector3(280, -20,-1);
                this.nameLabel.depth = 1;
                this.nameLabel.effectStyle = UILabel.Effect.Outline;
            }
            if (this.scoreLabel == null)
            {
                this.scoreLabel = UICreate.createBlackLabel(this.gameObject, "", 540, -20, 100, 30, 20);
                this.scoreLabel.transform.localPosition = new Vector3(540, -20, -1);
                this.scoreLabel.depth = 1;
                this.scoreLabel.effectStyle = UILabel.Effect.Outline;
            }
        }

        protected override void setData(object data)
        {
            base.setData(data);
            this.data = data;
            // Unity's Invoke calls the parameterless setData by name after 0.1 seconds; if setData
            // runs again first, the stored data is replaced and each pending call reads the newest
            // value.
            this.Invoke("setData", 0.1f);
        }

        void setData()
        {
            // The stored object must be a RankInfoVO, because the as casts yield null otherwise.
            this.rankLabel.text = (this.data as RankInfoVO).lastRankHang.ToString();
            this.nameLabel.text = (this.data as RankInfoVO).rankName;
            this.scoreLabel.text = (this.data as RankInfoVO).rankFighting.ToString();
            // A row whose name matches the local player's nickname turns green; both branches set
            // colors, so a cell never keeps a color from earlier data.
            if ((this.data as RankInfoVO).rankName == PlayerData.getInstance().data.nickname)
            {
                rankLabel.color = Color.green;
                nameLabel.color = Color.green;
                scoreLabel.color = Color.green;
            }
            else
            {
                rankLabel.color = Color.white;
                nameLabel.color = Color.white;
                scoreLabel.color = Color.white;
            }
        }
    }
}
