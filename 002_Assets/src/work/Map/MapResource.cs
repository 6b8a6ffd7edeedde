/*
 * Shared cache of parsed MapData keyed by mapId, created on the first getInstace call. getMapData
 * returns null for unknown ids.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
    class MapResource
    {

        private static MapResource _instance;

        private Dictionary<int, MapData> _mapDataDic = new Dictionary<int, MapData>();

        public static MapResource getInstace()
        {
            if (_instance == null) 
                _instance = new MapResource();
            return _instance;
        }

        public MapData getMapData(int mapId)
        {
            if (_mapDataDic.ContainsKey(mapId))
            {
                return _mapDataDic[mapId];
            }
            else
            {
                return null;
            }
        }

        public void addMapData(MapData mapData)
        {
            // An existing entry with the same mapId is replaced; mapId must be set beforehand
            // because MapData.read does not set it.
            _mapDataDic[mapData.mapId] = mapData;
        }

    }
}
