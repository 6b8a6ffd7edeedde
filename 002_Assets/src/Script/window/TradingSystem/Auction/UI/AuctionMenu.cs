using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 拍卖行 一级菜单
/// </summary>
public class OneAictionMenu
{
    public int id;
    public string name;
    public UISprite sprite;
    /// <summary>
    /// Second-level entries under this menu; twoMenuInfo is the GameObject that shows them.
    /// </summary>
    public List<TwoAuctionMenu> twoMenu;
    public GameObject twoMenuInfo;//二级菜单 gameobject
}

/// <summary>
/// 拍卖行 二级菜单 武器的类型 
/// </summary>
public class TwoAuctionMenu
{
    public int id;
    public string name;
    public ToolVO Item;
}
