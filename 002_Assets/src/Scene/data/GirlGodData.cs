/*
 * Entity data of kind GirlGodId in the mounts category, with an owner id, a self flag and optional
 * mount data.
 */
using UnityEngine;

public class GirlGodData : AssemblyCSharp.AnData
{
    public int Mountsid = 0;
    public long ownerId;
    public bool self;
    public AssemblyCSharp.MountsData mountsData;

    public GirlGodData()
    {
        kind = AssemblyCSharp.AnKind.GirlGodId;
        category = AnCategory.MOUNTS;
    }
}
