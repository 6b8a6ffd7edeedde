/*
 * Creating an instance wires up the rpc object registry. It first sets a LuaRpc as
 * ObjectMgr.luaRpc, then registers three objects bound to the AuctionConnection session, then
 * registers the rest by name without a session. Each key is paired with a new instance of the
 * class named RPC followed by that exact key. All the work happens in the constructor, so
 * constructing the class is the registration step.
 */
using UnityEngine;
using rpc;
using idlrpc;

namespace AssemblyCSharp
{
/// <summary>
/// Has no fields and no other public members; its only effect is the global registration done by
/// the constructor.
/// </summary>
class InitRpcObject
{
    /// <summary>
    /// luaRpc is assigned before any object is registered, and the auction objects are registered
    /// before the rest.
    /// </summary>
    public InitRpcObject()
    {
        ObjectMgr.luaRpc = new LuaRpc();
        initAuctionRPC();

        // From here on registerObject is called with two arguments, unlike initAuctionRPC, so
        // these objects are not given the auction session.
        ObjectMgr.registerObject("L2CLogin", new RPCL2CLogin());
        ObjectMgr.registerObject("CGLogin", new RPCCGLogin());
        ObjectMgr.registerObject("L2CLogin", new RPCL2CLogin());
        ObjectMgr.registerObject("CUHuman", new RPCCUHuman());
        ObjectMgr.registerObject("M2cScene", new RPCM2cScene());
        ObjectMgr.registerObject("C2mScene", new RPCC2mScene());
        ObjectMgr.registerObject("C2UBagControl", new RPCC2UBagControl());
        // Keys keep their exact casing, such as lower-case letters in M2cScene, C2mScene, C2uTeam
        // and U2cEmail. Each key differs from its class name only by the RPC prefix, so renaming
        // one means renaming both.
        ObjectMgr.registerObject("U2CBagControl", new RPCU2CBagControl ());

        ObjectMgr.registerObject("C2tChat", new RPCC2tChat());
        ObjectMgr.registerObject("T2cChat", new RPCT2cChat());
        ObjectMgr.registerObject("UCHuman", new RPCUCHuman());
        ObjectMgr.registerObject("U2CTreasure", new RPCU2CTreasure());
        ObjectMgr.registerObject("C2UTreasure", new RPCC2UTreasure());
        
        ObjectMgr.registerObject("C2UTask", new RPCC2UTask());
        ObjectMgr.registerObject("U2CTask", new RPCU2CTask());
        
        // Only C2UEquip is registered here; its U2CEquip counterpart is registered further down,
        // after the Fashion pair.
        ObjectMgr.registerObject("C2UEquip", new RPCC2UEquip());

        ObjectMgr.registerObject("M2cCopy", new RPCM2cCopy());
        ObjectMgr.registerObject("C2mCopy", new RPCC2mCopy());
        ObjectMgr.registerObject("C2UCopy", new RPCC2UCopy());
        ObjectMgr.registerObject("U2CCopy", new RPCU2CCopy());

        
        ObjectMgr.registerObject("C2UDaily", new RPCC2UDaily());
        // The counterpart of C2UDaily is registered under U2CDailyEx, not U2CDaily.
        ObjectMgr.registerObject("U2CDailyEx", new RPCU2CDailyEx());

        ObjectMgr.registerObject("C2UMall", new RPCC2UMall());
        ObjectMgr.registerObject("U2CMall", new RPCU2CMall());

        
        ObjectMgr.registerObject("C2uTeam", new RPCC2uTeam());
        ObjectMgr.registerObject("U2cTeam", new RPCU2cTeam());

        ObjectMgr.registerObject("C2USkill", new RPCC2USkill());
        ObjectMgr.registerObject("U2CSkill", new RPCU2CSkill());
        ObjectMgr.registerObject("C2UFashion", new RPCC2UFashion());
        ObjectMgr.registerObject("U2CFashion", new RPCU2CFashion());

        ObjectMgr.registerObject("U2CEquip", new RPCU2CEquip());

        
        ObjectMgr.registerObject("C2URide", new RPCC2URide());
        ObjectMgr.registerObject("U2CRide", new RPCU2CRide());
        ObjectMgr.registerObject("C2UNewRide", new RPCC2UNewRide());
        ObjectMgr.registerObject("U2CNewRide", new RPCU2CNewRide());

        ObjectMgr.registerObject("U2CShenhun", new RPCU2CShenhun());
        ObjectMgr.registerObject("C2UShenhun", new RPCC2UShenhun());
        // C2UOffline is registered here, while U2COffline comes later, after C2UStrengThen.
        ObjectMgr.registerObject("C2UOffline", new RPCC2UOffline());

        ObjectMgr.registerObject("C2UShenbing", new RPCC2UShenbing());
        ObjectMgr.registerObject("U2CShenbing", new RPCU2CShenbing());

        ObjectMgr.registerObject("C2UFayin", new RPCC2UFayin());
        ObjectMgr.registerObject("U2CFayin", new RPCU2CFayin());

        ObjectMgr.registerObject("C2UFaction", new RPCC2UFaction());
        ObjectMgr.registerObject("U2CFaction", new RPCU2CFaction());

        
        ObjectMgr.registerObject("C2URecharge", new RPCC2URecharge());
        ObjectMgr.registerObject("U2CRecharge", new RPCU2CRecharge());

        ObjectMgr.registerObject("C2uEmail", new RPCC2uEmail());
        ObjectMgr.registerObject("U2cEmail", new RPCU2cEmail());

        ObjectMgr.registerObject("C2URank", new RPCC2URank());
        ObjectMgr.registerObject("U2CRank", new RPCU2CRank());

        ObjectMgr.registerObject("C2UTitle", new RPCC2UTitle());
        ObjectMgr.registerObject("U2CTitle", new RPCU2CTitle());

        // C2UTrade has no U2CTrade counterpart in this list; the other trade objects registered
        // here belong to the auction session.
        ObjectMgr.registerObject("C2UTrade", new RPCC2UTrade());
        ObjectMgr.registerObject("C2UChangeOcc", new RPCC2UChangeOcc());
        ObjectMgr.registerObject("U2CChangeOcc", new RPCU2CChangeOcc());

        ObjectMgr.registerObject("C2UDesignation", new RPCC2UDesignation());
        ObjectMgr.registerObject("U2CDesignation", new RPCU2CDesignation());

        ObjectMgr.registerObject("C2UInvest", new RPCC2UInvest ());
        ObjectMgr.registerObject("U2CInvest", new RPCU2CInvest ());

        ObjectMgr.registerObject("C2UFixedActivity", new RPCC2UFixedActivity());
        ObjectMgr.registerObject("U2CFixedActivity", new RPCU2CFixedActivity());
        // C2UStrengThen is registered on its own, with no U2C counterpart in this list.
        ObjectMgr.registerObject("C2UStrengThen", new RPCC2UStrengThen());

        ObjectMgr.registerObject("U2COffline", new RPCU2COffline());

        // C2UArena, C2USampleItem, C2UGoldPoint and C2USynthetic are each registered without a U2C
        // counterpart.
        ObjectMgr.registerObject("C2UArena", new RPCC2UArena());

        ObjectMgr.registerObject("C2UPersonalBattle", new RPCC2UPersonalBattle());
        ObjectMgr.registerObject("U2CPersonalBattle", new RPCU2CPersonalBattle());

        ObjectMgr.registerObject("C2USampleItem", new RPCC2USampleItem());

        ObjectMgr.registerObject("C2UFriend", new RPCC2UFriend());
        ObjectMgr.registerObject("U2CFriend", new RPCU2CFriend());

        ObjectMgr.registerObject("C2UActivity", new RPCC2UActivity());
        ObjectMgr.registerObject("U2CActivity", new RPCU2CActivity());

        ObjectMgr.registerObject("C2UAchievement", new RPCC2UAchievement());
        ObjectMgr.registerObject("U2CAchievement", new RPCU2CAchievement());

        ObjectMgr.registerObject("C2UUseBox", new RPCC2UUseBox());
        ObjectMgr.registerObject("U2CUseBox", new RPCU2CUseBox());

        ObjectMgr.registerObject("C2UFlag", new RPCC2UFlag());
        ObjectMgr.registerObject("U2CFlag", new RPCU2CFlag());
        ObjectMgr.registerObject("C2UAnswer", new RPCC2UAnswer());
        ObjectMgr.registerObject("U2CAnswer", new RPCU2CAnswer());

        ObjectMgr.registerObject("C2UGoldPoint", new RPCC2UGoldPoint());
        ObjectMgr.registerObject("C2UFestival", new RPCC2UFestival());
        ObjectMgr.registerObject("U2CFestival", new RPCU2CFestival());

        ObjectMgr.registerObject("C2UParty", new RPCC2UParty());
        ObjectMgr.registerObject("U2CParty", new RPCU2CParty());

        ObjectMgr.registerObject("C2USynthetic", new RPCC2USynthetic());

        ObjectMgr.registerObject("C2UFeedBack", new RPCC2UFeedBack());
        ObjectMgr.registerObject("U2CFeedBack", new RPCU2CFeedBack());

        ObjectMgr.registerObject("C2URedPacket", new RPCC2URedPacket());
        ObjectMgr.registerObject("U2CRedPacket", new RPCU2CRedPacket());

        ObjectMgr.registerObject("C2URedPoint", new RPCC2URedPoint());
        ObjectMgr.registerObject("U2CRedPoint", new RPCU2CRedPoint());

        ObjectMgr.registerObject("C2UFindDiff", new RPCC2UFindDiff());
        ObjectMgr.registerObject("U2CFindDiff", new RPCU2CFindDiff());

        ObjectMgr.registerObject("C2UDownRes", new RPCC2UDownRes());
        ObjectMgr.registerObject("U2CDownRes", new RPCU2CDownRes());

        ObjectMgr.registerObject("C2UBeast", new RPCC2UBeast());
        ObjectMgr.registerObject("U2CBeast", new RPCU2CBeast());

        ObjectMgr.registerObject("C2UMarry", new RPCC2UMarry());
        // The counterpart key here is U2CMarry2, so the two names in this pair do not share a
        // suffix.
        ObjectMgr.registerObject("U2CMarry2", new RPCU2CMarry2());

        ObjectMgr.registerObject("C2UInborn", new RPCC2UInborn());
        ObjectMgr.registerObject("U2CInborn", new RPCU2CInborn());

        ObjectMgr.registerObject("C2UAllPvp", new RPCC2UAllPvp());
        ObjectMgr.registerObject("U2CAllPvp", new RPCU2CAllPvp());


        ObjectMgr.registerObject("C2UWorldServer", new RPCC2UWorldServer());
        ObjectMgr.registerObject("U2CWorldServer", new RPCU2CWorldServer());

        ObjectMgr.registerObject("C2UYuanShen", new RPCC2UYuanShen());
        ObjectMgr.registerObject("U2CYuanShen", new RPCU2CYuanShen());

        ObjectMgr.registerObject("C2UMember", new RPCC2UMember());
        ObjectMgr.registerObject("U2CMember", new RPCU2CMember());
	}

    /// <summary>
    /// Each line calls AuctionConnection.instance() and passes its session, binding these three
    /// objects to that connection rather than to the main one. AuctionConnection must therefore be
    /// able to produce a session when InitRpcObject is constructed.
    /// </summary>
    private void initAuctionRPC()
    {
        ObjectMgr.registerObject("C2TgLogin", new RPCC2TgLogin(), AuctionConnection.instance().session);
        ObjectMgr.registerObject("C2TsTrade", new RPCC2TsTrade(), AuctionConnection.instance().session);
        ObjectMgr.registerObject("C2TrTrade", new RPCC2TrTrade(), AuctionConnection.instance().session);
    }
}
}
