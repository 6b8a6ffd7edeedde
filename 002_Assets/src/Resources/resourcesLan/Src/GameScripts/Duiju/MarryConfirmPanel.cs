/*
 * Shows a yes/no prompt naming MarryUtil.partnerName, placed near the bottom of the screen on its
 * own UIPanel at depth 200. Start plays a drama popup and builds the labels. Clicking either label
 * sends sResponseMarry with 1 for yes or 0 for no, destroys the prompt and asks for the npcTalk
 * menu to open.
 */
using UnityEngine;
using AssemblyCSharp;

	public class MarryConfirmPanel : MonoBehaviour
	{
		public static MarryConfirmPanel instance;
		private UILabel label1;
		private UILabel label2;
		private void Start ()
		{
			PopupUtil.z = 15;
			PopupUtil.openNum = 0;
			instance = this;
			DramaPopup.play ("0");
			DramaPopup.instance.onPlayEnd=initUI;
			this.initUI (null);
		}
		
		private void initUI (GameObject g)
		{
			
	
			this.gameObject.AddComponent<UIPanel>().depth = 200;
			// The Y offset comes from the screen height: with fullScreenHeight 640 the prompt sits
			// at (-640 + 140) / 2 + 35 = -215.
			this.transform.localPosition = new Vector3 (0, (-GlobalVar.fullScreenHeight + 140f) / 2f + 35f, 0);
			UICreate.createLabel (this.gameObject, string.Format (LanUtil.getValue (110395), MarryUtil.partnerName), -175, 0, 100, 30, 20).fontSize = 20;
			
			
			label1 = UICreate.createLabel (this.gameObject, LanUtil.getValue (110396), -115, -45, 100, 30, 20);
			label1.transform.localScale = new Vector3 (1.1f, 1.1f, 1);
			label1.name = "Yes";
			label1.depth = 2;

			label2 = UICreate.createLabel (this.gameObject, LanUtil.getValue (110397), 52, -45, 100, 30, 20);
			label2.transform.localScale = new Vector3 (1.1f, 1.1f, 1);
			label2.name = "No";
			label2.depth = 2;
			
			BoxCollider box = label1.gameObject.AddComponent<BoxCollider> ();
			// The colliders let the labels receive clicks, and onClick tells them apart by the
			// names Yes and No set above.
			box.center = new Vector3 (10, 0, 0);
			box.size = new Vector3 (50, 50, 0);
			UIEventListener.Get (label1.gameObject).onClick = onClick;
			
			box = label2.gameObject.AddComponent<BoxCollider> ();
			box.center = new Vector3 (10, 0, 0);
			box.size = new Vector3 (50, 50, 0);
			UIEventListener.Get (label2.gameObject).onClick = onClick;
			
			
		}
		

		
		private void onClick (GameObject g)
		{
			if (g.name == "Yes") {
				AppFacade.getInstance ().SendNotification ("sResponseMarry", 1);
			} else {
				AppFacade.getInstance ().SendNotification ("sResponseMarry", 0); 
			}
			instance = null;
			Destroy (this.gameObject);
			AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("npcTalk", -1, 2));
		}
	
		private void OnDestroy ()
		{
			instance = null;
		}
	}
