/*
 * Exposes a client-side proxy for a remote object whose identity is "CUHuman". The proxy offers 35
 * numbered operations, each sent by a public _async method through the inherited __async call. The
 * constructor fills a table that binds each operation index to an OperInfo holding this instance's
 * private response and exception callbacks, so the index an _async method passes and the slot
 * filled in the constructor must agree. A response callback decodes the reply bytes into a message
 * type named by a string, hands the message to ObjectMgr.response, then forwards it to a public
 * delegate field. An exception callback forwards the integer error code the same way. Callers
 * should assign the delegate fields before a reply is dispatched; otherwise the result is only
 * traced.
 */
using System;
using rpc;
using Object = rpc.RpcObject;
namespace idlrpc
{
    /// <summary>
    /// Derives from rpc.RpcObject and relies on its identity, netNumber, insert and __async
    /// members. Nothing here carries the override keyword, so all per-operation behaviour comes
    /// from the table the constructor builds and the delegate fields declared below.
    /// </summary>
    public class RPCCUHuman : rpc.RpcObject
    {
        /// <summary>
        /// The constructor copies this constant into the inherited identity field. Because it is
        /// const, its value is compiled into any assembly that reads RPCCUHuman.__identity, so
        /// changing it also requires rebuilding those callers.
        /// </summary>
        public const string __identity = "CUHuman";
        /// <summary>
        /// Fills the inherited per-instance state: identity, netNumber, and one OperInfo for each
        /// operation index from 0 to 34. Every instance builds its own table, and the callbacks
        /// stored in it are method groups bound to this instance. A reply handled through this
        /// table therefore reads the handler fields of the same proxy object that sent the request.
        /// </summary>
        public RPCCUHuman()
        {
            // Assigned from the constant rather than a repeated literal, so the two cannot drift
            // apart.
            identity = __identity;
            // NetInfo.NET_NUMBER_toStruct converts the two integer arguments into the value kept
            // in netNumber. The arguments are used exactly as written.
            netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);
            // Slot 0 pairs with getCharacter_async. OperInfo takes three arguments: the response
            // callback, a second argument that is null in every slot of this table, and the
            // exception callback. The integer key is the same one the matching _async method
            // passes to __async, so renumbering one side without the other sends replies to the
            // wrong callbacks.
            insert((int)0, new OperInfo(__getCharacter_response, null, __getCharacter_exception));
            // Slot 1 belongs to clientLoadComplete_async and registers no callbacks at all. That
            // method also passes null instead of this to __async, so this class has no response
            // type, no delegate fields and no trace output for operation 1.
            insert((int)1, new OperInfo(null, null, null));
            // Slots 2 to 6 all decode a RetCode reply, while their request types differ: ObjId,
            // SceneInfo, CombatRoleAttr, PkMode and GMCommand.
            insert((int)2, new OperInfo(__changeSceneOfNpc_response, null, __changeSceneOfNpc_exception));
            insert((int)3, new OperInfo(__changeSceneOfFree_response, null, __changeSceneOfFree_exception));
            insert((int)4, new OperInfo(__roleAttrFreeToRoleAttr_response, null, __roleAttrFreeToRoleAttr_exception));
            insert((int)5, new OperInfo(__changePkMode_response, null, __changePkMode_exception));
            insert((int)6, new OperInfo(__gMCommand_response, null, __gMCommand_exception));
            // Slot 7 decodes PetBaseInfo. Slots 8 to 16 go back to RetCode replies.
            insert((int)7, new OperInfo(__getPetInfo_response, null, __getPetInfo_exception));
            insert((int)8, new OperInfo(__petEatItem_response, null, __petEatItem_exception));
            insert((int)9, new OperInfo(__resolveEssence_response, null, __resolveEssence_exception));
            insert((int)10, new OperInfo(__petPromote_response, null, __petPromote_exception));
            insert((int)11, new OperInfo(__petUseSpiritStone_response, null, __petUseSpiritStone_exception));
            insert((int)12, new OperInfo(__changePetShow_response, null, __changePetShow_exception));
            // Slots 13 and 15 take the same request type, SynthetizeTicket, and slots 14 and 16
            // share SynthetizeMaterial. Each slot still has its own index, callbacks and delegate
            // fields, so these replies are told apart by index, not by message type.
            insert((int)13, new OperInfo(__synthetizeTicket_response, null, __synthetizeTicket_exception));
            insert((int)14, new OperInfo(__synthetizeMaterial_response, null, __synthetizeMaterial_exception));
            insert((int)15, new OperInfo(__shortcutSynTicket_response, null, __shortcutSynTicket_exception));
            insert((int)16, new OperInfo(__shortcutSynMaterial_response, null, __shortcutSynMaterial_exception));
            // Slot 17 returns HumanInfo and takes the same ObjId request as slot 2.
            insert((int)17, new OperInfo(__getHumanInfo_response, null, __getHumanInfo_exception));
            // Slot 18 returns BossList.
            insert((int)18, new OperInfo(__getBossInfo_response, null, __getBossInfo_exception));
            insert((int)19, new OperInfo(__focusBoss_response, null, __focusBoss_exception));
            // Slots 20 and 32 both decode DropList. Only slot 32's request carries a msg.Int
            // argument.
            insert((int)20, new OperInfo(__getDropList_response, null, __getDropList_exception));
            insert((int)21, new OperInfo(__enterScene_response, null, __enterScene_exception));
            // Slot 22 returns a bare msg.Int instead of a dedicated message type.
            insert((int)22, new OperInfo(__getEvilBossTimes_response, null, __getEvilBossTimes_exception));
            insert((int)23, new OperInfo(__getGeneralInfo_response, null, __getGeneralInfo_exception));
            insert((int)24, new OperInfo(__changeSceneOfEntry_response, null, __changeSceneOfEntry_exception));
            insert((int)25, new OperInfo(__getWorldLevel_response, null, __getWorldLevel_exception));
            insert((int)26, new OperInfo(__getRemind_response, null, __getRemind_exception));
            // Slots 19 and 27 both send a FocusBoss message, and slots 18, 28 and 32 each send a
            // msg.Int. Only the index tells these operations apart.
            insert((int)27, new OperInfo(__focusBossRank_response, null, __focusBossRank_exception));
            insert((int)28, new OperInfo(__getBossRank_response, null, __getBossRank_exception));
            // Slot 29 returns a MyString, the same message type that slots 30 and 31 take as
            // input.
            insert((int)29, new OperInfo(__randomObjName_response, null, __randomObjName_exception));
            insert((int)30, new OperInfo(__resetObjName_response, null, __resetObjName_exception));
            insert((int)31, new OperInfo(__resetFactionName_response, null, __resetFactionName_exception));
            insert((int)32, new OperInfo(__getCrossDropList_response, null, __getCrossDropList_exception));
            insert((int)33, new OperInfo(__getHunamExtendBagList_response, null, __getHunamExtendBagList_exception));
            // This is the highest index in use. A new operation would take 35, both here and in
            // its _async method.
            insert((int)34, new OperInfo(__getBossState_response, null, __getBossState_exception));
        }
        //call rpc function
        public void getCharacter_async(int time_out = 10)
        {
            // (Object) is the alias for rpc.RpcObject declared at the top, not System.Object. No
            // request body is sent (null). time_out defaults to 10 and goes to __async unchanged;
            // this class adds no timing logic of its own.
            this.__async((int)0, null, (Object)this, time_out);
        }
        //call rpc function
        public void clientLoadComplete_async(int time_out = 10)
        {
            // This is the only method that passes null as the third argument instead of this. Slot
            // 1 also holds no callbacks, so nothing in this class reacts to a reply or a failure
            // of this call.
            this.__async((int)1, null, null, time_out);
        }
        //call rpc function
        public void changeSceneOfNpc_async(msg.ObjId msg, int time_out = 10)
        {
            // The ObjId message goes to __async as given; there is no null check here, so a null
            // msg is forwarded unchanged. The reply is decoded as RetCode by
            // __changeSceneOfNpc_response.
            this.__async((int)2, msg, (Object)this, time_out);
        }
        //call rpc function
        public void changeSceneOfFree_async(msg.SceneInfo msg, int time_out = 10)
        {
            // Sends a SceneInfo under index 3. The reply is a RetCode handled by
            // __changeSceneOfFree_response.
            this.__async((int)3, msg, (Object)this, time_out);
        }
        //call rpc function
        public void roleAttrFreeToRoleAttr_async(msg.CombatRoleAttr msg, int time_out = 10)
        {
            // Index 4 with a CombatRoleAttr body. The reply is a RetCode.
            this.__async((int)4, msg, (Object)this, time_out);
        }
        //call rpc function
        public void changePkMode_async(msg.PkMode msg, int time_out = 10)
        {
            // Index 5 with a PkMode body. The outcome reaches changePkMode_response or
            // changePkMode_exception.
            this.__async((int)5, msg, (Object)this, time_out);
        }
        //call rpc function
        public void gMCommand_async(msg.GMCommand msg, int time_out = 10)
        {
            // Index 6 with a GMCommand body. The reply is a RetCode like most state-changing calls
            // here.
            this.__async((int)6, msg, (Object)this, time_out);
        }
        //call rpc function
        public void getPetInfo_async(int time_out = 10)
        {
            // Sends no body. The reply is decoded as PetBaseInfo, not RetCode.
            this.__async((int)7, null, (Object)this, time_out);
        }
        //call rpc function
        public void petEatItem_async(msg.EatItemList msg, int time_out = 10)
        {
            // Index 8 sends an EatItemList. The result is a RetCode.
            this.__async((int)8, msg, (Object)this, time_out);
        }
        //call rpc function
        public void resolveEssence_async(int time_out = 10)
        {
            // Index 9 sends no body, yet still expects a RetCode reply.
            this.__async((int)9, null, (Object)this, time_out);
        }
        //call rpc function
        public void petPromote_async(int time_out = 10)
        {
            // Index 10 sends no body and expects a RetCode.
            this.__async((int)10, null, (Object)this, time_out);
        }
        //call rpc function
        public void petUseSpiritStone_async(msg.SpiritStone msg, int time_out = 10)
        {
            // Index 11 sends a SpiritStone message.
            this.__async((int)11, msg, (Object)this, time_out);
        }
        //call rpc function
        public void changePetShow_async(msg.PetShow msg, int time_out = 10)
        {
            // Index 12 sends a PetShow message.
            this.__async((int)12, msg, (Object)this, time_out);
        }
        //call rpc function
        public void synthetizeTicket_async(msg.SynthetizeTicket msg, int time_out = 10)
        {
            // Index 13 sends a SynthetizeTicket. See shortcutSynTicket_async, which sends the same
            // type under another index.
            this.__async((int)13, msg, (Object)this, time_out);
        }
        //call rpc function
        public void synthetizeMaterial_async(msg.SynthetizeMaterial msg, int time_out = 10)
        {
            // Index 14 sends a SynthetizeMaterial.
            this.__async((int)14, msg, (Object)this, time_out);
        }
        //call rpc function
        public void shortcutSynTicket_async(msg.SynthetizeTicket msg, int time_out = 10)
        {
            // Sends the same SynthetizeTicket type as synthetizeTicket_async but under index 15,
            // so its reply goes to the shortcutSynTicket delegates, not the synthetizeTicket ones.
            this.__async((int)15, msg, (Object)this, time_out);
        }
        //call rpc function
        public void shortcutSynMaterial_async(msg.SynthetizeMaterial msg, int time_out = 10)
        {
            // Shares SynthetizeMaterial with synthetizeMaterial_async. Index 16 keeps the two
            // results separate.
            this.__async((int)16, msg, (Object)this, time_out);
        }
        //call rpc function
        public void getHumanInfo_async(msg.ObjId msg, int time_out = 10)
        {
            // Sends an ObjId, the same request type as changeSceneOfNpc_async, but the reply is
            // decoded as HumanInfo.
            this.__async((int)17, msg, (Object)this, time_out);
        }
        //call rpc function
        public void getBossInfo_async(msg.Int msg, int time_out = 10)
        {
            // Sends a msg.Int. getBossRank_async and getCrossDropList_async send the same type
            // under indices 28 and 32.
            this.__async((int)18, msg, (Object)this, time_out);
        }
        //call rpc function
        public void focusBoss_async(msg.FocusBoss msg, int time_out = 10)
        {
            // Index 19 sends a FocusBoss message, which focusBossRank_async also uses under index
            // 27.
            this.__async((int)19, msg, (Object)this, time_out);
        }
        //call rpc function
        public void getDropList_async(int time_out = 10)
        {
            // Sends no body, unlike getCrossDropList_async, which sends a msg.Int. Both replies
            // are decoded as DropList.
            this.__async((int)20, null, (Object)this, time_out);
        }
        //call rpc function
        public void enterScene_async(msg.SceneID msg, int time_out = 10)
        {
            // Sends a SceneID under index 21. changeSceneOfEntry_async sends the same type under
            // index 24.
            this.__async((int)21, msg, (Object)this, time_out);
        }
        //call rpc function
        public void getEvilBossTimes_async(int time_out = 10)
        {
            // Sends no body. The answer is a bare msg.Int.
            this.__async((int)22, null, (Object)this, time_out);
        }
        //call rpc function
        public void getGeneralInfo_async(int time_out = 10)
        {
            // Sends no body. The answer is decoded as GeneralInfo.
            this.__async((int)23, null, (Object)this, time_out);
        }
        //call rpc function
        public void changeSceneOfEntry_async(msg.SceneID msg, int time_out = 10)
        {
            // Same SceneID request type as enterScene_async. Index 24 routes the reply to the
            // changeSceneOfEntry delegates.
            this.__async((int)24, msg, (Object)this, time_out);
        }
        //call rpc function
        public void getWorldLevel_async(int time_out = 10)
        {
            // Sends no body. The answer is decoded as WorldLevel.
            this.__async((int)25, null, (Object)this, time_out);
        }
        //call rpc function
        public void getRemind_async(int time_out = 10)
        {
            // Sends no body. The answer is decoded as Remind.
            this.__async((int)26, null, (Object)this, time_out);
        }
        //call rpc function
        public void focusBossRank_async(msg.FocusBoss msg, int time_out = 10)
        {
            // Same FocusBoss request type as focusBoss_async, under index 27.
            this.__async((int)27, msg, (Object)this, time_out);
        }
        //call rpc function
        public void getBossRank_async(msg.Int msg, int time_out = 10)
        {
            // Sends a msg.Int. The reply is decoded as BossRankInfo.
            this.__async((int)28, msg, (Object)this, time_out);
        }
        //call rpc function
        public void randomObjName_async(int time_out = 10)
        {
            // Sends no body. The answer is a MyString, the type the two reset methods below
            // accept.
            this.__async((int)29, null, (Object)this, time_out);
        }
        //call rpc function
        public void resetObjName_async(msg.MyString msg, int time_out = 10)
        {
            // Sends a MyString under index 30. The result is a RetCode.
            this.__async((int)30, msg, (Object)this, time_out);
        }
        //call rpc function
        public void resetFactionName_async(msg.MyString msg, int time_out = 10)
        {
            // Same MyString request type as resetObjName_async, under index 31.
            this.__async((int)31, msg, (Object)this, time_out);
        }
        //call rpc function
        public void getCrossDropList_async(msg.Int msg, int time_out = 10)
        {
            // Sends a msg.Int. The reply shares the DropList type with getDropList_async.
            this.__async((int)32, msg, (Object)this, time_out);
        }
        //call rpc function
        public void getHunamExtendBagList_async(int time_out = 10)
        {
            // The name is used as declared, and every related member repeats the same spelling.
            // Sends no body.
            this.__async((int)33, null, (Object)this, time_out);
        }
        //call rpc function
        public void getBossState_async(int time_out = 10)
        {
            // Last operation, index 34. Sends no body; the reply is decoded as BossStateList.
            this.__async((int)34, null, (Object)this, time_out);
        }
        /// <summary>
        /// Runs for a successful reply to operation 0. The steps run in a fixed order: the bytes
        /// are decoded, ObjectMgr.response sees the message, and only then is the public delegate
        /// invoked or the missing handler traced.
        /// </summary>
        void __getCharacter_response(ByteArray buf)
        {
            // The string names the message type for Protocol.parseFromArray and must match the
            // cast. If the call returns an object of another type, the explicit cast throws
            // InvalidCastException, and neither ObjectMgr.response nor the delegate runs.
            msg.HumanLoginInfo msg = (msg.HumanLoginInfo)Protocol.parseFromArray("HumanLoginInfo", buf);
            // Called whether or not a handler is assigned, so every decoded reply passes through
            // ObjectMgr.
            ObjectMgr.response(msg);
            // Delegate fields start as null, so a proxy whose caller never assigned
            // getCharacter_response reaches the else branch.
            if (getCharacter_response != null)
            {
                getCharacter_response(msg);
            }
            else
            {
                // The fallback only logs. The decoded message is not stored anywhere in this class
                // and is dropped when this method returns.
                ObjectMgr.trace("function getCharacter must override!");
            }
        }
        /// <summary>
        /// Receives the integer error code for operation 0 and forwards it unchanged. Nothing is
        /// decoded on this path and ObjectMgr.response is not called.
        /// </summary>
        void __getCharacter_exception(int err)
        {
            if (getCharacter_exception != null)
            {
                getCharacter_exception(err);
            }
            else
            {
                // Uses the same text as the response fallback, so a trace line alone does not show
                // whether a reply or an error went unhandled.
                ObjectMgr.trace("function getCharacter must override!");
            }
        }
        /// <summary>
        /// Handler type for a decoded HumanLoginInfo. Each operation declares its own pair of
        /// delegate types, even where message types coincide, so a delegate instance of one
        /// operation's type cannot be assigned directly to another operation's field.
        /// </summary>
        public delegate void getCharacter_responseHandler(msg.HumanLoginInfo msg);
        public delegate void getCharacter_exceptionHandler(int error);
        /// <summary>
        /// A public field rather than an event, so any code holding the proxy can replace or invoke
        /// it. Plain assignment replaces the handler; += chains several, and each of them runs on
        /// every reply.
        /// </summary>
        public getCharacter_responseHandler getCharacter_response;
        /// <summary>
        /// Receives the error passed to __getCharacter_exception. If left null, failures show only
        /// as trace output.
        /// </summary>
        public getCharacter_exceptionHandler getCharacter_exception;
        /// <summary>
        /// Follows the same decode, ObjectMgr.response, delegate-or-trace order as
        /// __getCharacter_response.
        /// </summary>
        void __changeSceneOfNpc_response(ByteArray buf)
        {
            // Decoded as RetCode, the reply type shared by 20 of the 34 operations that register
            // callbacks.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (changeSceneOfNpc_response != null)
            {
                changeSceneOfNpc_response(msg);
            }
            else
            {
                ObjectMgr.trace("function changeSceneOfNpc must override!");
            }
        }
        /// <summary>
        /// Forwards the error of operation 2 without inspecting it; this class assigns no meaning
        /// to particular codes.
        /// </summary>
        void __changeSceneOfNpc_exception(int err)
        {
            if (changeSceneOfNpc_exception != null)
            {
                changeSceneOfNpc_exception(err);
            }
            else
            {
                ObjectMgr.trace("function changeSceneOfNpc must override!");
            }
        }
        public delegate void changeSceneOfNpc_responseHandler(msg.RetCode msg);
        public delegate void changeSceneOfNpc_exceptionHandler(int error);
        /// <summary>
        /// Assign this before calling changeSceneOfNpc_async. A handler set after the reply has
        /// been processed never sees that reply.
        /// </summary>
        public changeSceneOfNpc_responseHandler changeSceneOfNpc_response;
        public changeSceneOfNpc_exceptionHandler changeSceneOfNpc_exception;
        void __changeSceneOfFree_response(ByteArray buf)
        {
            // Same RetCode decoding as operation 2, but for operation 3.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (changeSceneOfFree_response != null)
            {
                changeSceneOfFree_response(msg);
            }
            else
            {
                ObjectMgr.trace("function changeSceneOfFree must override!");
            }
        }
        /// <summary>
        /// Error path for operation 3. It only forwards or traces.
        /// </summary>
        void __changeSceneOfFree_exception(int err)
        {
            if (changeSceneOfFree_exception != null)
            {
                changeSceneOfFree_exception(err);
            }
            else
            {
                ObjectMgr.trace("function changeSceneOfFree must override!");
            }
        }
        public delegate void changeSceneOfFree_responseHandler(msg.RetCode msg);
        public delegate void changeSceneOfFree_exceptionHandler(int error);
        public changeSceneOfFree_responseHandler changeSceneOfFree_response;
        public changeSceneOfFree_exceptionHandler changeSceneOfFree_exception;
        void __roleAttrFreeToRoleAttr_response(ByteArray buf)
        {
            // RetCode decoding for operation 4.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (roleAttrFreeToRoleAttr_response != null)
            {
                roleAttrFreeToRoleAttr_response(msg);
            }
            else
            {
                ObjectMgr.trace("function roleAttrFreeToRoleAttr must override!");
            }
        }
        void __roleAttrFreeToRoleAttr_exception(int err)
        {
            if (roleAttrFreeToRoleAttr_exception != null)
            {
                roleAttrFreeToRoleAttr_exception(err);
            }
            else
            {
                ObjectMgr.trace("function roleAttrFreeToRoleAttr must override!");
            }
        }
        public delegate void roleAttrFreeToRoleAttr_responseHandler(msg.RetCode msg);
        public delegate void roleAttrFreeToRoleAttr_exceptionHandler(int error);
        public roleAttrFreeToRoleAttr_responseHandler roleAttrFreeToRoleAttr_response;
        public roleAttrFreeToRoleAttr_exceptionHandler roleAttrFreeToRoleAttr_exception;
        void __changePkMode_response(ByteArray buf)
        {
            // RetCode decoding for operation 5.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (changePkMode_response != null)
            {
                changePkMode_response(msg);
            }
            else
            {
                ObjectMgr.trace("function changePkMode must override!");
            }
        }
        void __changePkMode_exception(int err)
        {
            if (changePkMode_exception != null)
            {
                changePkMode_exception(err);
            }
            else
            {
                ObjectMgr.trace("function changePkMode must override!");
            }
        }
        public delegate void changePkMode_responseHandler(msg.RetCode msg);
        public delegate void changePkMode_exceptionHandler(int error);
        public changePkMode_responseHandler changePkMode_response;
        public changePkMode_exceptionHandler changePkMode_exception;
        void __gMCommand_response(ByteArray buf)
        {
            // RetCode decoding for operation 6.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (gMCommand_response != null)
            {
                gMCommand_response(msg);
            }
            else
            {
                ObjectMgr.trace("function gMCommand must override!");
            }
        }
        void __gMCommand_exception(int err)
        {
            if (gMCommand_exception != null)
            {
                gMCommand_exception(err);
            }
            else
            {
                ObjectMgr.trace("function gMCommand must override!");
            }
        }
        public delegate void gMCommand_responseHandler(msg.RetCode msg);
        public delegate void gMCommand_exceptionHandler(int error);
        public gMCommand_responseHandler gMCommand_response;
        public gMCommand_exceptionHandler gMCommand_exception;
        /// <summary>
        /// Operation 7 is the first answered operation after getCharacter that decodes a type other
        /// than RetCode.
        /// </summary>
        void __getPetInfo_response(ByteArray buf)
        {
            // "PetBaseInfo" must stay in step with the cast target on this line.
            msg.PetBaseInfo msg = (msg.PetBaseInfo)Protocol.parseFromArray("PetBaseInfo", buf);
            ObjectMgr.response(msg);
            if (getPetInfo_response != null)
            {
                getPetInfo_response(msg);
            }
            else
            {
                ObjectMgr.trace("function getPetInfo must override!");
            }
        }
        void __getPetInfo_exception(int err)
        {
            if (getPetInfo_exception != null)
            {
                getPetInfo_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getPetInfo must override!");
            }
        }
        public delegate void getPetInfo_responseHandler(msg.PetBaseInfo msg);
        public delegate void getPetInfo_exceptionHandler(int error);
        public getPetInfo_responseHandler getPetInfo_response;
        public getPetInfo_exceptionHandler getPetInfo_exception;
        void __petEatItem_response(ByteArray buf)
        {
            // RetCode decoding for operation 8.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (petEatItem_response != null)
            {
                petEatItem_response(msg);
            }
            else
            {
                ObjectMgr.trace("function petEatItem must override!");
            }
        }
        void __petEatItem_exception(int err)
        {
            if (petEatItem_exception != null)
            {
                petEatItem_exception(err);
            }
            else
            {
                ObjectMgr.trace("function petEatItem must override!");
            }
        }
        public delegate void petEatItem_responseHandler(msg.RetCode msg);
        public delegate void petEatItem_exceptionHandler(int error);
        public petEatItem_responseHandler petEatItem_response;
        public petEatItem_exceptionHandler petEatItem_exception;
        void __resolveEssence_response(ByteArray buf)
        {
            // RetCode decoding for operation 9, whose request carries no body.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (resolveEssence_response != null)
            {
                resolveEssence_response(msg);
            }
            else
            {
                ObjectMgr.trace("function resolveEssence must override!");
            }
        }
        void __resolveEssence_exception(int err)
        {
            if (resolveEssence_exception != null)
            {
                resolveEssence_exception(err);
            }
            else
            {
                ObjectMgr.trace("function resolveEssence must override!");
            }
        }
        public delegate void resolveEssence_responseHandler(msg.RetCode msg);
        public delegate void resolveEssence_exceptionHandler(int error);
        public resolveEssence_responseHandler resolveEssence_response;
        public resolveEssence_exceptionHandler resolveEssence_exception;
        void __petPromote_response(ByteArray buf)
        {
            // RetCode decoding for operation 10.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (petPromote_response != null)
            {
                petPromote_response(msg);
            }
            else
            {
                ObjectMgr.trace("function petPromote must override!");
            }
        }
        void __petPromote_exception(int err)
        {
            if (petPromote_exception != null)
            {
                petPromote_exception(err);
            }
            else
            {
                ObjectMgr.trace("function petPromote must override!");
            }
        }
        public delegate void petPromote_responseHandler(msg.RetCode msg);
        public delegate void petPromote_exceptionHandler(int error);
        public petPromote_responseHandler petPromote_response;
        public petPromote_exceptionHandler petPromote_exception;
        void __petUseSpiritStone_response(ByteArray buf)
        {
            // RetCode decoding for operation 11.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (petUseSpiritStone_response != null)
            {
                petUseSpiritStone_response(msg);
            }
            else
            {
                ObjectMgr.trace("function petUseSpiritStone must override!");
            }
        }
        void __petUseSpiritStone_exception(int err)
        {
            if (petUseSpiritStone_exception != null)
            {
                petUseSpiritStone_exception(err);
            }
            else
            {
                ObjectMgr.trace("function petUseSpiritStone must override!");
            }
        }
        public delegate void petUseSpiritStone_responseHandler(msg.RetCode msg);
        public delegate void petUseSpiritStone_exceptionHandler(int error);
        public petUseSpiritStone_responseHandler petUseSpiritStone_response;
        public petUseSpiritStone_exceptionHandler petUseSpiritStone_exception;
        void __changePetShow_response(ByteArray buf)
        {
            // RetCode decoding for operation 12.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (changePetShow_response != null)
            {
                changePetShow_response(msg);
            }
            else
            {
                ObjectMgr.trace("function changePetShow must override!");
            }
        }
        void __changePetShow_exception(int err)
        {
            if (changePetShow_exception != null)
            {
                changePetShow_exception(err);
            }
            else
            {
                ObjectMgr.trace("function changePetShow must override!");
            }
        }
        public delegate void changePetShow_responseHandler(msg.RetCode msg);
        public delegate void changePetShow_exceptionHandler(int error);
        public changePetShow_responseHandler changePetShow_response;
        public changePetShow_exceptionHandler changePetShow_exception;
        void __synthetizeTicket_response(ByteArray buf)
        {
            // RetCode decoding for operation 13.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (synthetizeTicket_response != null)
            {
                synthetizeTicket_response(msg);
            }
            else
            {
                ObjectMgr.trace("function synthetizeTicket must override!");
            }
        }
        void __synthetizeTicket_exception(int err)
        {
            if (synthetizeTicket_exception != null)
            {
                synthetizeTicket_exception(err);
            }
            else
            {
                ObjectMgr.trace("function synthetizeTicket must override!");
            }
        }
        public delegate void synthetizeTicket_responseHandler(msg.RetCode msg);
        public delegate void synthetizeTicket_exceptionHandler(int error);
        public synthetizeTicket_responseHandler synthetizeTicket_response;
        public synthetizeTicket_exceptionHandler synthetizeTicket_exception;
        void __synthetizeMaterial_response(ByteArray buf)
        {
            // RetCode decoding for operation 14.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (synthetizeMaterial_response != null)
            {
                synthetizeMaterial_response(msg);
            }
            else
            {
                ObjectMgr.trace("function synthetizeMaterial must override!");
            }
        }
        void __synthetizeMaterial_exception(int err)
        {
            if (synthetizeMaterial_exception != null)
            {
                synthetizeMaterial_exception(err);
            }
            else
            {
                ObjectMgr.trace("function synthetizeMaterial must override!");
            }
        }
        public delegate void synthetizeMaterial_responseHandler(msg.RetCode msg);
        public delegate void synthetizeMaterial_exceptionHandler(int error);
        public synthetizeMaterial_responseHandler synthetizeMaterial_response;
        public synthetizeMaterial_exceptionHandler synthetizeMaterial_exception;
        /// <summary>
        /// Kept separate from __synthetizeTicket_response even though both decode RetCode, because
        /// each is bound to its own slot (15 and 13).
        /// </summary>
        void __shortcutSynTicket_response(ByteArray buf)
        {
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (shortcutSynTicket_response != null)
            {
                shortcutSynTicket_response(msg);
            }
            else
            {
                ObjectMgr.trace("function shortcutSynTicket must override!");
            }
        }
        void __shortcutSynTicket_exception(int err)
        {
            if (shortcutSynTicket_exception != null)
            {
                shortcutSynTicket_exception(err);
            }
            else
            {
                ObjectMgr.trace("function shortcutSynTicket must override!");
            }
        }
        public delegate void shortcutSynTicket_responseHandler(msg.RetCode msg);
        public delegate void shortcutSynTicket_exceptionHandler(int error);
        public shortcutSynTicket_responseHandler shortcutSynTicket_response;
        public shortcutSynTicket_exceptionHandler shortcutSynTicket_exception;
        /// <summary>
        /// Bound to slot 16, separately from the synthetizeMaterial callback in slot 14.
        /// </summary>
        void __shortcutSynMaterial_response(ByteArray buf)
        {
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (shortcutSynMaterial_response != null)
            {
                shortcutSynMaterial_response(msg);
            }
            else
            {
                ObjectMgr.trace("function shortcutSynMaterial must override!");
            }
        }
        void __shortcutSynMaterial_exception(int err)
        {
            if (shortcutSynMaterial_exception != null)
            {
                shortcutSynMaterial_exception(err);
            }
            else
            {
                ObjectMgr.trace("function shortcutSynMaterial must override!");
            }
        }
        public delegate void shortcutSynMaterial_responseHandler(msg.RetCode msg);
        public delegate void shortcutSynMaterial_exceptionHandler(int error);
        public shortcutSynMaterial_responseHandler shortcutSynMaterial_response;
        public shortcutSynMaterial_exceptionHandler shortcutSynMaterial_exception;
        void __getHumanInfo_response(ByteArray buf)
        {
            // Decodes HumanInfo for operation 17.
            msg.HumanInfo msg = (msg.HumanInfo)Protocol.parseFromArray("HumanInfo", buf);
            ObjectMgr.response(msg);
            if (getHumanInfo_response != null)
            {
                getHumanInfo_response(msg);
            }
            else
            {
                ObjectMgr.trace("function getHumanInfo must override!");
            }
        }
        void __getHumanInfo_exception(int err)
        {
            if (getHumanInfo_exception != null)
            {
                getHumanInfo_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getHumanInfo must override!");
            }
        }
        public delegate void getHumanInfo_responseHandler(msg.HumanInfo msg);
        public delegate void getHumanInfo_exceptionHandler(int error);
        public getHumanInfo_responseHandler getHumanInfo_response;
        public getHumanInfo_exceptionHandler getHumanInfo_exception;
        void __getBossInfo_response(ByteArray buf)
        {
            // Decodes BossList for operation 18.
            msg.BossList msg = (msg.BossList)Protocol.parseFromArray("BossList", buf);
            ObjectMgr.response(msg);
            if (getBossInfo_response != null)
            {
                getBossInfo_response(msg);
            }
            else
            {
                ObjectMgr.trace("function getBossInfo must override!");
            }
        }
        void __getBossInfo_exception(int err)
        {
            if (getBossInfo_exception != null)
            {
                getBossInfo_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getBossInfo must override!");
            }
        }
        public delegate void getBossInfo_responseHandler(msg.BossList msg);
        public delegate void getBossInfo_exceptionHandler(int error);
        public getBossInfo_responseHandler getBossInfo_response;
        public getBossInfo_exceptionHandler getBossInfo_exception;
        void __focusBoss_response(ByteArray buf)
        {
            // RetCode decoding for operation 19.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (focusBoss_response != null)
            {
                focusBoss_response(msg);
            }
            else
            {
                ObjectMgr.trace("function focusBoss must override!");
            }
        }
        void __focusBoss_exception(int err)
        {
            if (focusBoss_exception != null)
            {
                focusBoss_exception(err);
            }
            else
            {
                ObjectMgr.trace("function focusBoss must override!");
            }
        }
        public delegate void focusBoss_responseHandler(msg.RetCode msg);
        public delegate void focusBoss_exceptionHandler(int error);
        public focusBoss_responseHandler focusBoss_response;
        public focusBoss_exceptionHandler focusBoss_exception;
        /// <summary>
        /// Operation 20 decodes DropList, as operation 32 does.
        /// </summary>
        void __getDropList_response(ByteArray buf)
        {
            msg.DropList msg = (msg.DropList)Protocol.parseFromArray("DropList", buf);
            ObjectMgr.response(msg);
            if (getDropList_response != null)
            {
                getDropList_response(msg);
            }
            else
            {
                ObjectMgr.trace("function getDropList must override!");
            }
        }
        void __getDropList_exception(int err)
        {
            if (getDropList_exception != null)
            {
                getDropList_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getDropList must override!");
            }
        }
        public delegate void getDropList_responseHandler(msg.DropList msg);
        public delegate void getDropList_exceptionHandler(int error);
        public getDropList_responseHandler getDropList_response;
        public getDropList_exceptionHandler getDropList_exception;
        void __enterScene_response(ByteArray buf)
        {
            // RetCode decoding for operation 21.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (enterScene_response != null)
            {
                enterScene_response(msg);
            }
            else
            {
                ObjectMgr.trace("function enterScene must override!");
            }
        }
        void __enterScene_exception(int err)
        {
            if (enterScene_exception != null)
            {
                enterScene_exception(err);
            }
            else
            {
                ObjectMgr.trace("function enterScene must override!");
            }
        }
        public delegate void enterScene_responseHandler(msg.RetCode msg);
        public delegate void enterScene_exceptionHandler(int error);
        public enterScene_responseHandler enterScene_response;
        public enterScene_exceptionHandler enterScene_exception;
        void __getEvilBossTimes_response(ByteArray buf)
        {
            // The reply is a bare msg.Int, the same wrapper type several requests in this class
            // send, here returned as the result.
            msg.Int msg = (msg.Int)Protocol.parseFromArray("Int", buf);
            ObjectMgr.response(msg);
            if (getEvilBossTimes_response != null)
            {
                getEvilBossTimes_response(msg);
            }
            else
            {
                ObjectMgr.trace("function getEvilBossTimes must override!");
            }
        }
        void __getEvilBossTimes_exception(int err)
        {
            if (getEvilBossTimes_exception != null)
            {
                getEvilBossTimes_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getEvilBossTimes must override!");
            }
        }
        public delegate void getEvilBossTimes_responseHandler(msg.Int msg);
        public delegate void getEvilBossTimes_exceptionHandler(int error);
        public getEvilBossTimes_responseHandler getEvilBossTimes_response;
        public getEvilBossTimes_exceptionHandler getEvilBossTimes_exception;
        void __getGeneralInfo_response(ByteArray buf)
        {
            // Decodes GeneralInfo for operation 23.
            msg.GeneralInfo msg = (msg.GeneralInfo)Protocol.parseFromArray("GeneralInfo", buf);
            ObjectMgr.response(msg);
            if (getGeneralInfo_response != null)
            {
                getGeneralInfo_response(msg);
            }
            else
            {
                ObjectMgr.trace("function getGeneralInfo must override!");
            }
        }
        void __getGeneralInfo_exception(int err)
        {
            if (getGeneralInfo_exception != null)
            {
                getGeneralInfo_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getGeneralInfo must override!");
            }
        }
        public delegate void getGeneralInfo_responseHandler(msg.GeneralInfo msg);
        public delegate void getGeneralInfo_exceptionHandler(int error);
        public getGeneralInfo_responseHandler getGeneralInfo_response;
        public getGeneralInfo_exceptionHandler getGeneralInfo_exception;
        void __changeSceneOfEntry_response(ByteArray buf)
        {
            // RetCode decoding for operation 24, which shares its SceneID request type with
            // operation 21.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (changeSceneOfEntry_response != null)
            {
                changeSceneOfEntry_response(msg);
            }
            else
            {
                ObjectMgr.trace("function changeSceneOfEntry must override!");
            }
        }
        void __changeSceneOfEntry_exception(int err)
        {
            if (changeSceneOfEntry_exception != null)
            {
                changeSceneOfEntry_exception(err);
            }
            else
            {
                ObjectMgr.trace("function changeSceneOfEntry must override!");
            }
        }
        public delegate void changeSceneOfEntry_responseHandler(msg.RetCode msg);
        public delegate void changeSceneOfEntry_exceptionHandler(int error);
        public changeSceneOfEntry_responseHandler changeSceneOfEntry_response;
        public changeSceneOfEntry_exceptionHandler changeSceneOfEntry_exception;
        void __getWorldLevel_response(ByteArray buf)
        {
            // Decodes WorldLevel for operation 25.
            msg.WorldLevel msg = (msg.WorldLevel)Protocol.parseFromArray("WorldLevel", buf);
            ObjectMgr.response(msg);
            if (getWorldLevel_response != null)
            {
                getWorldLevel_response(msg);
            }
            else
            {
                ObjectMgr.trace("function getWorldLevel must override!");
            }
        }
        void __getWorldLevel_exception(int err)
        {
            if (getWorldLevel_exception != null)
            {
                getWorldLevel_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getWorldLevel must override!");
            }
        }
        public delegate void getWorldLevel_responseHandler(msg.WorldLevel msg);
        public delegate void getWorldLevel_exceptionHandler(int error);
        public getWorldLevel_responseHandler getWorldLevel_response;
        public getWorldLevel_exceptionHandler getWorldLevel_exception;
        void __getRemind_response(ByteArray buf)
        {
            // Decodes Remind for operation 26.
            msg.Remind msg = (msg.Remind)Protocol.parseFromArray("Remind", buf);
            ObjectMgr.response(msg);
            if (getRemind_response != null)
            {
                getRemind_response(msg);
            }
            else
            {
                ObjectMgr.trace("function getRemind must override!");
            }
        }
        void __getRemind_exception(int err)
        {
            if (getRemind_exception != null)
            {
                getRemind_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getRemind must override!");
            }
        }
        public delegate void getRemind_responseHandler(msg.Remind msg);
        public delegate void getRemind_exceptionHandler(int error);
        public getRemind_responseHandler getRemind_response;
        public getRemind_exceptionHandler getRemind_exception;
        void __focusBossRank_response(ByteArray buf)
        {
            // RetCode decoding for operation 27, which shares its FocusBoss request type with
            // operation 19.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (focusBossRank_response != null)
            {
                focusBossRank_response(msg);
            }
            else
            {
                ObjectMgr.trace("function focusBossRank must override!");
            }
        }
        void __focusBossRank_exception(int err)
        {
            if (focusBossRank_exception != null)
            {
                focusBossRank_exception(err);
            }
            else
            {
                ObjectMgr.trace("function focusBossRank must override!");
            }
        }
        public delegate void focusBossRank_responseHandler(msg.RetCode msg);
        public delegate void focusBossRank_exceptionHandler(int error);
        public focusBossRank_responseHandler focusBossRank_response;
        public focusBossRank_exceptionHandler focusBossRank_exception;
        void __getBossRank_response(ByteArray buf)
        {
            // Decodes BossRankInfo for operation 28.
            msg.BossRankInfo msg = (msg.BossRankInfo)Protocol.parseFromArray("BossRankInfo", buf);
            ObjectMgr.response(msg);
            if (getBossRank_response != null)
            {
                getBossRank_response(msg);
            }
            else
            {
                ObjectMgr.trace("function getBossRank must override!");
            }
        }
        void __getBossRank_exception(int err)
        {
            if (getBossRank_exception != null)
            {
                getBossRank_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getBossRank must override!");
            }
        }
        public delegate void getBossRank_responseHandler(msg.BossRankInfo msg);
        public delegate void getBossRank_exceptionHandler(int error);
        public getBossRank_responseHandler getBossRank_response;
        public getBossRank_exceptionHandler getBossRank_exception;
        void __randomObjName_response(ByteArray buf)
        {
            // Decodes MyString for operation 29. It is the same type resetObjName_async and
            // resetFactionName_async accept.
            msg.MyString msg = (msg.MyString)Protocol.parseFromArray("MyString", buf);
            ObjectMgr.response(msg);
            if (randomObjName_response != null)
            {
                randomObjName_response(msg);
            }
            else
            {
                ObjectMgr.trace("function randomObjName must override!");
            }
        }
        void __randomObjName_exception(int err)
        {
            if (randomObjName_exception != null)
            {
                randomObjName_exception(err);
            }
            else
            {
                ObjectMgr.trace("function randomObjName must override!");
            }
        }
        public delegate void randomObjName_responseHandler(msg.MyString msg);
        public delegate void randomObjName_exceptionHandler(int error);
        public randomObjName_responseHandler randomObjName_response;
        public randomObjName_exceptionHandler randomObjName_exception;
        void __resetObjName_response(ByteArray buf)
        {
            // RetCode decoding for operation 30.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (resetObjName_response != null)
            {
                resetObjName_response(msg);
            }
            else
            {
                ObjectMgr.trace("function resetObjName must override!");
            }
        }
        void __resetObjName_exception(int err)
        {
            if (resetObjName_exception != null)
            {
                resetObjName_exception(err);
            }
            else
            {
                ObjectMgr.trace("function resetObjName must override!");
            }
        }
        public delegate void resetObjName_responseHandler(msg.RetCode msg);
        public delegate void resetObjName_exceptionHandler(int error);
        public resetObjName_responseHandler resetObjName_response;
        public resetObjName_exceptionHandler resetObjName_exception;
        void __resetFactionName_response(ByteArray buf)
        {
            // RetCode decoding for operation 31.
            msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (resetFactionName_response != null)
            {
                resetFactionName_response(msg);
            }
            else
            {
                ObjectMgr.trace("function resetFactionName must override!");
            }
        }
        void __resetFactionName_exception(int err)
        {
            if (resetFactionName_exception != null)
            {
                resetFactionName_exception(err);
            }
            else
            {
                ObjectMgr.trace("function resetFactionName must override!");
            }
        }
        public delegate void resetFactionName_responseHandler(msg.RetCode msg);
        public delegate void resetFactionName_exceptionHandler(int error);
        public resetFactionName_responseHandler resetFactionName_response;
        public resetFactionName_exceptionHandler resetFactionName_exception;
        void __getCrossDropList_response(ByteArray buf)
        {
            // Same DropList type as __getDropList_response, but stored under slot 32 and delivered
            // to separate delegate fields.
            msg.DropList msg = (msg.DropList)Protocol.parseFromArray("DropList", buf);
            ObjectMgr.response(msg);
            if (getCrossDropList_response != null)
            {
                getCrossDropList_response(msg);
            }
            else
            {
                ObjectMgr.trace("function getCrossDropList must override!");
            }
        }
        void __getCrossDropList_exception(int err)
        {
            if (getCrossDropList_exception != null)
            {
                getCrossDropList_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getCrossDropList must override!");
            }
        }
        public delegate void getCrossDropList_responseHandler(msg.DropList msg);
        public delegate void getCrossDropList_exceptionHandler(int error);
        public getCrossDropList_responseHandler getCrossDropList_response;
        public getCrossDropList_exceptionHandler getCrossDropList_exception;
        void __getHunamExtendBagList_response(ByteArray buf)
        {
            // The type string and the cast repeat the member names' spelling, and the string must
            // keep matching the cast target.
            msg.HunamExtendBagList msg = (msg.HunamExtendBagList)Protocol.parseFromArray("HunamExtendBagList", buf);
            ObjectMgr.response(msg);
            if (getHunamExtendBagList_response != null)
            {
                getHunamExtendBagList_response(msg);
            }
            else
            {
                ObjectMgr.trace("function getHunamExtendBagList must override!");
            }
        }
        void __getHunamExtendBagList_exception(int err)
        {
            if (getHunamExtendBagList_exception != null)
            {
                getHunamExtendBagList_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getHunamExtendBagList must override!");
            }
        }
        public delegate void getHunamExtendBagList_responseHandler(msg.HunamExtendBagList msg);
        public delegate void getHunamExtendBagList_exceptionHandler(int error);
        public getHunamExtendBagList_responseHandler getHunamExtendBagList_response;
        public getHunamExtendBagList_exceptionHandler getHunamExtendBagList_exception;
        void __getBossState_response(ByteArray buf)
        {
            // Decodes BossStateList for operation 34, the last slot in the table.
            msg.BossStateList msg = (msg.BossStateList)Protocol.parseFromArray("BossStateList", buf);
            ObjectMgr.response(msg);
            if (getBossState_response != null)
            {
                getBossState_response(msg);
            }
            else
            {
                ObjectMgr.trace("function getBossState must override!");
            }
        }
        /// <summary>
        /// Error path for the last operation. Like every exception callback here, it forwards the
        /// code unchanged or traces it.
        /// </summary>
        void __getBossState_exception(int err)
        {
            if (getBossState_exception != null)
            {
                getBossState_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getBossState must override!");
            }
        }
        public delegate void getBossState_responseHandler(msg.BossStateList msg);
        public delegate void getBossState_exceptionHandler(int error);
        /// <summary>
        /// Last of the 68 public delegate fields, two for each of the 34 operations that register
        /// callbacks.
        /// </summary>
        public getBossState_responseHandler getBossState_response;
        public getBossState_exceptionHandler getBossState_exception;
    }
}
