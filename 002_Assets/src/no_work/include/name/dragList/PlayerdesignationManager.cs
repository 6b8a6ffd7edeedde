/*
 * Lazy singleton that holds designation data shared by the designation windows and cells:
 * server-provided info and attributes, the currently worn designation, and the "designation"
 * config, which is loaded on first access. Its helpers look up a type name, or a designation's
 * name, image id or atlas path, in that config. When called with the default id of -1, they use
 * the current designation.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class PlayerdesignationManager {
		private static PlayerdesignationManager instance;

		private Dictionary<string,object> Playerdesignationconfig;

		public msg.DesignationInfo DesignationInfo;



		public msg.DesignationAttr DesignationAttr;


		public DseignationTypeCell DseignationTypeCell;

	public msg.Designation _Designation;

	public msg.Designation _NewDesignation;


	public msg.Designation _nowDesignation;

		private PlayerdesignationManager ()
		{
		_NewDesignation = new msg.Designation ();
		// _NewDesignation starts out as a designation with id 1.
		_NewDesignation.id = 1;




		}


		public static PlayerdesignationManager GetInstance ()
		{
				// Created on the first call; every later call returns the same object.
				if (instance == null)
						instance = new PlayerdesignationManager ();
				return instance;
		}




		public Dictionary<string,object> GetPlayerdesignationconfig () {
		
				// The config is cached after a successful load; if getMiniJson returns null or
				// something that is not a dictionary, it is requested again on the next call.
				if (null == Playerdesignationconfig) {			
						
						Playerdesignationconfig = ConfigManager.getInstance ().getMiniJson ("designation") as Dictionary<string,object>;
				}
		
				return Playerdesignationconfig;
		}

		public string Getdesignationtypename(string index)
		{
				string returnstr = "";
				switch(index)
				{
				// Type "0" has no config entry and uses a localized label instead; every other
				// index reads "type.<index>", for example "type.2".
				case "0":
						returnstr = LanUtil.getValue(268036);
						break;
						default:
						returnstr = JsonUtil.getString(GetPlayerdesignationconfig(),"type." + index);
						break;
				}



				return returnstr;
		}


		public string GetDesignationName( int id = -1)
		{
				string returnstr = "";
			// An id of -1 means the current designation; with none set, the result stays an empty
			// string. An id of 5 reads "designation.5.name".
			if( id == -1)
			{
				if(_nowDesignation != null)
				{
					returnstr = JsonUtil.getString(GetPlayerdesignationconfig(),"designation." + _nowDesignation.id + ".name");
				}
			}else{


				returnstr = JsonUtil.getString(GetPlayerdesignationconfig(),"designation." + id + ".name");
			}
			return returnstr;
		}

		public string GetDesignationUrl(int id = -1)
		{
				string returnstr = "";

			if( id == -1)
			{
				if(_nowDesignation != null)
				{
					// Same key as GetDesignationimageid, wrapped into the path of the designation
					// module atlas.
					returnstr = UrlManager.ModuleAtlasPath("designation",JsonUtil.getString(GetInstance().GetPlayerdesignationconfig(),"designation." + _nowDesignation.id + ".imageid"));
					
				}
			}else{
				returnstr = UrlManager.ModuleAtlasPath("designation",JsonUtil.getString(GetInstance().GetPlayerdesignationconfig(),"designation." + id + ".imageid"));

			}
				return returnstr;
		}

		public string GetDesignationimageid(int id =-1)
		{
				string returnstr = "";
			if( id == -1)
			{
				if(_nowDesignation != null)
				{
					returnstr = JsonUtil.getString(GetInstance().GetPlayerdesignationconfig(),"designation." + _nowDesignation.id + ".imageid");
					
				}
			}else{
				returnstr = JsonUtil.getString(GetInstance().GetPlayerdesignationconfig(),"designation." + id + ".imageid");
				
			}

				return returnstr;
		}


}
