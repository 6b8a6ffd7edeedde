/*
 * A list cell that lets the player give a flower item to the user in MarryUtil.selectedUserId.
 * setData turns the item id into an icon and shows how many the player holds. The Give button then
 * branches on that count. With none held, it offers to buy one at price and give it. With one, it
 * gives it at once. With more, it opens a number input whose confirmation goes to setCount. Every
 * give path sends "sGiveFlower" with the target id, item id and amount as strings, then re-reads
 * the held count after a short Invoke delay.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;


public class GiveFlowerCell : ListCell
{
	private UISprite bg;
	private ToolImage award;
	private UILabel lblCount;
	private Button btnGive;
	private string id;
	/// <summary>
	/// Set from outside the cell; it is used only to fill the purchase prompt text shown when none
	/// are held.
	/// </summary>
	public int price;
	
	protected override void createChildren()
	{
		bg = UICreate.createUISprite(base.gameObject, "defaultBaseboard5", 0, -55);
		bg.name = "bg";
		bg.SetDimensions(250, 360);
		
		award = UICreate.create<ToolImage>( base.gameObject, 0, 0 ,0);
		award.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
		award.showBind = true;
		award.showItemCount = false;
		award.cellType = PackConfig.cellClickType.DEFAULT;
		award.setPackImageDepth(3);
		
		
		lblCount = UICreate.createLabel(base.gameObject, "", -42, -90, 100, 30, 20);
		lblCount.effectStyle = UILabel.Effect.None;
		
		btnGive = UICreate.createButton(base.gameObject, LanUtil.getValue(110380), 0, -190, 154, 56, 28);
		btnGive.setSize(105,48);
		btnGive.FontSize = 20;
		btnGive.onClick =onGive;
		btnGive.setDepth(1);
	}
	
	protected override void setData (object obj)
	{
		// The id must be a numeric string, because buyAndUse passes it to int.Parse.
		id = obj.ToString();
		ToolVO toolVO = new ToolVO();
		
		toolVO = MoreUtil.PackVo(id);
		
		award.Value = toolVO;
		
		updateCount();
	}
	
	private void updateCount()
	{
		AppFacade.getInstance().SendNotification("sGoodFriendInfo");
		lblCount.text = LanUtil.getValue(110381) + PackListUtil.getInstance().getDragInfoVO(id,true).counts;
	}
	
	
	private void onGive(GameObject g)
	{
		// The count is read fresh on each click rather than cached, so it reflects any change
		// since the label was drawn.
		int count = (int) PackListUtil.getInstance().getDragInfoVO(id,true).counts;
		if(count == 0)
		{
			MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(110382),price), buyAndUse, LanUtil.getValue(110383), null, 0, false, 24, 450, 250, 480, true);
		}
		else if(count == 1)
		{
			AppFacade.getInstance().SendNotification("sGiveFlower",new System.Collections.Generic.List<string>(){MarryUtil.selectedUserId.ToString(),this.id,"1"});
			Invoke("updateCount",0.1f);
		}
		else
		{
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam( "numberInput",0,0 ,null, null));
			// confirmHandle is static, so whichever cell opened the input last receives the chosen
			// number.
			NumberInput.confirmHandle = new IntCallback(setCount);
		}
	}
	
	private void setCount(int v)
	{
		// The requested amount is capped at the amount held; for example, holding 5 and entering 8
		// sends "5".
		int count = (int) Mathf.Min(PackListUtil.getInstance().getDragInfoVO(id,true).counts,v);
		
		AppFacade.getInstance().SendNotification("sGiveFlower",new System.Collections.Generic.List<string>(){MarryUtil.selectedUserId.ToString(),this.id,count.ToString()});
		Invoke("updateCount",0.1f);
	}
	
	private void buyAndUse()
	{
		Hashtable hashTable = new Hashtable();
		hashTable.Add("shop_type", 4);
		hashTable.Add("item_amount", 1);
		hashTable.Add("item_id", int.Parse(id));
		AppFacade.getInstance().SendNotification("sMallBuy", hashTable);
		
		AppFacade.getInstance().SendNotification("sGiveFlower",new System.Collections.Generic.List<string>(){MarryUtil.selectedUserId.ToString(),this.id,"1"});
		
		// Invoke finds the method by its name string, so renaming updateCount would silently stop
		// the refresh.
		Invoke("updateCount",0.3f);
	}
}
