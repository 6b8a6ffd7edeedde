/*
 * Turns raw incoming buffers for the "M2cScene" interface into typed messages and hands each one
 * to a caller-supplied callback. The constructor registers 31 private handlers with the base class
 * at operation indices 0 to 30. Each handler decodes its buffer with rpc.Protocol.parseFromArray,
 * using the message type name as a string, and casts the result to the matching msg type. It then
 * calls the public delegate field for that operation if one is assigned, or writes a trace line if
 * not. A delegate must be assigned before its message arrives, or that message is decoded and then
 * dropped with only the trace to show for it.
 */
namespace idlrpc
{
    /// <summary>
    /// Derives from rpc.RpcObject and uses its identity, netNumber and insert members, which are
    /// set up only in the constructor here. Each operation has a public delegate type and field for
    /// the caller to fill in, and a private handler that decodes the buffer and forwards it.
    /// </summary>
    public class RPCM2cScene : rpc.RpcObject 
    {
        /// <summary>
        /// Copied into the inherited identity field by the constructor. Being a const, its value is
        /// compiled into any caller that reads it, so changing it means rebuilding those callers
        /// too.
        /// </summary>
        public const string __identity = "M2cScene";

        /// <summary>
        /// Every operation follows the same pattern: a delegate type taking the call context and
        /// the decoded message, and a public field of that type that starts out null. Plain
        /// assignment replaces any earlier callback. Using += builds a multicast delegate, so all
        /// attached callbacks run in the order they were added.
        /// </summary>
        public delegate void changeSceneHandler( rpc.Context cont, msg.PkEnterScene msg );
        /// <summary>
        /// Read only by __changeScene, which is registered at index 0. While this field is null,
        /// scene-change messages are decoded, traced and then discarded.
        /// </summary>
        public changeSceneHandler changeScene;

        public delegate void changeCombatInfoHandler( rpc.Context cont, msg.CombatInfo msg );
        public changeCombatInfoHandler changeCombatInfo;

        public delegate void enterScreenHandler( rpc.Context cont, msg.PkShowInfoArray msg );
        public enterScreenHandler enterScreen;

        public delegate void leaveScreenHandler( rpc.Context cont, msg.PkLeaveScreenInfoArray msg );
        public leaveScreenHandler leaveScreen;

        public delegate void moveHandler( rpc.Context cont, msg.PkShowMove msg );
        public moveHandler move;

        public delegate void readySkillHandler( rpc.Context cont, msg.SkillId msg );
        public readySkillHandler readySkill;

        public delegate void playSkillHandler( rpc.Context cont, msg.SkillPlay msg );
        public playSkillHandler playSkill;

        public delegate void updateHpHandler( rpc.Context cont, msg.CombatHp msg );
        public updateHpHandler updateHp;

        public delegate void updateEffectHandler( rpc.Context cont, msg.EffectList msg );
        public updateEffectHandler updateEffect;

        public delegate void updateStateHandler( rpc.Context cont, msg.ObjState msg );
        public updateStateHandler updateState;

        public delegate void updateLevelHandler( rpc.Context cont, msg.ObjLevel msg );
        public updateLevelHandler updateLevel;

        public delegate void updateHumanShowHandler( rpc.Context cont, msg.HumanShow msg );
        public updateHumanShowHandler updateHumanShow;

        /// <summary>
        /// Unlike the other fields, this delegate type and field are capitalised, and so are the
        /// handler name and trace text. Here the message type is written as msg.SkillWarning, a
        /// name it shares with the field.
        /// </summary>
        public delegate void SkillWarningHandler( rpc.Context cont, msg.SkillWarning msg );
        public SkillWarningHandler SkillWarning;

        public delegate void SkillWarningResultHandler( rpc.Context cont, msg.SkillWarningResult msg );
        public SkillWarningResultHandler SkillWarningResult;

        public delegate void updateSceneBranchHandler( rpc.Context cont, msg.SceneBranch msg );
        public updateSceneBranchHandler updateSceneBranch;

        public delegate void updatePkModeHandler( rpc.Context cont, msg.PkMode msg );
        public updatePkModeHandler updatePkMode;

        public delegate void eventDeadHandler( rpc.Context cont, msg.RelivePanel msg );
        public eventDeadHandler eventDead;

        public delegate void updateCombatAttrHandler( rpc.Context cont, msg.CombatAttr msg );
        public updateCombatAttrHandler updateCombatAttr;

        public delegate void updateBossDropOwnerHandler( rpc.Context cont, msg.BossDropOwnerInfo msg );
        public updateBossDropOwnerHandler updateBossDropOwner;

        public delegate void updateThunderstreakHandler( rpc.Context cont, msg.Thunderstreak msg );
        public updateThunderstreakHandler updateThunderstreak;

        public delegate void updateAttackSpeedHandler( rpc.Context cont, msg.ObjAttackSpeed msg );
        public updateAttackSpeedHandler updateAttackSpeed;

        public delegate void updateObjAttrHandler( rpc.Context cont, msg.ObjAttr msg );
        public updateObjAttrHandler updateObjAttr;

        public delegate void updateAttackObjHandler( rpc.Context cont, msg.ObjArray msg );
        public updateAttackObjHandler updateAttackObj;

        public delegate void eventBeAttackHandler( rpc.Context cont, msg.ObjId msg );
        public eventBeAttackHandler eventBeAttack;

        /// <summary>
        /// The payload is the general msg.Int type, decoded under the name "Int". The field name
        /// keeps its spelling, and the handler and trace text use the same spelling.
        /// </summary>
        public delegate void eventRmoveProtectedHandler( rpc.Context cont, msg.Int msg );
        public eventRmoveProtectedHandler eventRmoveProtected;

        public delegate void updateBoxOwnerHandler( rpc.Context cont, msg.BoxOwnerUpdate msg );
        public updateBoxOwnerHandler updateBoxOwner;

        public delegate void updateBoxTimeHandler( rpc.Context cont, msg.BoxTimeUpdate msg );
        public updateBoxTimeHandler updateBoxTime;

        public delegate void updateAttrSelfHandler( rpc.Context cont, msg.SelfAttr msg );
        public updateAttrSelfHandler updateAttrSelf;

        public delegate void playFireworksHandler( rpc.Context cont, msg.SceneFireworksInfo msg );
        public playFireworksHandler playFireworks;

        public delegate void updateSkillCdHandler( rpc.Context cont, msg.SkillCD msg );
        public updateSkillCdHandler updateSkillCd;

        public delegate void updatePersionalRobHandler( rpc.Context cont, msg.PersionalRob msg );
        public updatePersionalRobHandler updatePersionalRob;

        /// <summary>
        /// Sets up the identity and network number, then fills the operation table. Every
        /// RPCM2cScene instance gets its own table entries, each pointing at that instance's
        /// private handlers, so the delegates called are the ones on that same instance.
        /// </summary>
        public RPCM2cScene()
        {
            identity = __identity;
            // The two numbers are passed straight to rpc.NetInfo.NET_NUMBER_toStruct, and its
            // result is stored in the inherited netNumber field.
            netNumber = rpc.NetInfo.NET_NUMBER_toStruct( 31, 1 ); // M2cScene

            // Indices 0 to 30 are contiguous and follow the order in which the delegate fields are
            // declared. Each index must stay tied to the handler that decodes the right message
            // type. If two entries were swapped, a buffer would be parsed under the wrong type
            // name or fail its cast. The first OperInfo argument is null in all 31 entries.
            insert( 0, new rpc.OperInfo( null, new rpc.RemoteHandler(__changeScene) ) );
            insert( 1, new rpc.OperInfo( null, new rpc.RemoteHandler(__changeCombatInfo) ) );
            insert( 2, new rpc.OperInfo( null, new rpc.RemoteHandler(__enterScreen) ) );
            insert( 3, new rpc.OperInfo( null, new rpc.RemoteHandler(__leaveScreen) ) );
            insert( 4, new rpc.OperInfo( null, new rpc.RemoteHandler(__move) ) );
            insert( 5, new rpc.OperInfo( null, new rpc.RemoteHandler(__readySkill) ) );
            insert( 6, new rpc.OperInfo( null, new rpc.RemoteHandler(__playSkill) ) );
            insert( 7, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateHp) ) );
            insert( 8, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateEffect) ) );
            insert( 9, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateState) ) );
            insert( 10, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateLevel) ) );
            insert( 11, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateHumanShow) ) );
            insert( 12, new rpc.OperInfo( null, new rpc.RemoteHandler(__SkillWarning) ) );
            insert( 13, new rpc.OperInfo( null, new rpc.RemoteHandler(__SkillWarningResult) ) );
            insert( 14, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateSceneBranch) ) );
            insert( 15, new rpc.OperInfo( null, new rpc.RemoteHandler(__updatePkMode) ) );
            insert( 16, new rpc.OperInfo( null, new rpc.RemoteHandler(__eventDead) ) );
            insert( 17, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateCombatAttr) ) );
            insert( 18, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateBossDropOwner) ) );
            insert( 19, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateThunderstreak) ) );
            insert( 20, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateAttackSpeed) ) );
            insert( 21, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateObjAttr) ) );
            insert( 22, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateAttackObj) ) );
            insert( 23, new rpc.OperInfo( null, new rpc.RemoteHandler(__eventBeAttack) ) );
            insert( 24, new rpc.OperInfo( null, new rpc.RemoteHandler(__eventRmoveProtected) ) );
            insert( 25, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateBoxOwner) ) );
            insert( 26, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateBoxTime) ) );
            insert( 27, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateAttrSelf) ) );
            insert( 28, new rpc.OperInfo( null, new rpc.RemoteHandler(__playFireworks) ) );
            insert( 29, new rpc.OperInfo( null, new rpc.RemoteHandler(__updateSkillCd) ) );
            // Index 30 is the last slot. A new operation would need its own delegate, a handler
            // and an insert here at the next free index.
            insert( 30, new rpc.OperInfo( null, new rpc.RemoteHandler(__updatePersionalRob) ) );
        }
        
        /// <summary>
        /// Shows the shape all 31 handlers share. First it decodes the buffer, then it casts the
        /// result to msg.PkEnterScene, and only then does it check the delegate. Decoding therefore
        /// happens even when nothing will read the result. If parseFromArray returns an object of
        /// another type, the explicit cast throws InvalidCastException. If it returns null, the
        /// cast passes null through to the callback.
        /// </summary>
        private int __changeScene( rpc.Context cont, rpc.ByteArray buf )
        {
            // The string must match the message type name exactly, since it is the only thing
            // telling the parser which type to build. The cast that follows must name that same
            // type.
            msg.PkEnterScene p = (msg.PkEnterScene)rpc.Protocol.parseFromArray("PkEnterScene", buf);
            // This null check stops a NullReferenceException when no callback has been assigned.
            // Without it, calling the unassigned delegate would throw.
            if ( changeScene != null )
            {
                changeScene( cont, p );
            }
            else
            {
                // When no callback is assigned, the only result is this trace through
                // rpc.ObjectMgr.trace, and the decoded message is thrown away.
                rpc.ObjectMgr.trace("function changeScene must override!");
            }

            // The handler returns 0 on every path, including when the callback is missing. Any
            // exception thrown by the parse, the cast or the callback goes straight out of the
            // handler, because nothing here catches it.
            return 0;
        }
        /// <summary>
        /// Registered at index 1. It decodes the buffer as "CombatInfo" and forwards the result to
        /// changeCombatInfo.
        /// </summary>
        private int __changeCombatInfo( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.CombatInfo p = (msg.CombatInfo)rpc.Protocol.parseFromArray("CombatInfo", buf);
            if ( changeCombatInfo != null )
            {
                changeCombatInfo( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function changeCombatInfo must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 2. The payload is a msg.PkShowInfoArray, and the whole array goes to
        /// enterScreen in a single callback.
        /// </summary>
        private int __enterScreen( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.PkShowInfoArray p = (msg.PkShowInfoArray)rpc.Protocol.parseFromArray("PkShowInfoArray", buf);
            if ( enterScreen != null )
            {
                enterScreen( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function enterScreen must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 3. It decodes a msg.PkLeaveScreenInfoArray for leaveScreen and
        /// follows the same steps as enterScreen.
        /// </summary>
        private int __leaveScreen( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.PkLeaveScreenInfoArray p = (msg.PkLeaveScreenInfoArray)rpc.Protocol.parseFromArray("PkLeaveScreenInfoArray", buf);
            if ( leaveScreen != null )
            {
                leaveScreen( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function leaveScreen must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 4. A buffer for this slot is decoded as "PkShowMove" and handed to
        /// move, or traced if move is null.
        /// </summary>
        private int __move( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.PkShowMove p = (msg.PkShowMove)rpc.Protocol.parseFromArray("PkShowMove", buf);
            if ( move != null )
            {
                move( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function move must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 5. The payload type is msg.SkillId, decoded under the name
        /// "SkillId".
        /// </summary>
        private int __readySkill( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.SkillId p = (msg.SkillId)rpc.Protocol.parseFromArray("SkillId", buf);
            if ( readySkill != null )
            {
                readySkill( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function readySkill must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 6. It decodes a msg.SkillPlay and forwards it to playSkill.
        /// </summary>
        private int __playSkill( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.SkillPlay p = (msg.SkillPlay)rpc.Protocol.parseFromArray("SkillPlay", buf);
            if ( playSkill != null )
            {
                playSkill( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function playSkill must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 7. It decodes a msg.CombatHp and forwards it to updateHp.
        /// </summary>
        private int __updateHp( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.CombatHp p = (msg.CombatHp)rpc.Protocol.parseFromArray("CombatHp", buf);
            if ( updateHp != null )
            {
                updateHp( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateHp must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 8. It decodes a msg.EffectList and forwards it to updateEffect.
        /// </summary>
        private int __updateEffect( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.EffectList p = (msg.EffectList)rpc.Protocol.parseFromArray("EffectList", buf);
            if ( updateEffect != null )
            {
                updateEffect( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateEffect must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 9. It decodes a msg.ObjState and forwards it to updateState.
        /// </summary>
        private int __updateState( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.ObjState p = (msg.ObjState)rpc.Protocol.parseFromArray("ObjState", buf);
            if ( updateState != null )
            {
                updateState( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateState must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 10. It decodes a msg.ObjLevel and forwards it to updateLevel.
        /// </summary>
        private int __updateLevel( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.ObjLevel p = (msg.ObjLevel)rpc.Protocol.parseFromArray("ObjLevel", buf);
            if ( updateLevel != null )
            {
                updateLevel( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateLevel must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 11. It decodes a msg.HumanShow and forwards it to updateHumanShow.
        /// </summary>
        private int __updateHumanShow( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.HumanShow p = (msg.HumanShow)rpc.Protocol.parseFromArray("HumanShow", buf);
            if ( updateHumanShow != null )
            {
                updateHumanShow( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateHumanShow must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 12. The handler, the parse name, the cast type and the field all use
        /// the capitalised name SkillWarning.
        /// </summary>
        private int __SkillWarning( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.SkillWarning p = (msg.SkillWarning)rpc.Protocol.parseFromArray("SkillWarning", buf);
            if ( SkillWarning != null )
            {
                SkillWarning( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function SkillWarning must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 13. It decodes a msg.SkillWarningResult under that exact name and
        /// forwards it to SkillWarningResult.
        /// </summary>
        private int __SkillWarningResult( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.SkillWarningResult p = (msg.SkillWarningResult)rpc.Protocol.parseFromArray("SkillWarningResult", buf);
            if ( SkillWarningResult != null )
            {
                SkillWarningResult( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function SkillWarningResult must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 14. It decodes a msg.SceneBranch and forwards it to
        /// updateSceneBranch.
        /// </summary>
        private int __updateSceneBranch( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.SceneBranch p = (msg.SceneBranch)rpc.Protocol.parseFromArray("SceneBranch", buf);
            if ( updateSceneBranch != null )
            {
                updateSceneBranch( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateSceneBranch must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 15. It decodes a msg.PkMode and forwards it to updatePkMode.
        /// </summary>
        private int __updatePkMode( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.PkMode p = (msg.PkMode)rpc.Protocol.parseFromArray("PkMode", buf);
            if ( updatePkMode != null )
            {
                updatePkMode( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updatePkMode must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 16. The payload type is msg.RelivePanel even though the field is
        /// named eventDead, so the parse string is "RelivePanel".
        /// </summary>
        private int __eventDead( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.RelivePanel p = (msg.RelivePanel)rpc.Protocol.parseFromArray("RelivePanel", buf);
            if ( eventDead != null )
            {
                eventDead( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function eventDead must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 17. It decodes a msg.CombatAttr and forwards it to updateCombatAttr.
        /// </summary>
        private int __updateCombatAttr( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.CombatAttr p = (msg.CombatAttr)rpc.Protocol.parseFromArray("CombatAttr", buf);
            if ( updateCombatAttr != null )
            {
                updateCombatAttr( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateCombatAttr must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 18. It decodes a msg.BossDropOwnerInfo and forwards it to
        /// updateBossDropOwner.
        /// </summary>
        private int __updateBossDropOwner( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.BossDropOwnerInfo p = (msg.BossDropOwnerInfo)rpc.Protocol.parseFromArray("BossDropOwnerInfo", buf);
            if ( updateBossDropOwner != null )
            {
                updateBossDropOwner( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateBossDropOwner must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 19. It decodes a msg.Thunderstreak and forwards it to
        /// updateThunderstreak.
        /// </summary>
        private int __updateThunderstreak( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.Thunderstreak p = (msg.Thunderstreak)rpc.Protocol.parseFromArray("Thunderstreak", buf);
            if ( updateThunderstreak != null )
            {
                updateThunderstreak( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateThunderstreak must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 20. It decodes a msg.ObjAttackSpeed and forwards it to
        /// updateAttackSpeed.
        /// </summary>
        private int __updateAttackSpeed( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.ObjAttackSpeed p = (msg.ObjAttackSpeed)rpc.Protocol.parseFromArray("ObjAttackSpeed", buf);
            if ( updateAttackSpeed != null )
            {
                updateAttackSpeed( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateAttackSpeed must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 21. It decodes a msg.ObjAttr and forwards it to updateObjAttr.
        /// </summary>
        private int __updateObjAttr( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.ObjAttr p = (msg.ObjAttr)rpc.Protocol.parseFromArray("ObjAttr", buf);
            if ( updateObjAttr != null )
            {
                updateObjAttr( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateObjAttr must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 22. The payload is a msg.ObjArray, passed whole to updateAttackObj.
        /// </summary>
        private int __updateAttackObj( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.ObjArray p = (msg.ObjArray)rpc.Protocol.parseFromArray("ObjArray", buf);
            if ( updateAttackObj != null )
            {
                updateAttackObj( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateAttackObj must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 23. The payload is a msg.ObjId, decoded under the name "ObjId", for
        /// eventBeAttack.
        /// </summary>
        private int __eventBeAttack( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.ObjId p = (msg.ObjId)rpc.Protocol.parseFromArray("ObjId", buf);
            if ( eventBeAttack != null )
            {
                eventBeAttack( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function eventBeAttack must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 24. It decodes under the general name "Int" and casts to msg.Int.
        /// Any callback attached to eventRmoveProtected receives that value.
        /// </summary>
        private int __eventRmoveProtected( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.Int p = (msg.Int)rpc.Protocol.parseFromArray("Int", buf);
            if ( eventRmoveProtected != null )
            {
                eventRmoveProtected( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function eventRmoveProtected must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 25. It decodes a msg.BoxOwnerUpdate and forwards it to
        /// updateBoxOwner.
        /// </summary>
        private int __updateBoxOwner( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.BoxOwnerUpdate p = (msg.BoxOwnerUpdate)rpc.Protocol.parseFromArray("BoxOwnerUpdate", buf);
            if ( updateBoxOwner != null )
            {
                updateBoxOwner( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateBoxOwner must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 26. It decodes a msg.BoxTimeUpdate and forwards it to updateBoxTime.
        /// </summary>
        private int __updateBoxTime( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.BoxTimeUpdate p = (msg.BoxTimeUpdate)rpc.Protocol.parseFromArray("BoxTimeUpdate", buf);
            if ( updateBoxTime != null )
            {
                updateBoxTime( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateBoxTime must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 27. The message type is msg.SelfAttr, while the field is named
        /// updateAttrSelf, with the words in the other order.
        /// </summary>
        private int __updateAttrSelf( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.SelfAttr p = (msg.SelfAttr)rpc.Protocol.parseFromArray("SelfAttr", buf);
            if ( updateAttrSelf != null )
            {
                updateAttrSelf( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateAttrSelf must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 28. It decodes a msg.SceneFireworksInfo and forwards it to
        /// playFireworks.
        /// </summary>
        private int __playFireworks( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.SceneFireworksInfo p = (msg.SceneFireworksInfo)rpc.Protocol.parseFromArray("SceneFireworksInfo", buf);
            if ( playFireworks != null )
            {
                playFireworks( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function playFireworks must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 29. The parse name "SkillCD" ends in capitals, but the field name
        /// updateSkillCd does not.
        /// </summary>
        private int __updateSkillCd( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.SkillCD p = (msg.SkillCD)rpc.Protocol.parseFromArray("SkillCD", buf);
            if ( updateSkillCd != null )
            {
                updateSkillCd( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updateSkillCd must override!");
            }

            return 0;
        }
        /// <summary>
        /// Registered at index 30, the last slot. It decodes a msg.PersionalRob under that spelling
        /// and forwards it to updatePersionalRob. Like every handler here, it returns 0 whether or
        /// not a callback is assigned.
        /// </summary>
        private int __updatePersionalRob( rpc.Context cont, rpc.ByteArray buf )
        {
            msg.PersionalRob p = (msg.PersionalRob)rpc.Protocol.parseFromArray("PersionalRob", buf);
            if ( updatePersionalRob != null )
            {
                updatePersionalRob( cont, p );
            }
            else
            {
                rpc.ObjectMgr.trace("function updatePersionalRob must override!");
            }

            return 0;
        }

    }
}
