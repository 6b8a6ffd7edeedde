/*
 * Client-side proxy for eighteen remote operations under the identity "C2mCopy". Each public
 * _async method sends a request by passing an operation index, an optional message and a timeout
 * to the inherited __async. The constructor registers a private response callback and a private
 * exception callback under that same index. A reply is parsed from bytes into a message type
 * chosen by a string name, handed to rpc.ObjectMgr.response, then passed to the public delegate
 * field for that operation. Errors arrive as an int and go to a second delegate field, and an
 * unassigned field only produces a trace line.
 */
namespace idlrpc {
    /// <summary>
    /// Uses the inherited identity and netNumber fields and the inherited insert and __async
    /// methods. Each operation index from 0 to 17 appears once in the constructor and once in an
    /// _async method, and each such pair must keep the same number.
    /// </summary>
    public class RPCC2mCopy : rpc.RpcObject {
        /// <summary>
        /// Copied into the inherited identity field by the constructor; being const, it can also be
        /// read without an instance as RPCC2mCopy.__identity.
        /// </summary>
        public const string __identity = "C2mCopy";
        
        /// <summary>
        /// Public delegate fields, one per operation, receive the parsed reply. Each field is read
        /// only when its reply arrives, so it can be assigned or replaced at any time before then.
        /// A null field makes the reply end in a trace line instead. Delegates are multicast, so
        /// handlers added with += are all called in turn, and an exception thrown by one stops
        /// those after it.
        /// </summary>
        public enterCopy_responseHandler enterCopy_response;
        
        public leaveCopy_responseHandler leaveCopy_response;
        
        public petCopyInfo_responseHandler petCopyInfo_response;
        
        public buyPetCopy_responseHandler buyPetCopy_response;
        
        public expCopyInfo_responseHandler expCopyInfo_response;
        
        public buyExpCopy_responseHandler buyExpCopy_response;
        
        public addExpCopy_responseHandler addExpCopy_response;
        
        public getXiLianCopyInfo_responseHandler getXiLianCopyInfo_response;
        
        public getSkillCopyInfo_responseHandler getSkillCopyInfo_response;
        
        public nextSkillCopy_responseHandler nextSkillCopy_response;
        
        public getGroupBossCopyInfo_responseHandler getGroupBossCopyInfo_response;
        
        public getPersonalBattleShenFu_responseHandler getPersonalBattleShenFu_response;
        
        public factionBattleFlagStart_responseHandler factionBattleFlagStart_response;
        
        public factionBattleFlagStop_responseHandler factionBattleFlagStop_response;
        
        public guardCopyControl_responseHandler guardCopyControl_response;
        
        public guardCopyBuild_responseHandler guardCopyBuild_response;
        
        public changeSitState_responseHandler changeSitState_response;
        
        public addCopyInspire_responseHandler addCopyInspire_response;
        
        /// <summary>
        /// Exception delegate fields receive the int error code from the matching private exception
        /// callback. A null field leaves only a trace line whose text is identical to the one for a
        /// missing response handler, so the log alone does not show which path ran.
        /// </summary>
        public enterCopy_exceptionHandler enterCopy_exception;
        
        public leaveCopy_exceptionHandler leaveCopy_exception;
        
        public petCopyInfo_exceptionHandler petCopyInfo_exception;
        
        public buyPetCopy_exceptionHandler buyPetCopy_exception;
        
        public expCopyInfo_exceptionHandler expCopyInfo_exception;
        
        public buyExpCopy_exceptionHandler buyExpCopy_exception;
        
        public addExpCopy_exceptionHandler addExpCopy_exception;
        
        public getXiLianCopyInfo_exceptionHandler getXiLianCopyInfo_exception;
        
        public getSkillCopyInfo_exceptionHandler getSkillCopyInfo_exception;
        
        public nextSkillCopy_exceptionHandler nextSkillCopy_exception;
        
        public getGroupBossCopyInfo_exceptionHandler getGroupBossCopyInfo_exception;
        
        public getPersonalBattleShenFu_exceptionHandler getPersonalBattleShenFu_exception;
        
        public factionBattleFlagStart_exceptionHandler factionBattleFlagStart_exception;
        
        public factionBattleFlagStop_exceptionHandler factionBattleFlagStop_exception;
        
        public guardCopyControl_exceptionHandler guardCopyControl_exception;
        
        public guardCopyBuild_exceptionHandler guardCopyBuild_exception;
        
        public changeSitState_exceptionHandler changeSitState_exception;
        
        public addCopyInspire_exceptionHandler addCopyInspire_exception;
        
        /// <summary>
        /// Fills the inherited dispatch table. Each insert call binds an operation index to an
        /// rpc.OperInfo holding the response callback, a null middle argument and the exception
        /// callback. Adding an operation needs a new index here, a matching _async method, two
        /// private callbacks, two delegate types and two public fields.
        /// </summary>
        public RPCC2mCopy() {
            identity = __identity;
            // Computed once per instance from rpc.NetInfo.NET_NUMBER_toStruct; changing either
            // argument changes the netNumber this proxy carries for every operation.
            netNumber = rpc.NetInfo.NET_NUMBER_toStruct(1, 31);
            // Index 0 belongs to enterCopy, and enterCopy_async passes the same 0 to __async.
            // Changing the number on one side without the other detaches the request from these
            // callbacks.
            insert(0, new rpc.OperInfo(new rpc.ResponseHandler(__enterCopy_response), null, new rpc.ExceptionHandler(__enterCopy_exception)));
            insert(1, new rpc.OperInfo(new rpc.ResponseHandler(__leaveCopy_response), null, new rpc.ExceptionHandler(__leaveCopy_exception)));
            insert(2, new rpc.OperInfo(new rpc.ResponseHandler(__petCopyInfo_response), null, new rpc.ExceptionHandler(__petCopyInfo_exception)));
            insert(3, new rpc.OperInfo(new rpc.ResponseHandler(__buyPetCopy_response), null, new rpc.ExceptionHandler(__buyPetCopy_exception)));
            insert(4, new rpc.OperInfo(new rpc.ResponseHandler(__expCopyInfo_response), null, new rpc.ExceptionHandler(__expCopyInfo_exception)));
            insert(5, new rpc.OperInfo(new rpc.ResponseHandler(__buyExpCopy_response), null, new rpc.ExceptionHandler(__buyExpCopy_exception)));
            insert(6, new rpc.OperInfo(new rpc.ResponseHandler(__addExpCopy_response), null, new rpc.ExceptionHandler(__addExpCopy_exception)));
            insert(7, new rpc.OperInfo(new rpc.ResponseHandler(__getXiLianCopyInfo_response), null, new rpc.ExceptionHandler(__getXiLianCopyInfo_exception)));
            insert(8, new rpc.OperInfo(new rpc.ResponseHandler(__getSkillCopyInfo_response), null, new rpc.ExceptionHandler(__getSkillCopyInfo_exception)));
            insert(9, new rpc.OperInfo(new rpc.ResponseHandler(__nextSkillCopy_response), null, new rpc.ExceptionHandler(__nextSkillCopy_exception)));
            insert(10, new rpc.OperInfo(new rpc.ResponseHandler(__getGroupBossCopyInfo_response), null, new rpc.ExceptionHandler(__getGroupBossCopyInfo_exception)));
            insert(11, new rpc.OperInfo(new rpc.ResponseHandler(__getPersonalBattleShenFu_response), null, new rpc.ExceptionHandler(__getPersonalBattleShenFu_exception)));
            insert(12, new rpc.OperInfo(new rpc.ResponseHandler(__factionBattleFlagStart_response), null, new rpc.ExceptionHandler(__factionBattleFlagStart_exception)));
            insert(13, new rpc.OperInfo(new rpc.ResponseHandler(__factionBattleFlagStop_response), null, new rpc.ExceptionHandler(__factionBattleFlagStop_exception)));
            insert(14, new rpc.OperInfo(new rpc.ResponseHandler(__guardCopyControl_response), null, new rpc.ExceptionHandler(__guardCopyControl_exception)));
            insert(15, new rpc.OperInfo(new rpc.ResponseHandler(__guardCopyBuild_response), null, new rpc.ExceptionHandler(__guardCopyBuild_exception)));
            insert(16, new rpc.OperInfo(new rpc.ResponseHandler(__changeSitState_response), null, new rpc.ExceptionHandler(__changeSitState_exception)));
            // Index 17 is the last entry and matches addCopyInspire_async, so the table covers
            // indices 0 through 17 with no gap or repeat.
            insert(17, new rpc.OperInfo(new rpc.ResponseHandler(__addCopyInspire_response), null, new rpc.ExceptionHandler(__addCopyInspire_exception)));
        }
        
        /// <summary>
        /// Sends the SceneID as the request for index 0. time_out defaults to 10 and is passed
        /// unchanged to __async, which decides its unit and what happens on expiry. The outcome
        /// comes back through __enterCopy_response or __enterCopy_exception.
        /// </summary>
        public void enterCopy_async(msg.SceneID msg, int time_out = 10) {
            __async(0, msg, this, time_out);
        }
        
        /// <summary>
        /// Operations without a parameter pass null as the message. leaveCopy uses index 1 and is
        /// answered with a RetCode.
        /// </summary>
        public void leaveCopy_async(int time_out = 10) {
            __async(1, null, this, time_out);
        }
        
        public void petCopyInfo_async(int time_out = 10) {
            __async(2, null, this, time_out);
        }
        
        /// <summary>
        /// buyPetCopy sends nothing and its reply is a RetCode, unlike petCopyInfo whose reply is
        /// an msg.Int.
        /// </summary>
        public void buyPetCopy_async(int time_out = 10) {
            __async(3, null, this, time_out);
        }
        
        public void expCopyInfo_async(int time_out = 10) {
            __async(4, null, this, time_out);
        }
        
        public void buyExpCopy_async(int time_out = 10) {
            __async(5, null, this, time_out);
        }
        
        /// <summary>
        /// addExpCopy takes an msg.Int and sends it as is; no range check is made on this side.
        /// </summary>
        public void addExpCopy_async(msg.Int msg, int time_out = 10) {
            __async(6, msg, this, time_out);
        }
        
        public void getXiLianCopyInfo_async(int time_out = 10) {
            __async(7, null, this, time_out);
        }
        
        public void getSkillCopyInfo_async(int time_out = 10) {
            __async(8, null, this, time_out);
        }
        
        public void nextSkillCopy_async(int time_out = 10) {
            __async(9, null, this, time_out);
        }
        
        public void getGroupBossCopyInfo_async(int time_out = 10) {
            __async(10, null, this, time_out);
        }
        
        /// <summary>
        /// Indices 11, 12 and 13 each send an msg.ObjId and differ only by index. A wrong number
        /// here would still send a well-formed payload, but under another operation's index.
        /// </summary>
        public void getPersonalBattleShenFu_async(msg.ObjId msg, int time_out = 10) {
            __async(11, msg, this, time_out);
        }
        
        public void factionBattleFlagStart_async(msg.ObjId msg, int time_out = 10) {
            __async(12, msg, this, time_out);
        }
        
        public void factionBattleFlagStop_async(msg.ObjId msg, int time_out = 10) {
            __async(13, msg, this, time_out);
        }
        
        /// <summary>
        /// guardCopyControl, changeSitState and addCopyInspire all take an msg.Int and reply with a
        /// RetCode; none of them checks the value before sending.
        /// </summary>
        public void guardCopyControl_async(msg.Int msg, int time_out = 10) {
            __async(14, msg, this, time_out);
        }
        
        /// <summary>
        /// This is the only operation that sends an msg.GuardBuildPos. Its reply is parsed as
        /// msg.GuardBuildInfo rather than RetCode.
        /// </summary>
        public void guardCopyBuild_async(msg.GuardBuildPos msg, int time_out = 10) {
            __async(15, msg, this, time_out);
        }
        
        public void changeSitState_async(msg.Int msg, int time_out = 10) {
            __async(16, msg, this, time_out);
        }
        
        public void addCopyInspire_async(msg.Int msg, int time_out = 10) {
            __async(17, msg, this, time_out);
        }
        
        /// <summary>
        /// Every response callback follows the same pattern. It parses buf into the type named by
        /// the string and passes the result to rpc.ObjectMgr.response before calling the public
        /// delegate. ObjectMgr.response therefore runs even when no delegate is assigned.
        /// </summary>
        private void __enterCopy_response(rpc.ByteArray buf) {
            // The string given to parseFromArray and the cast type must name the same message. If
            // the returned object is of another class, the cast throws InvalidCastException before
            // ObjectMgr.response is reached.
            msg.RetCode msg = ((msg.RetCode)(rpc.Protocol.parseFromArray("RetCode", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.enterCopy_response != null)) {
                this.enterCopy_response(msg);
            }
            else {
                // With no handler assigned, the parsed reply is dropped after ObjectMgr.response
                // and only this trace line remains.
                rpc.ObjectMgr.trace("function enterCopy must override!");
            }
        }
        
        /// <summary>
        /// err is forwarded unchanged; this class gives no meaning to its values and does not call
        /// ObjectMgr.response on this path.
        /// </summary>
        private void __enterCopy_exception(int err) {
            if ((this.enterCopy_exception != null)) {
                this.enterCopy_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function enterCopy must override!");
            }
        }
        
        /// <summary>
        /// leaveCopy is answered with a RetCode, parsed and forwarded exactly as for enterCopy.
        /// </summary>
        private void __leaveCopy_response(rpc.ByteArray buf) {
            msg.RetCode msg = ((msg.RetCode)(rpc.Protocol.parseFromArray("RetCode", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.leaveCopy_response != null)) {
                this.leaveCopy_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function leaveCopy must override!");
            }
        }
        
        private void __leaveCopy_exception(int err) {
            if ((this.leaveCopy_exception != null)) {
                this.leaveCopy_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function leaveCopy must override!");
            }
        }
        
        /// <summary>
        /// petCopyInfo replies with msg.Int rather than RetCode, so its delegate type takes
        /// msg.Int. The same holds for the callbacks at indices 7, 8 and 10.
        /// </summary>
        private void __petCopyInfo_response(rpc.ByteArray buf) {
            msg.Int msg = ((msg.Int)(rpc.Protocol.parseFromArray("Int", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.petCopyInfo_response != null)) {
                this.petCopyInfo_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function petCopyInfo must override!");
            }
        }
        
        /// <summary>
        /// Uses the same text as the petCopyInfo response trace, so a missing exception handler and
        /// a missing response handler log identically.
        /// </summary>
        private void __petCopyInfo_exception(int err) {
            if ((this.petCopyInfo_exception != null)) {
                this.petCopyInfo_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function petCopyInfo must override!");
            }
        }
        
        private void __buyPetCopy_response(rpc.ByteArray buf) {
            msg.RetCode msg = ((msg.RetCode)(rpc.Protocol.parseFromArray("RetCode", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.buyPetCopy_response != null)) {
                this.buyPetCopy_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function buyPetCopy must override!");
            }
        }
        
        private void __buyPetCopy_exception(int err) {
            if ((this.buyPetCopy_exception != null)) {
                this.buyPetCopy_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function buyPetCopy must override!");
            }
        }
        
        /// <summary>
        /// expCopyInfo is the only operation whose reply is msg.CopyInfo. The string "CopyInfo",
        /// the cast and the expCopyInfo_responseHandler parameter type must all agree.
        /// </summary>
        private void __expCopyInfo_response(rpc.ByteArray buf) {
            msg.CopyInfo msg = ((msg.CopyInfo)(rpc.Protocol.parseFromArray("CopyInfo", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.expCopyInfo_response != null)) {
                this.expCopyInfo_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function expCopyInfo must override!");
            }
        }
        
        private void __expCopyInfo_exception(int err) {
            if ((this.expCopyInfo_exception != null)) {
                this.expCopyInfo_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function expCopyInfo must override!");
            }
        }
        
        /// <summary>
        /// buyExpCopy sends no payload and is answered with a RetCode.
        /// </summary>
        private void __buyExpCopy_response(rpc.ByteArray buf) {
            msg.RetCode msg = ((msg.RetCode)(rpc.Protocol.parseFromArray("RetCode", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.buyExpCopy_response != null)) {
                this.buyExpCopy_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function buyExpCopy must override!");
            }
        }
        
        private void __buyExpCopy_exception(int err) {
            if ((this.buyExpCopy_exception != null)) {
                this.buyExpCopy_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function buyExpCopy must override!");
            }
        }
        
        /// <summary>
        /// addExpCopy sends an msg.Int but is answered with a RetCode, so its request and reply
        /// types differ.
        /// </summary>
        private void __addExpCopy_response(rpc.ByteArray buf) {
            msg.RetCode msg = ((msg.RetCode)(rpc.Protocol.parseFromArray("RetCode", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.addExpCopy_response != null)) {
                this.addExpCopy_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function addExpCopy must override!");
            }
        }
        
        private void __addExpCopy_exception(int err) {
            if ((this.addExpCopy_exception != null)) {
                this.addExpCopy_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function addExpCopy must override!");
            }
        }
        
        /// <summary>
        /// getXiLianCopyInfo sends nothing and its reply is parsed as msg.Int under the name "Int".
        /// </summary>
        private void __getXiLianCopyInfo_response(rpc.ByteArray buf) {
            msg.Int msg = ((msg.Int)(rpc.Protocol.parseFromArray("Int", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.getXiLianCopyInfo_response != null)) {
                this.getXiLianCopyInfo_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function getXiLianCopyInfo must override!");
            }
        }
        
        private void __getXiLianCopyInfo_exception(int err) {
            if ((this.getXiLianCopyInfo_exception != null)) {
                this.getXiLianCopyInfo_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function getXiLianCopyInfo must override!");
            }
        }
        
        private void __getSkillCopyInfo_response(rpc.ByteArray buf) {
            msg.Int msg = ((msg.Int)(rpc.Protocol.parseFromArray("Int", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.getSkillCopyInfo_response != null)) {
                this.getSkillCopyInfo_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function getSkillCopyInfo must override!");
            }
        }
        
        private void __getSkillCopyInfo_exception(int err) {
            if ((this.getSkillCopyInfo_exception != null)) {
                this.getSkillCopyInfo_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function getSkillCopyInfo must override!");
            }
        }
        
        /// <summary>
        /// nextSkillCopy sends no payload, and its reply is a RetCode rather than the msg.Int
        /// returned by getSkillCopyInfo.
        /// </summary>
        private void __nextSkillCopy_response(rpc.ByteArray buf) {
            msg.RetCode msg = ((msg.RetCode)(rpc.Protocol.parseFromArray("RetCode", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.nextSkillCopy_response != null)) {
                this.nextSkillCopy_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function nextSkillCopy must override!");
            }
        }
        
        private void __nextSkillCopy_exception(int err) {
            if ((this.nextSkillCopy_exception != null)) {
                this.nextSkillCopy_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function nextSkillCopy must override!");
            }
        }
        
        /// <summary>
        /// getGroupBossCopyInfo is answered with msg.Int; its delegate type takes msg.Int to match
        /// the cast.
        /// </summary>
        private void __getGroupBossCopyInfo_response(rpc.ByteArray buf) {
            msg.Int msg = ((msg.Int)(rpc.Protocol.parseFromArray("Int", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.getGroupBossCopyInfo_response != null)) {
                this.getGroupBossCopyInfo_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function getGroupBossCopyInfo must override!");
            }
        }
        
        private void __getGroupBossCopyInfo_exception(int err) {
            if ((this.getGroupBossCopyInfo_exception != null)) {
                this.getGroupBossCopyInfo_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function getGroupBossCopyInfo must override!");
            }
        }
        
        /// <summary>
        /// This operation is named like the query operations but is answered with a RetCode, not
        /// msg.Int. Its delegate type takes msg.RetCode to match.
        /// </summary>
        private void __getPersonalBattleShenFu_response(rpc.ByteArray buf) {
            msg.RetCode msg = ((msg.RetCode)(rpc.Protocol.parseFromArray("RetCode", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.getPersonalBattleShenFu_response != null)) {
                this.getPersonalBattleShenFu_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function getPersonalBattleShenFu must override!");
            }
        }
        
        private void __getPersonalBattleShenFu_exception(int err) {
            if ((this.getPersonalBattleShenFu_exception != null)) {
                this.getPersonalBattleShenFu_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function getPersonalBattleShenFu must override!");
            }
        }
        
        /// <summary>
        /// factionBattleFlagStart and factionBattleFlagStop share request and reply types, so only
        /// their index and delegate fields tell them apart.
        /// </summary>
        private void __factionBattleFlagStart_response(rpc.ByteArray buf) {
            msg.RetCode msg = ((msg.RetCode)(rpc.Protocol.parseFromArray("RetCode", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.factionBattleFlagStart_response != null)) {
                this.factionBattleFlagStart_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function factionBattleFlagStart must override!");
            }
        }
        
        private void __factionBattleFlagStart_exception(int err) {
            if ((this.factionBattleFlagStart_exception != null)) {
                this.factionBattleFlagStart_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function factionBattleFlagStart must override!");
            }
        }
        
        private void __factionBattleFlagStop_response(rpc.ByteArray buf) {
            msg.RetCode msg = ((msg.RetCode)(rpc.Protocol.parseFromArray("RetCode", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.factionBattleFlagStop_response != null)) {
                this.factionBattleFlagStop_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function factionBattleFlagStop must override!");
            }
        }
        
        /// <summary>
        /// The error path for index 13 forwards err only to factionBattleFlagStop_exception, never
        /// to the Start handler.
        /// </summary>
        private void __factionBattleFlagStop_exception(int err) {
            if ((this.factionBattleFlagStop_exception != null)) {
                this.factionBattleFlagStop_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function factionBattleFlagStop must override!");
            }
        }
        
        private void __guardCopyControl_response(rpc.ByteArray buf) {
            msg.RetCode msg = ((msg.RetCode)(rpc.Protocol.parseFromArray("RetCode", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.guardCopyControl_response != null)) {
                this.guardCopyControl_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function guardCopyControl must override!");
            }
        }
        
        private void __guardCopyControl_exception(int err) {
            if ((this.guardCopyControl_exception != null)) {
                this.guardCopyControl_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function guardCopyControl must override!");
            }
        }
        
        /// <summary>
        /// guardCopyBuild is the only operation answered with msg.GuardBuildInfo. Its string name,
        /// cast and delegate parameter type are kept in step.
        /// </summary>
        private void __guardCopyBuild_response(rpc.ByteArray buf) {
            msg.GuardBuildInfo msg = ((msg.GuardBuildInfo)(rpc.Protocol.parseFromArray("GuardBuildInfo", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.guardCopyBuild_response != null)) {
                this.guardCopyBuild_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function guardCopyBuild must override!");
            }
        }
        
        private void __guardCopyBuild_exception(int err) {
            if ((this.guardCopyBuild_exception != null)) {
                this.guardCopyBuild_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function guardCopyBuild must override!");
            }
        }
        
        /// <summary>
        /// changeSitState sends an msg.Int and its reply is a RetCode, handled like the other
        /// RetCode replies.
        /// </summary>
        private void __changeSitState_response(rpc.ByteArray buf) {
            msg.RetCode msg = ((msg.RetCode)(rpc.Protocol.parseFromArray("RetCode", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.changeSitState_response != null)) {
                this.changeSitState_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function changeSitState must override!");
            }
        }
        
        private void __changeSitState_exception(int err) {
            if ((this.changeSitState_exception != null)) {
                this.changeSitState_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function changeSitState must override!");
            }
        }
        
        /// <summary>
        /// Last response callback, for index 17; the RetCode is parsed, given to
        /// ObjectMgr.response, then forwarded to addCopyInspire_response if one is set.
        /// </summary>
        private void __addCopyInspire_response(rpc.ByteArray buf) {
            msg.RetCode msg = ((msg.RetCode)(rpc.Protocol.parseFromArray("RetCode", buf)));
            rpc.ObjectMgr.response(msg);
            if ((this.addCopyInspire_response != null)) {
                this.addCopyInspire_response(msg);
            }
            else {
                rpc.ObjectMgr.trace("function addCopyInspire must override!");
            }
        }
        
        /// <summary>
        /// Last exception callback, for index 17; with no handler assigned the error code is
        /// dropped after the trace.
        /// </summary>
        private void __addCopyInspire_exception(int err) {
            if ((this.addCopyInspire_exception != null)) {
                this.addCopyInspire_exception(err);
            }
            else {
                rpc.ObjectMgr.trace("function addCopyInspire must override!");
            }
        }
        
        /// <summary>
        /// Delegate types are declared in alphabetical order, not index order. Each response type
        /// takes the same message class its callback casts to, and each exception type takes int
        /// error.
        /// </summary>
        public delegate void addCopyInspire_exceptionHandler(int error);
        
        public delegate void addCopyInspire_responseHandler(msg.RetCode msg);
        
        public delegate void addExpCopy_exceptionHandler(int error);
        
        public delegate void addExpCopy_responseHandler(msg.RetCode msg);
        
        public delegate void buyExpCopy_exceptionHandler(int error);
        
        public delegate void buyExpCopy_responseHandler(msg.RetCode msg);
        
        public delegate void buyPetCopy_exceptionHandler(int error);
        
        public delegate void buyPetCopy_responseHandler(msg.RetCode msg);
        
        public delegate void changeSitState_exceptionHandler(int error);
        
        public delegate void changeSitState_responseHandler(msg.RetCode msg);
        
        public delegate void enterCopy_exceptionHandler(int error);
        
        public delegate void enterCopy_responseHandler(msg.RetCode msg);
        
        public delegate void expCopyInfo_exceptionHandler(int error);
        
        /// <summary>
        /// The only response delegate taking msg.CopyInfo; changing the parse string in
        /// __expCopyInfo_response requires changing this parameter too.
        /// </summary>
        public delegate void expCopyInfo_responseHandler(msg.CopyInfo msg);
        
        public delegate void factionBattleFlagStart_exceptionHandler(int error);
        
        public delegate void factionBattleFlagStart_responseHandler(msg.RetCode msg);
        
        public delegate void factionBattleFlagStop_exceptionHandler(int error);
        
        public delegate void factionBattleFlagStop_responseHandler(msg.RetCode msg);
        
        public delegate void getGroupBossCopyInfo_exceptionHandler(int error);
        
        public delegate void getGroupBossCopyInfo_responseHandler(msg.Int msg);
        
        public delegate void getPersonalBattleShenFu_exceptionHandler(int error);
        
        public delegate void getPersonalBattleShenFu_responseHandler(msg.RetCode msg);
        
        public delegate void getSkillCopyInfo_exceptionHandler(int error);
        
        public delegate void getSkillCopyInfo_responseHandler(msg.Int msg);
        
        public delegate void getXiLianCopyInfo_exceptionHandler(int error);
        
        public delegate void getXiLianCopyInfo_responseHandler(msg.Int msg);
        
        public delegate void guardCopyBuild_exceptionHandler(int error);
        
        /// <summary>
        /// The only response delegate taking msg.GuardBuildInfo, matching the cast in
        /// __guardCopyBuild_response.
        /// </summary>
        public delegate void guardCopyBuild_responseHandler(msg.GuardBuildInfo msg);
        
        public delegate void guardCopyControl_exceptionHandler(int error);
        
        public delegate void guardCopyControl_responseHandler(msg.RetCode msg);
        
        public delegate void leaveCopy_exceptionHandler(int error);
        
        public delegate void leaveCopy_responseHandler(msg.RetCode msg);
        
        public delegate void nextSkillCopy_exceptionHandler(int error);
        
        public delegate void nextSkillCopy_responseHandler(msg.RetCode msg);
        
        public delegate void petCopyInfo_exceptionHandler(int error);
        
        /// <summary>
        /// petCopyInfo's handler takes msg.Int, matching the "Int" parse in __petCopyInfo_response.
        /// </summary>
        public delegate void petCopyInfo_responseHandler(msg.Int msg);
    }
}
