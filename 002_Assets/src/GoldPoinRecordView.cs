/*
 * A sub-window listing gold-point history. SetOpenData supplies the GoldHistory list, then OnStart
 * registers a GoldPoinRecordMediaor and builds the board, a horizontal DragList of
 * GoldPoinRecordCell rows and an empty-list label. The mediator calls OpenTipPanel when an item's
 * equipment arrives.
 */
using System.Collections.Generic;
using AssemblyCSharp;

using UnityEngine;
using System.Linq;

public class GoldPoinRecordView : SubWindow
{
	private DragList dragList;
	
	private List<GoldHistory> m_object;
	
	private GoldPoinRecordMediaor mediator;
	
	private UILabel m_NoLabel;
	
	protected override void OnStart()
	{
		base.OnStart();
		mediator = new GoldPoinRecordMediaor(this);
		AppFacade.getInstance().RegisterMediator(mediator);
		InitUI();
	}
	
	public void InitUI()
	{
		styleName = styleType ;
		
		setSize(600,435);
		z = -550;
		
		updateReaderQ( 3510 );						
		
		abt = LanUtil.getValue(221004);
		
		
		UISprite hiting = UICreate.createUISprite(gameObject,"board2",0,0);
		hiting.SetDimensions(556,401);
		hiting.transform.localPosition = new Vector3(300,-215);
		
		//游戏记录
		dragList = new DragList(content,new Vector4(-1,-166,559,382),DragList.Horizontal,"dragList");
		dragList.setCell<GoldPoinRecordCell>(50,548,1,1,0,0);
		dragList.setLocation(301,24,0);
		dragList.setBarVisible(false);
		//这里为了让drgaList的遮罩在面板之上,所以需要修改dragList的深度为面板之上的深度,否则遮罩无效
		int parentDepth = getParentDepth()+1;
		dragList.depth = parentDepth;
		// m_object must already be set by SetOpenData; the list is converted to a List<object>
		// because setListData takes one.
		dragList.setListData(m_object.ToArray<object>().ToList());
		
		m_NoLabel = UICreate.createLabelType(gameObject,LanUtil.getValue(221006),101,300,-205,1,1,22);
		// The no-record label stays visible only when the history is empty.
		if(m_object.Count > 0){
			m_NoLabel.gameObject.SetActive(false);
		}
	}
	
	public override void SetOpenData( object data )
	{
		if(data==null)
		{
			
		}
		else
			m_object =  data as List<GoldHistory>;
	}
	
	public void OpenTipPanel(msg.GoldPointSingleItem msg)
	{
		ToolVO vo = PackListUtil.getInstance().SetEquipData(msg.equip);
		ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT,vo);
	}
}
