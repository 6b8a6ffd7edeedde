/*
 * Builds a two-tab map window. Both panels are created at start, and two buttons switch which one
 * is active. A MapWorldMediaor is registered at start and removed in destroy. Every public update
 * method forwards to the current-map panel, whichever tab is showing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 地图窗口: 当前地图 (CurrentMapPanel: 地图、出口、NPC、队友和镖车、分线) 和世界地图 (MapWorldPanel) 两页;
	/// 打开时给 1 则先显示世界地图; MapWorldMediaor 的消息交给当前地图
	/// </summary>
	public class MapWorldWindow : Window
	{
		private MapWorldMediaor mediator;
		private CurrentMapPanel currentMap;
		private MapWorldPanel worldMap;
		/// <summary>
		/// Set by SetOpenData and read in OnStart to pick the first tab.
		/// </summary>
		private bool openWorld;

		protected override void OnStart()
		{
			setSize(1000, 570);
			gameObject.name = "mapWorld";
			currentMap = UICreate.create<CurrentMapPanel>(content);
			worldMap = UICreate.create<MapWorldPanel>(content);
			showWorld(openWorld);
			Button current = UICreate.createButton(content, "", 880, -40, 104, 52, 24);
			current.name = "current";
			current.onClick = onTab;
			Button world = UICreate.createButton(content, "", 880, -100, 104, 52, 24);
			world.name = "world";
			world.onClick = onTab;
			mediator = new MapWorldMediaor(this);
			AppFacade.getInstance().RegisterMediator(mediator);
		}

		public override void SetOpenData(object data)
		{
			base.SetOpenData(data);
			// Data 1 opens the world tab, while null or any other number opens the current map. If
			// the panels already exist the tab switches at once; otherwise OnStart applies it.
			openWorld = data != null && System.Convert.ToInt32(data) == 1;
			if (worldMap != null) showWorld(openWorld);
		}

		private void onTab(GameObject go)
		{
			// The button name picks the tab, and only "world" shows the world map.
			showWorld(go.name == "world");
		}

		private void showWorld(bool world)
		{
			worldMap.gameObject.SetActive(world);
			currentMap.gameObject.SetActive(!world);
		}

		public void dartMove(UsData vo)
		{
			currentMap.dartMove(vo);
		}

		public void teamerMove(UsData vo)
		{
			currentMap.teamerMove(vo);
		}

		public void removeIcon(long id)
		{
			currentMap.removeIcon(id);
		}

		public void mapChange(int sceneId)
		{
			currentMap.changeMap(sceneId);
		}

		public void rMapLine(List<int> list)
		{
			currentMap.rMapLine(list);
		}

		public void ChangeOK()
		{
			currentMap.changeOK();
		}

		public void rUpdateDaoBaoInfo()
		{
			currentMap.rUpdateDaoBaoInfo();
		}

		public override void destroy()
		{
			AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
			base.destroy();
		}
	}
}
