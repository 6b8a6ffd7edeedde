/*
 * Client-side proxy for the "C2mScene" remote interface. Each _async method sends one numbered
 * operation with an optional request message. Replies come back through private wrappers that the
 * constructor registers under the same numbers. A reply wrapper parses the bytes into the message
 * type named by its string, hands the result to ObjectMgr.response, then calls the matching public
 * delegate field; an error wrapper forwards the integer code to its delegate. When a delegate
 * field is null the wrapper only writes a trace line, so callers should assign the fields they
 * need before replies can arrive.
 */
using rpc;

namespace idlrpc {
    /// <summary>
    /// Slots 1 to 13 each get one reply delegate and one error delegate below; slot 0 gets neither.
    /// </summary>
    public class RPCC2mScene : RpcObject {
        /// <summary>
        /// Copied into the inherited identity field by the constructor, so every instance reports
        /// this same name.
        /// </summary>
        public const string __identity = "C2mScene";
        /// <summary>
        /// Reply callbacks, one per operation. They are plain delegate fields, not events, so
        /// assigning one replaces any earlier handler while += chains several. Each wrapper reads
        /// its field only when the reply is handled, so a field can be set after the request is
        /// sent as long as it is set before the reply.
        /// </summary>
        public move_responseHandler move_response;
        public readySkill_responseHandler readySkill_response;
        public playSkill_responseHandler playSkill_response;
        public requesRelive_responseHandler requesRelive_response;
        public requesCombatAttr_responseHandler requesCombatAttr_response;
        public pickup_responseHandler pickup_response;
        public nearbyHuman_responseHandler nearbyHuman_response;
        public getSceneBranch_responseHandler getSceneBranch_response;
        public switchSceneBranch_responseHandler switchSceneBranch_response;
        public changePkMode_responseHandler changePkMode_response;
        public instantMove_responseHandler instantMove_response;
        public getHumanInfo_responseHandler getHumanInfo_response;
        public jumpDown_responseHandler jumpDown_response;

        /// <summary>
        /// Error callbacks receive only the int code given to the wrapper, not the request message,
        /// so when several calls of one operation are in flight this callback alone does not say
        /// which one failed.
        /// </summary>
        public move_exceptionHandler move_exception;
        public readySkill_exceptionHandler readySkill_exception;
        public playSkill_exceptionHandler playSkill_exception;
        public requesRelive_exceptionHandler requesRelive_exception;
        public requesCombatAttr_exceptionHandler requesCombatAttr_exception;
        public pickup_exceptionHandler pickup_exception;
        public nearbyHuman_exceptionHandler nearbyHuman_exception;
        public getSceneBranch_exceptionHandler getSceneBranch_exception;
        public switchSceneBranch_exceptionHandler switchSceneBranch_exception;
        public changePkMode_exceptionHandler changePkMode_exception;
        public instantMove_exceptionHandler instantMove_exception;
        public getHumanInfo_exceptionHandler getHumanInfo_exception;
        public jumpDown_exceptionHandler jumpDown_exception;

        /// <summary>
        /// Registration happens here, so an instance is ready to send as soon as it is constructed;
        /// the public delegate fields are still null at that point.
        /// </summary>
        public RPCC2mScene() {
            identity = __identity;
            // Stored in the inherited netNumber field; it is built from the fixed pair 1 and 31
            // through NetInfo.NET_NUMBER_toStruct and is the same for every instance.
            netNumber = NetInfo.NET_NUMBER_toStruct(1, 31);
            // Slot 0 is registered with no reply handler, a null middle argument and no error
            // handler; requestScene_async sends on this slot, so none of this class's callbacks
            // fire for it.
            insert(0, new OperInfo(null, null, null));
            // Every later slot pairs a reply wrapper with an error wrapper and leaves the middle
            // OperInfo argument null. The slot number here must equal the one the matching _async
            // method passes; for example, move uses 1 in both places. A new operation needs one
            // free number used in both places.
            insert(1, new OperInfo(new ResponseHandler(__move_response), null, new ExceptionHandler(__move_exception)));
            insert(2, new OperInfo(new ResponseHandler(__readySkill_response), null, new ExceptionHandler(__readySkill_exception)));
            insert(3, new OperInfo(new ResponseHandler(__playSkill_response), null, new ExceptionHandler(__playSkill_exception)));
            insert(4, new OperInfo(new ResponseHandler(__requesRelive_response), null, new ExceptionHandler(__requesRelive_exception)));
            insert(5, new OperInfo(new ResponseHandler(__requesCombatAttr_response), null, new ExceptionHandler(__requesCombatAttr_exception)));
            insert(6, new OperInfo(new ResponseHandler(__pickup_response), null, new ExceptionHandler(__pickup_exception)));
            insert(7, new OperInfo(new ResponseHandler(__nearbyHuman_response), null, new ExceptionHandler(__nearbyHuman_exception)));
            insert(8, new OperInfo(new ResponseHandler(__getSceneBranch_response), null, new ExceptionHandler(__getSceneBranch_exception)));
            insert(9, new OperInfo(new ResponseHandler(__switchSceneBranch_response), null, new ExceptionHandler(__switchSceneBranch_exception)));
            insert(10, new OperInfo(new ResponseHandler(__changePkMode_response), null, new ExceptionHandler(__changePkMode_exception)));
            insert(11, new OperInfo(new ResponseHandler(__instantMove_response), null, new ExceptionHandler(__instantMove_exception)));
            insert(12, new OperInfo(new ResponseHandler(__getHumanInfo_response), null, new ExceptionHandler(__getHumanInfo_exception)));
            insert(13, new OperInfo(new ResponseHandler(__jumpDown_response), null, new ExceptionHandler(__jumpDown_exception)));
        }
        /// <summary>
        /// Eight operations reply with msg.RetCode, while requesCombatAttr, nearbyHuman,
        /// getSceneBranch, instantMove and getHumanInfo each reply with their own message type.
        /// </summary>
        public delegate void move_responseHandler(msg.RetCode msg);
        public delegate void readySkill_responseHandler(msg.RetCode msg);
        public delegate void playSkill_responseHandler(msg.RetCode msg);
        public delegate void requesRelive_responseHandler(msg.RetCode msg);
        public delegate void requesCombatAttr_responseHandler(msg.CombatAttr msg);
        public delegate void pickup_responseHandler(msg.RetCode msg);
        public delegate void nearbyHuman_responseHandler(msg.NearbyHumanArry msg);
        public delegate void getSceneBranch_responseHandler(msg.SceneBranch msg);
        public delegate void switchSceneBranch_responseHandler(msg.RetCode msg);
        public delegate void changePkMode_responseHandler(msg.RetCode msg);
        public delegate void instantMove_responseHandler(msg.InstantMoveResult msg);
        public delegate void getHumanInfo_responseHandler(msg.HumanInfo msg);
        public delegate void jumpDown_responseHandler(msg.RetCode msg);

        /// <summary>
        /// All error delegates share the same shape, a single int, so one method can serve as the
        /// error callback for several operations.
        /// </summary>
        public delegate void move_exceptionHandler(int error);
        public delegate void readySkill_exceptionHandler(int error);
        public delegate void playSkill_exceptionHandler(int error);
        public delegate void requesRelive_exceptionHandler(int error);
        public delegate void requesCombatAttr_exceptionHandler(int error);
        public delegate void pickup_exceptionHandler(int error);
        public delegate void nearbyHuman_exceptionHandler(int error);
        public delegate void getSceneBranch_exceptionHandler(int error);
        public delegate void switchSceneBranch_exceptionHandler(int error);
        public delegate void changePkMode_exceptionHandler(int error);
        public delegate void instantMove_exceptionHandler(int error);
        public delegate void getHumanInfo_exceptionHandler(int error);
        public delegate void jumpDown_exceptionHandler(int error);

        /// <summary>
        /// Unlike every other sender, this one passes null as the third argument as well as the
        /// message, and its slot has no handlers. time_out defaults to 10 here as in every sender;
        /// its unit is whatever __async uses.
        /// </summary>
        public void requestScene_async(int time_out = 10) {
            __async(0, null, null, time_out);
        }

        /// <summary>
        /// Sends slot 1 with the move message and this proxy as the third argument; the outcome
        /// arrives later through __move_response or __move_exception, never as a return value.
        /// </summary>
        public void move_async(msg.PkMove msg, int time_out = 10) {
            __async(1, msg, this, time_out);
        }

        public void readySkill_async(msg.SkillId msg, int time_out = 10) {
            __async(2, msg, this, time_out);
        }

        /// <summary>
        /// Operations without a request message, like this one, pass null for the message but still
        /// pass this as the third argument, unlike requestScene_async.
        /// </summary>
        public void playSkill_async(int time_out = 10) {
            __async(3, null, this, time_out);
        }

        public void requesRelive_async(msg.Relive msg, int time_out = 10) {
            __async(4, msg, this, time_out);
        }

        public void requesCombatAttr_async(int time_out = 10) {
            __async(5, null, this, time_out);
        }

        public void pickup_async(msg.ObjId msg, int time_out = 10) {
            __async(6, msg, this, time_out);
        }

        public void nearbyHuman_async(int time_out = 10) {
            __async(7, null, this, time_out);
        }

        public void getSceneBranch_async(int time_out = 10) {
            __async(8, null, this, time_out);
        }

        /// <summary>
        /// Takes the generic msg.Int message rather than a dedicated type; the reply is only a
        /// RetCode.
        /// </summary>
        public void switchSceneBranch_async(msg.Int msg, int time_out = 10) {
            __async(9, msg, this, time_out);
        }

        public void changePkMode_async(msg.PkMode msg, int time_out = 10) {
            __async(10, msg, this, time_out);
        }

        public void instantMove_async(msg.InstantMove msg, int time_out = 10) {
            __async(11, msg, this, time_out);
        }

        /// <summary>
        /// Both this and pickup_async send msg.ObjId, on slots 12 and 6; only the slot number
        /// passed to __async tells the two operations apart.
        /// </summary>
        public void getHumanInfo_async(msg.ObjId msg, int time_out = 10) {
            __async(12, msg, this, time_out);
        }

        public void jumpDown_async(int time_out = 10) {
            __async(13, null, this, time_out);
        }

        /// <summary>
        /// Decodes with Protocol.parseFromArray using the name "RetCode" and a hard cast, so if the
        /// parser returns another type an InvalidCastException is thrown before ObjectMgr.response
        /// or the callback run.
        /// </summary>
        private void __move_response(ByteArray buf) {
            msg.RetCode v__message = (msg.RetCode)(Protocol.parseFromArray("RetCode", buf));
            // Runs before the callback check, so ObjectMgr sees every decoded reply whether or not
            // move_response is assigned.
            ObjectMgr.response(v__message);
            // The null check stops an unassigned callback from throwing NullReferenceException;
            // the reply is then only traced after ObjectMgr.response has seen it.
            if (move_response != null)
                move_response(v__message);
            else
                ObjectMgr.trace("function move must override!");
        }

        /// <summary>
        /// The error path does no parsing: the int goes to the callback unchanged, or the same
        /// trace text as the reply wrapper is written when no callback is set.
        /// </summary>
        private void __move_exception(int err) {
            if (move_exception != null)
                move_exception(err);
            else
                ObjectMgr.trace("function move must override!");
        }

        /// <summary>
        /// Same decode, notify, dispatch sequence as __move_response; only the callback field and
        /// trace text differ.
        /// </summary>
        private void __readySkill_response(ByteArray buf) {
            msg.RetCode v__message = (msg.RetCode)(Protocol.parseFromArray("RetCode", buf));
            ObjectMgr.response(v__message);
            if (readySkill_response != null)
                readySkill_response(v__message);
            else
                ObjectMgr.trace("function readySkill must override!");
        }

        private void __readySkill_exception(int err) {
            if (readySkill_exception != null)
                readySkill_exception(err);
            else
                ObjectMgr.trace("function readySkill must override!");
        }

        /// <summary>
        /// playSkill sends no request message, yet its reply is decoded as a RetCode like the
        /// others.
        /// </summary>
        private void __playSkill_response(ByteArray buf) {
            msg.RetCode v__message = (msg.RetCode)(Protocol.parseFromArray("RetCode", buf));
            ObjectMgr.response(v__message);
            if (playSkill_response != null)
                playSkill_response(v__message);
            else
                ObjectMgr.trace("function playSkill must override!");
        }

        private void __playSkill_exception(int err) {
            if (playSkill_exception != null)
                playSkill_exception(err);
            else
                ObjectMgr.trace("function playSkill must override!");
        }

        private void __requesRelive_response(ByteArray buf) {
            msg.RetCode v__message = (msg.RetCode)(Protocol.parseFromArray("RetCode", buf));
            ObjectMgr.response(v__message);
            if (requesRelive_response != null)
                requesRelive_response(v__message);
            else
                ObjectMgr.trace("function requesRelive must override!");
        }

        private void __requesRelive_exception(int err) {
            if (requesRelive_exception != null)
                requesRelive_exception(err);
            else
                ObjectMgr.trace("function requesRelive must override!");
        }

        /// <summary>
        /// In every wrapper the string given to the parser and the cast target use the same name,
        /// here CombatAttr, which is also the delegate's parameter type.
        /// </summary>
        private void __requesCombatAttr_response(ByteArray buf) {
            msg.CombatAttr v__message = (msg.CombatAttr)(Protocol.parseFromArray("CombatAttr", buf));
            ObjectMgr.response(v__message);
            if (requesCombatAttr_response != null)
                requesCombatAttr_response(v__message);
            else
                ObjectMgr.trace("function requesCombatAttr must override!");
        }

        private void __requesCombatAttr_exception(int err) {
            if (requesCombatAttr_exception != null)
                requesCombatAttr_exception(err);
            else
                ObjectMgr.trace("function requesCombatAttr must override!");
        }

        /// <summary>
        /// Parses as RetCode even though the request was an ObjId.
        /// </summary>
        private void __pickup_response(ByteArray buf) {
            msg.RetCode v__message = (msg.RetCode)(Protocol.parseFromArray("RetCode", buf));
            ObjectMgr.response(v__message);
            if (pickup_response != null)
                pickup_response(v__message);
            else
                ObjectMgr.trace("function pickup must override!");
        }

        private void __pickup_exception(int err) {
            if (pickup_exception != null)
                pickup_exception(err);
            else
                ObjectMgr.trace("function pickup must override!");
        }

        private void __nearbyHuman_response(ByteArray buf) {
            // The name string keeps the spelling NearbyHumanArry, identical to the message class
            // used in the cast.
            msg.NearbyHumanArry v__message = (msg.NearbyHumanArry)(Protocol.parseFromArray("NearbyHumanArry", buf));
            ObjectMgr.response(v__message);
            if (nearbyHuman_response != null)
                nearbyHuman_response(v__message);
            else
                ObjectMgr.trace("function nearbyHuman must override!");
        }

        /// <summary>
        /// Error codes for nearbyHuman come here, not to nearbyHuman_response, so a caller waiting
        /// on the list should set both fields.
        /// </summary>
        private void __nearbyHuman_exception(int err) {
            if (nearbyHuman_exception != null)
                nearbyHuman_exception(err);
            else
                ObjectMgr.trace("function nearbyHuman must override!");
        }

        private void __getSceneBranch_response(ByteArray buf) {
            // The SceneBranch reply is the only way this proxy reads branch data;
            // switchSceneBranch answers with a RetCode alone.
            msg.SceneBranch v__message = (msg.SceneBranch)(Protocol.parseFromArray("SceneBranch", buf));
            ObjectMgr.response(v__message);
            if (getSceneBranch_response != null)
                getSceneBranch_response(v__message);
            else
                ObjectMgr.trace("function getSceneBranch must override!");
        }

        private void __getSceneBranch_exception(int err) {
            if (getSceneBranch_exception != null)
                getSceneBranch_exception(err);
            else
                ObjectMgr.trace("function getSceneBranch must override!");
        }

        private void __switchSceneBranch_response(ByteArray buf) {
            msg.RetCode v__message = (msg.RetCode)(Protocol.parseFromArray("RetCode", buf));
            ObjectMgr.response(v__message);
            if (switchSceneBranch_response != null)
                switchSceneBranch_response(v__message);
            else
                ObjectMgr.trace("function switchSceneBranch must override!");
        }

        /// <summary>
        /// Called with the int error instead of __switchSceneBranch_response, so at most one of the
        /// two applies to a given failure as delivered here.
        /// </summary>
        private void __switchSceneBranch_exception(int err) {
            if (switchSceneBranch_exception != null)
                switchSceneBranch_exception(err);
            else
                ObjectMgr.trace("function switchSceneBranch must override!");
        }

        /// <summary>
        /// Decoded as RetCode, the same type used by seven other operations, so a shared reply
        /// method cannot tell from the message type which operation it answers.
        /// </summary>
        private void __changePkMode_response(ByteArray buf) {
            msg.RetCode v__message = (msg.RetCode)(Protocol.parseFromArray("RetCode", buf));
            ObjectMgr.response(v__message);
            if (changePkMode_response != null)
                changePkMode_response(v__message);
            else
                ObjectMgr.trace("function changePkMode must override!");
        }

        private void __changePkMode_exception(int err) {
            if (changePkMode_exception != null)
                changePkMode_exception(err);
            else
                ObjectMgr.trace("function changePkMode must override!");
        }

        private void __instantMove_response(ByteArray buf) {
            // Unlike move, the instantMove reply is an InstantMoveResult rather than a RetCode, so
            // its callback receives a full result message.
            msg.InstantMoveResult v__message = (msg.InstantMoveResult)(Protocol.parseFromArray("InstantMoveResult", buf));
            ObjectMgr.response(v__message);
            if (instantMove_response != null)
                instantMove_response(v__message);
            else
                ObjectMgr.trace("function instantMove must override!");
        }

        private void __instantMove_exception(int err) {
            if (instantMove_exception != null)
                instantMove_exception(err);
            else
                ObjectMgr.trace("function instantMove must override!");
        }

        /// <summary>
        /// Decodes a HumanInfo for the object id sent by getHumanInfo_async; the reply carries no
        /// link to that request beyond arriving on slot 12.
        /// </summary>
        private void __getHumanInfo_response(ByteArray buf) {
            msg.HumanInfo v__message = (msg.HumanInfo)(Protocol.parseFromArray("HumanInfo", buf));
            ObjectMgr.response(v__message);
            if (getHumanInfo_response != null)
                getHumanInfo_response(v__message);
            else
                ObjectMgr.trace("function getHumanInfo must override!");
        }

        private void __getHumanInfo_exception(int err) {
            if (getHumanInfo_exception != null)
                getHumanInfo_exception(err);
            else
                ObjectMgr.trace("function getHumanInfo must override!");
        }

        /// <summary>
        /// Slot 13 is the highest registered; an added operation would need its own insert line,
        /// delegate pair, sender and wrappers using a new number.
        /// </summary>
        private void __jumpDown_response(ByteArray buf) {
            msg.RetCode v__message = (msg.RetCode)(Protocol.parseFromArray("RetCode", buf));
            ObjectMgr.response(v__message);
            if (jumpDown_response != null)
                jumpDown_response(v__message);
            else
                ObjectMgr.trace("function jumpDown must override!");
        }

        /// <summary>
        /// Like every error wrapper, this one never calls ObjectMgr.response; only the callback or
        /// the trace runs.
        /// </summary>
        private void __jumpDown_exception(int err) {
            if (jumpDown_exception != null)
                jumpDown_exception(err);
            else
                ObjectMgr.trace("function jumpDown must override!");
        }
    }
}
