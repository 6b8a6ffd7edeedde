/*
 * Describes one item change in a bag: bag type, slot index, id, uuid, count, bind flag, optional
 * equipment extras and the source message. PLUUpdateItem pairs such a change with an index and an
 * action code.
 */
using UnityEngine;
using Proto;
using AssemblyCSharp;
using LuaInterface;


public class PackUpdateVO
{
    public int source;
    public int packType;
    public int index;
    public string id;   // 不同背包的角标可能相同，因此需要ID作为唯一键值
	public string uuid;
    public long count;
    public int bind;
    public PackEquipUpdateVO equipData;
    /// <summary>
    /// Starts at 1 for every new update unless it is changed.
    /// </summary>
    public int new_tag = 1;
    public int autoUse;
    public ProtoSuit suit;
    public float increaseHrut;
    public float reduceHurt;
    public msg.IMsg iMsg;

    /// <summary>
    /// The int count is widened into the long field, and id is left null unless it is passed in.
    /// </summary>
    public PackUpdateVO(int packType = 0, int index = 0, string id = null, int count = 0, int bind = 0)
    {
        this.packType = packType;
        this.index = index;
        this.id = id;
        this.count = count;
        this.bind = bind;
    }

    public string toString2()
    {
        // Returns a bracketed string of the five constructor fields only.
        return "[packType:" + packType + ",index:" + index + ",id:" + id + ",count:" + count + ",bind:" + bind + "]";
    }
}

public class PLUUpdateItem
{
    public int index;
    public PackUpdateVO data;
    public int action;
}
