/*
 * Handles server traffic for the artifact feature through RPC stubs that are looked up by name.
 * The s-methods send requests, each with 10 as the last argument. Replies and server pushes come
 * back through the delegates wired in the constructor. Full data (getSB) and per-kind pushes
 * become ArtifactVO objects, are handed to ArtifactManager, and are followed by a red-point
 * refresh. Failed exp requests are forwarded as an rArtifactAddExp notification carrying the code.
 */
using UnityEngine;

using msg;
using PureMVC.Patterns;
using AssemblyCSharp;
using rpc;
using idlrpc;

public class ArtifactProxy : Proxy
{
    public new static string NAME = "ArtifactProxy";
    private RPCC2UShenbing C2UShenbing;
    private RPCU2CShenbing U2CShenbing;

    /// <summary>
    /// If either lookup does not yield the expected type, 'as' gives null and the delegate
    /// assignments below throw a NullReferenceException.
    /// </summary>
    public ArtifactProxy() : base(NAME, null)
    {
        C2UShenbing = ObjectMgr.getRegisterBy("C2UShenbing") as RPCC2UShenbing;
        U2CShenbing = ObjectMgr.getRegisterBy("U2CShenbing") as RPCU2CShenbing;

        C2UShenbing.addSBExp_response = rAddSBExp;
        C2UShenbing.autoAddSBExp_response = rAutoAddSBExp;
        C2UShenbing.getSB_response = rGetSB;
        C2UShenbing.openSB_response = rOpenSB;

        U2CShenbing.updateAttackSB = UpdateAttackSB;
        U2CShenbing.updateHpSB = UpdateHpSB;
        U2CShenbing.updateCritSB = UpdateCritSB;
    }

    /// <summary>
    /// A zero code sends nothing. Any other code goes through ArtifactMediator to
    /// ArtifactWindow.buyItem.
    /// </summary>
    private void rAutoAddSBExp(RetCode msg)
    {
        if (msg.code == 0)
        {
        }
        else
        {
            AppFacade.getInstance().SendNotification("rArtifactAddExp", msg.code);
        }
    }

    public void sOpenSB(Int msg)
    {
        C2UShenbing.openSB_async(msg, 10);
    }
    private void rOpenSB(RetCode msg)
    {
        if (msg.code != 0)
        {
        }
    }

    public void sGetSB()
    {
        C2UShenbing.getSB_async(10);
    }
    /// <summary>
    /// A non-zero code drops the whole reply and keeps the previous data. Each kind is stored and
    /// notified on its own, and red points are computed once after all three are stored.
    /// </summary>
    private void rGetSB(shenbingInfo msg)
    {
        if(msg.code != 0)
        {
            return;
        }
        ArtifactVO atkVo = parseShenBing(msg.attackSB);
        ArtifactVO artVo = parseShenBing(msg.critSB);
        ArtifactVO hpvo = parseShenBing(msg.hpSB);
        ArtifactManager.GetInstance().SetDataHP(hpvo);
        ArtifactManager.GetInstance().SetDataCrit(artVo);
        ArtifactManager.GetInstance().SetDataAttack(atkVo);
        ArtifactManager.GetInstance().checkred();
    }

    public void sAddSBExp(addShenbingExp addExp)
    {
        C2UShenbing.addSBExp_async(addExp, 10);
    }
    /// <summary>
    /// Wraps the index in the Int message type that the stub expects.
    /// </summary>
    public void sAutoAddSBExp(int index)
    {
        DebugManager.Log("sAutoAddSBExp");
        Int val = new Int();
        val.val = index;
        C2UShenbing.autoAddSBExp_async(val, 10);
    }
    private void rAddSBExp(RetCode msg)
    {
        if (msg.code == 0)
        {
        }
        else
        {
            AppFacade.getInstance().SendNotification("rArtifactAddExp", msg.code);
        }
    }

    /// <summary>
    /// A push for one kind rebuilds the VO from the server stats only. SetDataCrit then adds the
    /// config fields again, and checkred updates the red points.
    /// </summary>
    private void UpdateCritSB(Context cont, shenbing msg)
    {
        ArtifactVO vo = parseShenBing(msg);
        ArtifactManager.GetInstance().SetDataCrit(vo);
        ArtifactManager.GetInstance().checkred();
    }

    private void UpdateHpSB(Context cont, shenbing msg)
    {
        ArtifactVO vo = parseShenBing(msg);
        ArtifactManager.GetInstance().SetDataHP(vo);
        ArtifactManager.GetInstance().checkred();
    }

    private void UpdateAttackSB(Context cont, shenbing msg)
    {
        ArtifactVO vo = parseShenBing(msg);
        ArtifactManager.GetInstance().SetDataAttack(vo);
        ArtifactManager.GetInstance().checkred();
    }
    /// <summary>
    /// Copies the server stats into a new VO. All fields except crit use explicit int casts; crit
    /// stays double. nextAttr is copied into the next* fields the same way. No config fields are
    /// set here.
    /// </summary>
    private ArtifactVO parseShenBing(shenbing msg)
    {
        ArtifactVO vo = new ArtifactVO();
        vo.exp = (int)msg.exp;
        vo.totalExp = (int)msg.maxExp;
        vo.grade = (int)msg.grade;

        vo.attack = (int)msg.attr.attack;
        vo.hp = (int)msg.attr.hp;
        vo.crit = msg.attr.crit;
        vo.critHurt = (int)msg.attr.critHurt;

        vo.nextAttack = (int)msg.nextAttr.attack;
        vo.nextHp = (int)msg.nextAttr.hp;
        vo.nextCrit = msg.nextAttr.crit;
        vo.nextCritHurt = (int)msg.nextAttr.critHurt;
        return vo;
    }
}
