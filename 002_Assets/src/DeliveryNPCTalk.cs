/*
 * Shows the accept and decline buttons of the delivery NPC dialog as a lazily created singleton
 * under the main UI, on its own panel at a fresh popup depth. Accepting closes all windows, sends
 * the npcTalk menu message and opens the car selection window; declining only sends the npcTalk
 * message. Either way DistroySubviews destroys the object and clears the singleton, so the next
 * GetInstance builds a new one.
 */
using AssemblyCSharp;
using UnityEngine;

public class DeliveryNPCTalk : MonoBehaviour
{
	private static DeliveryNPCTalk instance;
	private Button OKBtn;
	private Button cancleBtn;
	
	public static DeliveryNPCTalk GetInstance()
	{
		if (instance == null) 
		{
			instance = UICreate.create<DeliveryNPCTalk> (DataUtils.getMainUIGo, 0, 0, 0);
			instance.name = "DeliveryNPCTalk";
			instance.gameObject.AddComponent<UIPanel>().depth = PopupUtil.getNewDepth();
		}
			
		return instance;
	}
	
	private void OnOKBtnClick(GameObject obj)
	{
		PopupUtil.closeAllWin ();
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("npcTalk", 2));
		AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("SelfDeliveryWindow", 0));
		DistroySubviews ();
	}

	private void OnCancleBtnClick(GameObject obj)
	{
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("npcTalk", 2));
		DistroySubviews ();
	}
	
	public void Show()
	{
		// The null checks keep repeated Show calls from adding duplicate buttons.
		if (OKBtn == null) 
		{
			OKBtn = UICreate.createButton (gameObject, LanUtil.getValue (102411), -90, -290, 180, 50, 28);
			OKBtn.setDepth (10);
			OKBtn.onClick = OnOKBtnClick;
		}

		if (cancleBtn == null) 
		{
			cancleBtn = UICreate.createButton (gameObject, LanUtil.getValue (102412), 133, -290, 180, 50, 28);
			cancleBtn.setDepth (10);
			cancleBtn.onClick = OnCancleBtnClick;
		}
	}
	
	public void DistroySubviews()
	{
		OKBtn = null;
		cancleBtn = null;
		instance = null;
		Destroy(gameObject);
	}
}
