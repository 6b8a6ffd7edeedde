/*
 * Shows one ActivityAward in a drag list: an item icon with its count, a label made of the award
 * index followed by a localized suffix, and a shine effect shown only for items whose color grade
 * is 5 or higher. The children are built once in createChildren, and setData rebinds them for each
 * new award. Clicking the cell opens the item detail view.
 */
using UnityEngine;
using msg;
using AssemblyCSharp;

	public class SnowmanItemCell : DragListCell
	{
		
		UIAtlasImage boadSprite;
		object data;
		PackImage icon;
		ActivityAward _ActivityAward;
		UIEffect Effect;

		UILabel namelabel;
		
		protected override void createChildren()
		{
			transform.localScale = Vector3.one;
			onClick = onAllClick;
			base.createChildren();
			icon = UICreate.createGameObject(gameObject).AddComponent<PackImage>();
			icon.setPackImageDepth(2);
			icon.setSize(70, 70);
			icon.setFrameSize(86, 86);
			icon.cellType = PackConfig.cellClickType.DEFAULT;

			namelabel = UICreate.createLabelType(gameObject, "", 101, 0, -50, 1, 1, 20);
			namelabel.name = "namelabel";
			namelabel.depth = 4;

			// The shine is created once, hidden, and only toggled by initData.
			Effect = UICreate.createEffect(gameObject, UrlManager.ModelPath("wupin_shanguang", "effects/mainUI"), -178, -155, 0, onLoadEffFinish, true);
			Effect.gameObject.SetActive(false);
		}
		
		void onLoadEffFinish(GameObject go)
		{
			// Once the effect has loaded it is clipped to the list and given render queue 3590.
			EffectUtil.SetClip(go);
			EffectUtil.SetRenderQueue(go.transform, 3590);
		}
		
		
		public void onAllClick(GameObject go)
		{
			ToolVO nvo = MoreUtil.getVoById(_ActivityAward.itemId.ToString());
			ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, nvo);
		}
		
		protected override void setData(object v) 
		{
			data = v;
			initData();
		}
		
		void initData()
		{
			// Data that is not an ActivityAward becomes null here, and the lines below then
			// dereference it.
			_ActivityAward = data as ActivityAward;
			
			ToolVO vo = MoreUtil.getVoById(_ActivityAward.itemId.ToString());
			icon.Value = vo;

			icon.counts = _ActivityAward.count;

			//特效
			if (ToolUtil.getItemColor(vo.id) >= 5)
			{
				Effect.gameObject.SetActive(true);
			}
			else
			{
				Effect.gameObject.SetActive(false);
			}

			namelabel.text = _ActivityAward.index + LanUtil.getValue(LanUtil.getValue(310154));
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
