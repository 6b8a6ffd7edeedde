/*
 * Shows a faction-war result banner. showWinner builds a panel under the main UI, below the
 * top-left anchor, with an atlas image chosen by the winner code, then starts a frame-timer chain.
 * onMove is a hold phase that counts ticks and then hands over to onDispare. onDispare fades the
 * panel's alpha and finally calls dispose, which frees the image and panel and clears the shared
 * instance. showWinner must run first, because both timer callbacks use the imgContain and img it
 * creates.
 */
using System;

namespace AssemblyCSharp
{
	using UnityEngine;

	public class FactionWarAlert : MonoBehaviour
	{

		public FactionWarAlert ()
		{
			
		}
		
		/// <summary>
		/// Created lazily by getInstance and reset to null by dispose, so the first call after a
		/// fade has finished creates a new object.
		/// </summary>
		static FactionWarAlert instance;
		
		/// <summary>
		/// 获取实例
		/// </summary>
		public static FactionWarAlert getInstance()
		{
			if(instance == null)
			{
				instance = new FactionWarAlert();
			}
			return instance ;
		}

		int startY;
		UIPanel imgContain;
		UIAtlasSimpleBg img;

		bool _running = false;
		int count = 0;
		
		/// <summary>
		/// 显示胜负
		/// </summary>
		/// <param name="winner">胜方</param>
		public void showWinner(int winner)
		{
			_running = false;
			
			// With no top-left anchor, minus half the screen height is used instead; for example,
			// a 720-pixel-high screen gives -360, so startY becomes -710.
			Vector3 toplvc = MainPanel.topLeft == null ? new Vector3(0, -Screen.height / 2, 0) : MainPanel.topLeft.transform.localPosition;
			
			startY = (int)toplvc.y - 350;
			count = 0;
			
			imgContain  = NGUITools.AddChild<UIPanel>(DataUtils.getMainUIGo);
			imgContain.name = "factionwarAlertPanel";
			imgContain.transform.localPosition = new Vector3(0, startY, 0);
			imgContain.transform.localScale = Vector3.one;
			imgContain.depth = 600;
			imgContain.alpha = 1;
			img = (UICreate.createUIAtlasSimpleBg(imgContain.gameObject,"", 0, 0, 1, 1, 0));
			String url="";
			// Codes 0, 1 and 2 pick the draw, sun-win and moon-win images; any other code leaves
			// url as an empty string.
			switch(winner)
			{
				case 0 :
					url=UrlManager.ModuleAtlasPath("factionwar","factionWar_draw");
					break;
				case 1:
					url=UrlManager.ModuleAtlasPath("factionwar","factionWar_sunWin");
					break;
				case 2:
					url=UrlManager.ModuleAtlasPath("factionwar","factionWar_moonWin");
					break;
			}
			img.Url=url;


			if(!_running)
			{
				// onMove is registered with the frame timer and repeats until it removes itself.
				FrameTimerManager.getInstance().add(2, 0, onMove, null, -1);
				_running = true;
			}
		}

		void onMove()
		{
			
			// count climbs by 2 per tick, so the banner holds for 50 ticks before the fade begins.
			if(count<100)
			{
				count += 2;
			}
			else
			{
				// The hold ends by unregistering itself, and clearing _running lets the check
				// below start the fade once.
				FrameTimerManager.getInstance().remove(onMove);
				_running = false;
			}
			
			if(!_running)
			{
				FrameTimerManager.getInstance().add(2, 0, onDispare, null,-1);
			}
		}
		
		void onDispare()
		{
			// Each tick lowers alpha by 0.1, so a full fade from 1 takes about ten ticks.
			if(imgContain.alpha > 0)
			{
				imgContain.alpha -= 0.1f;
			}
			else
			{
				FrameTimerManager.getInstance().remove(onDispare);
				dispose();
			}
		}

		void dispose()
		{
			// Releases the image, drops the panel reference and clears the shared instance.
			if(instance != null)
			{				
				if( img!= null)
				{
					img.Clean();

				}
				if(imgContain != null)
				{
					GameObject.Destroy(imgContain);
					imgContain = null;
				}
				instance = null;
			}
		}
		
	}

}
