/*
 * Exit button for the faction-war scene: on Start it creates a sprite that sends sExitFactionWar
 * when clicked, and the constructor keeps the latest instance in a static field.
 */
namespace AssemblyCSharp
{
	using UnityEngine;

	public class FactionWarExit:MonoBehaviour
	{
		public FactionWarExit()
		{
			instance=this;
		}

		public static FactionWarExit instance=null;
		private UISprite btnExit;

		/// <summary>
		/// Recorded by setState; in the code shown it is only stored (2 after start, 1 after
		/// pause).
		/// </summary>
		private int state=2;

		void Start ()
		{
			initUI();
		}

		void initUI(){
			btnExit = UICreate.createUISprite (gameObject, "btn_exit", 0, 0, onExit, null);

			setState(state);
		}

		private void onExit(GameObject g){
			AppFacade.getInstance().SendNotification("sExitFactionWar");//退出阵营战指令
		}
		
		/// <summary>
		/// Sends sFubenStart and marks state 2; onPause below does the same with sFubenPause and
		/// state 1.
		/// </summary>
		private void onStart(GameObject g){
			AppFacade.getInstance().SendNotification("sFubenStart");
			setState(2);
		}
		
		private void onPause(GameObject g){
			AppFacade.getInstance().SendNotification ("sFubenPause");
			setState(1);
		}
		
		public void setState(int state){
			this.state=state;

		}
		
	}
	
	
}
