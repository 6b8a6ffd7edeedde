/*
 * Shows the bosses of the current scene in a horizontal drag list. getbossid turns the scene
 * config's "boss" section into BasebossVo objects carrying id, posX, posY and level, which are
 * sorted by level, lowest first, and handed to a DragList of TreasureBossKingItem cells. setdata
 * rebuilds the list from scratch on each call and only while isopen is set; setDispone changes
 * that flag.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

	public class BossKindPanel : BasePanel
	{
		private DragList _list=null;
		private GameObject objBoss;
		private bool isopen = false;
	
		protected override void OnStart ()
		{
			objBoss = UICreate.createGameObject (gameObject, 0, 0);
			objBoss.name = "objBoss";
			isopen = true;
            setList();
		}
		
		public void setList()
		{
			setdata();
		}

		public void setdata()
		{
			// The old list is disposed first, so when the panel is closed or the scene has no
			// bosses, no list remains.
			if(_list!=null)
			{
				_list.dispose();
				_list=null;
			}
			List<object> objlist=getbossid();
			if(objlist!=null)
			{
				if(isopen)
				{
					if (_list==null)
					{
						_list = new DragList (objBoss, new Vector4 (13-38, -6-70, 340-42, 200-12), DragList.Horizontal, "dragList");
						_list.setLocation (71-5, -15+23, 0);
						_list.setBarVisible (false);
						_list.depth = 3;
						_list.setCell<TreasureBossKingItem> (29, 280, 1, 1, 0);
					}
                    _list.isNeedRePostion = true;
					if (objlist!=null&&_list!=null)
					{
                        objlist.Sort(idSort);
						_list.setListData (objlist);
					}
				}
			}
		}
		
		/// <summary>
		/// Returns null when the scene config has no "boss" key; any field other than posX, posY
		/// and level is ignored, and a missing one keeps its default value.
		/// </summary>
		public List<object> getbossid()
		{
			Dictionary<string,object> dicmap22=MapUtil.getSceneConfig(MapConfig.currSceneId);
			
			if(dicmap22.ContainsKey("boss"))
			{
				Dictionary<string,object> dicboss2=dicmap22["boss"] as Dictionary<string,object>;
				List<object> objlist=new List<object>();
				IDictionaryEnumerator mm = ((IDictionary)dicboss2).GetEnumerator();
				while (mm.MoveNext())
				{
					BasebossVo vo=new BasebossVo();
					vo.id=int.Parse(mm.Key.ToString());
					Dictionary<string,object> dicsum=mm.Value as Dictionary<string,object>;
					IDictionaryEnumerator nn = ((IDictionary)dicsum).GetEnumerator();
					while (nn.MoveNext())
					{
						if (nn.Key.ToString()=="posX")
						{
							vo.posX=int.Parse(nn.Value.ToString());
						}
						if (nn.Key.ToString()=="posY")
						{
							vo.posY=int.Parse(nn.Value.ToString());
						}
						if (nn.Key.ToString()=="level")
						{
							vo.level=int.Parse(nn.Value.ToString());
						}
					}
					objlist.Add(vo);
				}
			    return objlist;
			}
			return null;
		}

        /// <summary>
        /// Orders bosses by level, lowest first; equal levels compare as 0, and List.Sort is not
        /// stable, so their relative order can vary.
        /// </summary>
        private int idSort(object a, object b)
        {
            if ((a as BasebossVo).level > (b as BasebossVo).level)
            {
                return 1;
            }
            else if ((a as BasebossVo).level == (b as BasebossVo).level)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
		
		public void setDispone(bool isactive)
		{
			isopen=isactive;
		}
	}
