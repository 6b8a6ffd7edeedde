/*
 * Faction-war rank row: reuses FubenRankListItem's index, name and value labels and adds a
 * kill-count label to the right of them.
 */
namespace AssemblyCSharp
{
	using UnityEngine;

	public class FactionWarInfoItem : FubenRankListItem
	{
		private UILabel killLabel;



		public FactionWarInfoItem()
		{

		}

		protected override	void createChildren ()
		{
			// The base labels are created first; the kill label is added after them, at x 195,
			// beside the value column at x 125.
			base.createChildren ();
			if(killLabel == null)
			{
				killLabel = UICreate.createLabel (this.gameObject, "label", 0, 0, 100, 30, 20);
				killLabel.depth = NGUITools.CalculateNextDepth (this.gameObject);
				
				killLabel.name = "killLabel";
				killLabel.transform.localPosition = new Vector3(195,8,0);
			}
		}
		
		protected override void setData (object v)
		{
			FubenRankVo vo = v as FubenRankVo;
			
			// Rows without a FubenRankVo are skipped before the base fills its labels.
			if(vo == null) return;
			

			base.setData (v);

			this.killLabel.text = vo.kill.ToString();

			this.killLabel.color = vo.killColor;

		}
	}	
}
