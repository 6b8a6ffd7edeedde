/*
 * Shows one beast equipment item as a cell with a background, an icon and a selection frame. Init
 * can run again on the same cell, because it creates the frame, icon and collider only once. Init
 * then decides the selection from digits of the item id. Clicking the cell opens the item detail
 * view.
 */
using System;
using UnityEngine;

namespace AssemblyCSharp
{
    public class BeasteEquipCell
         : MonoBehaviour
    {
        private UISprite Selected;//装备部位图标
        private BeastItemIcon m_besteIcon;
        private BeastListInfo m_listInfo;
        private msg.BSingleItem m_info;
        bool isCreate = false;
        protected BoxCollider bgCollider = null;

        public UIEventListener.VoidDelegate onClick = null;
        private int m_index;
        private int m_part;//部位
        public bool m_isSelect = false;
        /// <summary>
        /// Selection rule: the second digit of itemId must equal part, and the third digit must be
        /// at least m_color[part-1] of the beast at index. Example: id 1342 with part 3 matches on
        /// the digit 3, and 4 ≥ m_color[2]=3 selects the cell. part must be at least 1 when the
        /// digits match.
        /// </summary>
        public void Init(int index,msg.BSingleItem item, int part = -1)
        {

            UISprite backImage = UICreate.createUISprite(this.gameObject, "toolBG_1", 0, 0);
            backImage.SetDimensions(92, 92);
            m_info = item;
            m_index = index;
            m_part = part;

            if (Selected == null)
            {
                Selected = UICreate.createUISprite(this.gameObject, "frame_xuanzhong", 0, 0);
                Selected.gameObject.SetActive(false);
                Selected.SetDimensions(102, 102);
                Selected.depth = 10;
            }
            Selected.gameObject.SetActive(false);
            if (m_besteIcon == null)
            {
                m_besteIcon = UICreate.create<BeastItemIcon>(this.gameObject, 0, 0);
            }
			// The collider and click listener are added only on the first call, so repeated Init
			// calls do not stack click handlers.
			if (bgCollider == null){
				bgCollider = this.gameObject.AddComponent<BoxCollider>();
				bgCollider.size = new Vector3(95f,95f);
				UIEventListener listenr = UIEventListener.Get(this.gameObject);
				listenr.onClick = OnClickItem;
			}

            // With no item, the icon is cleared and the frame stays hidden from the reset above.
            if (m_info

                == null)
            {
                //icon id名称路径 状态：是否显示底框tool 是否显示id名称 宽 高 icon星级 游戏老按钮状态 是否打开详情
                m_besteIcon.Init(""
                    , (int)ItemTipControl.TipType.EQUIP
                    , 84
                    , 84
                    , 0, 0, 1
                    , -1, index, "", null);
            }
            else
            {
                m_besteIcon.Init(m_info.itemId.ToString()
                    , (int) ItemTipControl.TipType.EQUIP
                    , 84
                    , 84
                    , m_info.iMsg.star, 0, 1, -1, index, m_info.uuid, m_info);

                if (System.Convert.ToInt32(m_info.itemId.ToString().Substring(1, 1)) == part)
                {
                    m_listInfo = BeastManager.GetInstance().GetBeastListInfo(index);
                    if (System.Convert.ToInt32(m_info.itemId.ToString().Substring(2, 1)) >= m_listInfo.m_color[part - 1])
                    {
                        Choose(true);
                    }
                    else
                        Choose(false);
                }
                else
                {
                    Choose(false);
                }
            }
        }

        public void Choose(bool isChoose)
        {
            m_isSelect = isChoose;
            Selected.gameObject.SetActive(m_isSelect);
        }

		/// <summary>
		/// Does nothing for an empty cell. A first id digit of "1" picks SHENSHOU_EQUIP as the tip
		/// type; any other first digit picks SHENSHOU_ZHUANG.
		/// </summary>
		public void OnClickItem (GameObject go)
		{
			if (m_info != null) {
                ToolVO vo = new ToolVO();                
                vo.url = UrlManager.ModuleAtlasPath("beastItem", m_info.itemId.ToString());
                vo.type = (m_info.itemId.ToString().Substring(0, 1) == "1") ? (int)ItemTipControl.TipType.SHENSHOU_EQUIP : (int)ItemTipControl.TipType.SHENSHOU_ZHUANG;
                vo.id = m_info.itemId.ToString();
                vo.uuid = m_info.uuid;
                vo.beastIndex = m_index;

                ItemDetailUtil.openDetail(PackConfig.cellClickType.SHENSHOU_UP, vo);
			}
		}
    }
}
