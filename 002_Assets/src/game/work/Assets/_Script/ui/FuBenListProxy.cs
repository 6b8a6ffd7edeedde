/*
 * Proxy registered under NAME that holds the connection named "default" from ConnectionManager.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using Proto;
namespace  AssemblyCSharp
{
	public class FuBenListProxy:Proxy
	{
		public FuBenListProxy():base(NAME)
		{
			con = ConnectionManager.getConnection("default");

		}
		public static string NAME = "FuBenListProxy";
		private IConnection con;
			
	}
	
}
