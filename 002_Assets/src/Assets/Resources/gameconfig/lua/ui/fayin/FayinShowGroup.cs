/*
 * Renders one group of items in a scrolling list: a title, a five-column grid of FayinShowItem
 * cells, and one separator line per grid row. createChildren builds the empty layout once. setData
 * then fills it from a FayinShowData.GroupOneFayin.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class FayinShowGroup : DragListCell {

	private UILabel m_lableName;
	private DragList m_listShowItem;

	private GameObject m_gridList;

	private List<FayinShowItem> m_list;

	private FayinShowData.GroupOneFayin m_data;
    private UIGrid gridI;

    private GameObject m_diGo;

	protected override void createChildren(){
		base.createChildren();
		
		GameObject t_go = UICreate.createGameObject(gameObject,0,0,0);


		m_lableName = UICreate.createLabelType(t_go,"",101,153,24,170,30,24);
		m_lableName.pivot = UIWidget.Pivot.Center ;
        m_lableName.effectStyle = UILabel.Effect.None;

		m_gridList = UICreate.createGameObject(t_go,0,0,0);
		m_gridList.transform.name = "Ugrid";
		m_gridList.transform.localPosition = new Vector3(-24 , -28);
		m_gridList.AddComponent<UIGrid>();
		gridI = m_gridList.GetComponent<UIGrid>();
		// Cells are 130 wide and 110 high, five to a row.
		gridI.cellHeight = 110;
		gridI.cellWidth = 130;
		gridI.maxPerLine = 5;
        m_diGo = UICreate.createGameObject(t_go, 233, 24.7f);

	}

	protected override void setData(object data)
	{
        m_data = data as FayinShowData.GroupOneFayin;
		m_lableName.text = "[828282]" + m_data.m_name;          

		// Builds one new cell for every entry, and Reposition then lays them out in the grid.
		m_list = new List<FayinShowItem>();

		for( int i = 0 ; i < m_data.m_fayinShowList.Count ; i ++){
			GameObject t_go  = UICreate.createGameObject(m_gridList);
			t_go.AddComponent<FayinShowItem>();
			m_list.Add(t_go.GetComponent<FayinShowItem>());
			m_list[i].Init( m_data.m_fayinShowList[i] , m_listShowItem);

		}
        if(gridI != null)
        {
            gridI.Reposition();
        }

        int t_lineCount = 0;


		// Row count is the entry count divided by five, rounded up: 7 entries give 2 rows, 10 give
		// 2, and none give 0.
		if(m_data.m_fayinShowList.Count%5 == 0){
			t_lineCount =  m_data.m_fayinShowList.Count/5;
		}else{
			t_lineCount = m_data.m_fayinShowList.Count/5 + 1;
		}


        int t_lineLength = -120;
        
        for (int i = 0; i < t_lineCount; i++)
        {
            UISprite m_spr_star = UICreate.createUISprite(m_diGo, "Line");
            m_spr_star.width = 708;
            m_spr_star.height = 8;

            if (i == 0)
            {
                m_spr_star.transform.localPosition = new Vector3(0, t_lineLength, 0);
            }
            else
            {
                t_lineLength -= 108;
                m_spr_star.transform.localPosition = new Vector3(0, t_lineLength, 0);
            }
        }


	}

}
