/*
 * Plain data for one fayin's configuration. Its propertys dictionary maps a level to that level's
 * property list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FayinConfVO
{
    public int id;
    public string name;
    public string colorName;
    public string colorStr;
    public int quality;
    public int exchange;
    public Dictionary<int, List<FayinPropertyVO>> propertys;
    public int type;
    public int count = 1;
    public int fullLevel;
    public string getWay;
    public string getWayDes;
    public List<String[]> gainList;




}
