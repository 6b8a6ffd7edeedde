/*
 * ToolVO variant that starts from an existing ToolVO and adds three stats kept as strings.
 */
using UnityEngine;
public class KeepsakeVO : ToolVO
{
    /// <summary>
    /// Copies the listed ToolVO fields one by one, so any ToolVO field not named here keeps its
    /// default. proList is assigned directly rather than rebuilt. The three stat strings are stored
    /// exactly as passed, without parsing.
    /// </summary>
    public KeepsakeVO(string defence, string tenacity, string dodge, ToolVO vo)
    {
        this.packType = vo.packType;
        this.index = vo.index;
        this.id = vo.id;
        this.counts = vo.counts;
        this.url = vo.url;
        this.tooltip = vo.tooltip;
        this.bind = vo.bind;
        this.name = vo.name;
        this.goldPrice = vo.goldPrice;
        this.price = vo.price;
        this.sellMoneyType = vo.sellMoneyType;
        this.shopData = vo.shopData;
        this.mallData = vo.mallData;
        this.des = vo.des;
        this.gainDes = vo.gainDes;
        this.color = vo.color;
        this.use_lvl = vo.use_lvl;
        this.auctionData = vo.auctionData;
        this.auction = vo.auction;
        this.serverMore = vo.serverMore;
        this.overlap = vo.overlap;
        this.cannotDestroy = vo.cannotDestroy;
        this.type = vo.type;
        this.winIndex = vo.winIndex;
        this.iconId = vo.iconId;
        this.batchUse = vo.batchUse;
        this.vipType = vo.vipType;
        proList = vo.proList;
        this.defence = defence;
        this.tenacity = tenacity;
        this.dodge = dodge;
    }
    public string defence;
    public string tenacity;
    public string dodge;
}
