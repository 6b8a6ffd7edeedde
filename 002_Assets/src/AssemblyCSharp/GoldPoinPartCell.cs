/*
 * A list cell for one reward entry: createChildren builds the background, name label and icon,
 * setData fills them from a GoldButtonData, and a click broadcasts that data under the "
 * updataReward" name for GoldPoinMediaor to pass to the window.
 */
using UnityEngine;
using AssemblyCSharp;


namespace AssemblyCSharp
{
	public class GoldPoinPartCell : DragListCell
	{
		private UILabel nameLabel; //词条名
		
		private UISprite boadSprite; //词条背景
		
		private ToolImage icon; //icon

		private object data;
		
		private GoldPointManager.GoldButtonData m_data;
		///<summary>初始化界面</summary>
		protected override void createChildren()
		{
	    	transform.localScale = Vector3.one;
	    	onClick = Onclickpark;
			base.createChildren();
			boadSprite = UICreate.createUISprite( gameObject, "board4_1" ,0,0);
			boadSprite.SetDimensions(150*2+35,100);
			boadSprite.depth = 1;
			boadSprite.name = "itemBg";
			nameLabel = UICreate.createLabelType( gameObject, "" ,  107,-45,27,1,1,24);
			nameLabel.pivot = UIWidget.Pivot.Left;
	        nameLabel.effectStyle = UILabel.Effect.None;
	        nameLabel.name = "nameLabel";
			nameLabel.depth = 2;
			nameLabel.transform.localPosition = new Vector3(-57,0,0);
			
			//icon
			icon = UICreate.createGameObject(this.gameObject,-110,0,0).AddComponent<ToolImage>();
			icon.setPackImageDepth(3);
			icon.setSize(72,72);
			icon.enable = false;
			icon.showItemCount = false;
			icon.isBindImageShow = false;
			if(m_data != null){
				ToolVO vo = MoreUtil.PackVo(m_data.m_item);
				icon.Value = vo;
			}
		}
		
		///<summary>设置数据</summary>
		protected override void setData(object v)
		{
			m_data = v as GoldPointManager.GoldButtonData;
			// initData writes to nameLabel and icon, so it depends on createChildren having run
			// first; null or wrong-typed data leaves the cell unchanged.
			if(m_data==null){
			}else initData();
		}
		
		
		private void initData()
		{
			nameLabel.text = m_data.m_name;
			
			ToolVO vo = MoreUtil.PackVo(m_data.m_item);
			icon.Value = vo;
		}
		
		/// <summary>
		/// Replaces the data and refreshes only the icon; the name label keeps its previous text,
		/// and the icon is skipped if the children are not built yet.
		/// </summary>
		public void upataThisData(GoldPointManager.GoldButtonData datap)
		{
			m_data = datap;
			
			ToolVO vo = MoreUtil.PackVo(m_data.m_item);
			if(icon != null){
				icon.Value = vo;
			}
		}

		private void Onclickpark(UnityEngine.GameObject obj)
		{
			AppFacade.getInstance().SendNotification(" updataReward",m_data);
		}
	}
}
