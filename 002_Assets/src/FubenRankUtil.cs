/*
 * Static helpers that show or hide two singleton panels. Showing goes through getInstance; hiding
 * first checks the stored instance, so getInstance is never called just to hide a panel that has
 * no instance.
 */
using UnityEngine;
using AssemblyCSharp;
namespace AssemblyCSharp
{
	public class FubenRankUtil
	{
		public FubenRankUtil (){}
		
		public static void showPanel(bool isShow)
		{
			if(isShow)
			{
				FubenRankPanel.getInstance().show(true);
			}            
			else
			{   
				if(FubenRankPanel.instance != null){
					FubenRankPanel.getInstance().show(false);
				}    
			}
		}  
		
		public static void showFactionWarPanel(bool isShow)
		{
			if(isShow)
			{
				FactionWarInfoPanel.getInstance().show(true);
			}            
			else
			{   
				if(FactionWarInfoPanel.thisInstance != null){
					FactionWarInfoPanel.getInstance().show(false);
				}    
			}
		}
	}
}
