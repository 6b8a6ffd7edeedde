/*
 * Renders one ranking row for a SingleServer: its name, boom score, income percentage and
 * superStock. Rows share a single selection through SpanManager.nowSpanInvadeRankItem, so at most
 * one highlight frame is visible. Every click sends "ShowChoiceMes", and the mediator answers it
 * by calling SetBtnstate on the window. Binding the row for the player's own server selects it
 * automatically, so the window starts with that row chosen.
 */
using UnityEngine;
using msg;
using AssemblyCSharp;

public class SpanInvadeRankItem : DragListCell
{
	private UISprite boadSprite;
	private UILabel _lblServer;
	private UILabel _lblScore;
	private UILabel _lblBenifit;
	private UILabel _lblLeft;
	public SingleServer _SingleServer;
	public UISprite Selected;
	protected override void createChildren ()
	{

		transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren();
		UISprite Line = UICreate.createUISprite (gameObject, "Line", 0, 0, null, null);
		Line.SetDimensions (731, 6);
		Line.transform.localPosition = new Vector3 (0f, -25f);
		Line.depth = 5;
		// The label texts here are placeholders; initData overwrites all four once data is bound.
		_lblServer = UICreate.createLabelType (gameObject, LanUtil.getValue(310750), 101, -210, 0, 1, 1, 20);
		_lblServer.depth = 4;
		_lblScore = UICreate.createLabelType (gameObject, "50052", 107, -80, 0, 1, 1, 20);
		_lblScore.depth = 4;
		_lblBenifit = UICreate.createLabelType (gameObject, "120%", 107, 64, 0, 1, 1, 20);
		_lblBenifit.depth = 4;
		_lblLeft = UICreate.createLabelType (gameObject, "0%", 107, 202, 0, 1, 1, 20);
		_lblLeft.depth = 4;

		Selected=  UICreate.createUISprite (gameObject, "frame_xuanzhong", 0, 0, null, null);
		Selected.SetDimensions (564, 60);
		Selected.depth = 3;
		Selected.gameObject.SetActive (false);

	}

	public void onAllClick (GameObject go)
	{

		// On the first click, this row becomes the selection. Clicking a different row unlights
		// the previous one. Clicking the already selected row changes nothing, but the
		// notification below is still sent.
		if(SpanManager.GetInstance().nowSpanInvadeRankItem==null){

			SpanManager.GetInstance().nowSpanInvadeRankItem=this;
			resetSelecte (true);
		}else{

			if(SpanManager.GetInstance().nowSpanInvadeRankItem!=this){

				SpanManager.GetInstance().nowSpanInvadeRankItem.resetSelecte(false);
				SpanManager.GetInstance().nowSpanInvadeRankItem=this;
				resetSelecte (true);
			}
		}
		AppFacade.getInstance ().SendNotification ("ShowChoiceMes");
	}
	
	protected override void setData (object v)
	{
		data = v;
		initData ();
	}

	private  void initData ()
	{
		_SingleServer = data as SingleServer;
		if (_SingleServer == null)
			return;


		// The own server shows a localized label, while other servers show their name behind a
		// color tag.
		_lblServer.text =  _SingleServer.psId == ServerConfig.psId? LanUtil.getValue("288073"):"[3c646e]"+_SingleServer.sNm;

		_lblScore.text =  _SingleServer.boom.ToString ();
		// Income is stored as a fraction, so 0.5 is shown as "50%".
		_lblBenifit.text = _SingleServer.income*100  + "%";
		_lblLeft.text = _SingleServer.superStock.ToString ();
		// Selects the own server's row automatically, which also sends ShowChoiceMes while the
		// list is being filled.
		if (_SingleServer.psId == ServerConfig.psId) {
			onAllClick(gameObject);
		}
	}

	public void resetSelecte(bool light){
		Selected.gameObject.SetActive (light);
	
	}

	public override void clean ()
	{
		if  (boadSprite != null){
				
				boadSprite = null;
			}
		base.clean();
		}

}
