/*
 * Wraps a fixed table of team-related remote operations for a client. Each public _async method
 * sends a request by slot number through the inherited __async. The constructor binds those same
 * slot numbers to private callbacks, which turn replies into calls on public delegate fields. A
 * reply goes through its private __X_response method: the bytes are decoded with
 * Protocol.parseFromArray, the message is passed to ObjectMgr.response, and then the X_response
 * delegate is called if one is assigned. Failures arrive as an int through __X_exception and the
 * X_exception delegate, and a missing delegate on either path only produces a trace line.
 */
using rpc;
namespace idlrpc {
    /// <summary>
    /// RpcObject supplies identity, netNumber, insert and __async, which this class uses. The slot
    /// number given to insert in the constructor and the one each _async method passes to __async
    /// must stay equal, because that number is the only link between a request and its callbacks
    /// here.
    /// </summary>
    public class RPCC2uTeam:RpcObject {
        /// <summary>
        /// The constructor copies this string into the inherited identity field, so every instance
        /// carries the same identity.
        /// </summary>
        public const string __identity = @"C2uTeam";
        /// <summary>
        /// Each operation with registered callbacks has a delegate type and a public field of that
        /// type. These are plain delegate fields, not events. Assigning with = replaces any earlier
        /// handler, += chains another, and every chained handler receives the same decoded message
        /// object.
        /// </summary>
        public delegate void getTeamInfo_responseHandler(msg.TeamList msg);
        /// <summary>
        /// This field is read only inside __getTeamInfo_response, when the reply for slot 0 is
        /// dispatched. A handler assigned after getTeamInfo_async is called is therefore still
        /// used, as long as it is assigned before that dispatch.
        /// </summary>
        public RPCC2uTeam.getTeamInfo_responseHandler getTeamInfo_response;
        public delegate void createTeam_responseHandler(msg.TeamList msg);
        public RPCC2uTeam.createTeam_responseHandler createTeam_response;
        /// <summary>
        /// Most operations reply with RetCode. getTeamInfo and createTeam reply with TeamList,
        /// getAskList and getFactionList with TeamAskList, getTeamInfoList with TeamInfoList, and
        /// requestEnterCopy with RetCodeEx.
        /// </summary>
        public delegate void requestTeam_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.requestTeam_responseHandler requestTeam_response;
        public delegate void acceptRequest_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.acceptRequest_responseHandler acceptRequest_response;
        public delegate void exitTeam_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.exitTeam_responseHandler exitTeam_response;
        public delegate void getAskList_responseHandler(msg.TeamAskList msg);
        public RPCC2uTeam.getAskList_responseHandler getAskList_response;
        public delegate void askTeam_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.askTeam_responseHandler askTeam_response;
        public delegate void acceptAsk_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.acceptAsk_responseHandler acceptAsk_response;
        public delegate void kickTeam_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.kickTeam_responseHandler kickTeam_response;
        public delegate void removeTeam_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.removeTeam_responseHandler removeTeam_response;
        public delegate void getTeamInfoList_responseHandler(msg.TeamInfoList msg);
        public RPCC2uTeam.getTeamInfoList_responseHandler getTeamInfoList_response;
        public delegate void modifyLimit_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.modifyLimit_responseHandler modifyLimit_response;
        public delegate void modifyKind_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.modifyKind_responseHandler modifyKind_response;
        public delegate void teamCreateMatching_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.teamCreateMatching_responseHandler teamCreateMatching_response;
        public delegate void teamDeleteMatching_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.teamDeleteMatching_responseHandler teamDeleteMatching_response;
        public delegate void memberModifyMatching_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.memberModifyMatching_responseHandler memberModifyMatching_response;
        public delegate void memberDeleteMatching_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.memberDeleteMatching_responseHandler memberDeleteMatching_response;
        /// <summary>
        /// requestEnterCopy is the one operation whose reply is decoded as RetCodeEx rather than
        /// RetCode.
        /// </summary>
        public delegate void requestEnterCopy_responseHandler(msg.RetCodeEx msg);
        public RPCC2uTeam.requestEnterCopy_responseHandler requestEnterCopy_response;
        public delegate void setAutoAccept_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.setAutoAccept_responseHandler setAutoAccept_response;
        public delegate void getFactionList_responseHandler(msg.TeamAskList msg);
        public RPCC2uTeam.getFactionList_responseHandler getFactionList_response;
        public delegate void remindLeader_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.remindLeader_responseHandler remindLeader_response;
        public delegate void confirmPushCopy_responseHandler(msg.RetCode msg);
        public RPCC2uTeam.confirmPushCopy_responseHandler confirmPushCopy_response;
        /// <summary>
        /// Exception delegates receive only an int error code and no message object. The value
        /// reaches them unchanged from whatever calls the private __X_exception method.
        /// </summary>
        public delegate void getTeamInfo_exceptionHandler(int error);
        public RPCC2uTeam.getTeamInfo_exceptionHandler getTeamInfo_exception;
        public delegate void createTeam_exceptionHandler(int error);
        public RPCC2uTeam.createTeam_exceptionHandler createTeam_exception;
        public delegate void requestTeam_exceptionHandler(int error);
        public RPCC2uTeam.requestTeam_exceptionHandler requestTeam_exception;
        public delegate void acceptRequest_exceptionHandler(int error);
        public RPCC2uTeam.acceptRequest_exceptionHandler acceptRequest_exception;
        public delegate void exitTeam_exceptionHandler(int error);
        public RPCC2uTeam.exitTeam_exceptionHandler exitTeam_exception;
        public delegate void getAskList_exceptionHandler(int error);
        public RPCC2uTeam.getAskList_exceptionHandler getAskList_exception;
        public delegate void askTeam_exceptionHandler(int error);
        public RPCC2uTeam.askTeam_exceptionHandler askTeam_exception;
        public delegate void acceptAsk_exceptionHandler(int error);
        public RPCC2uTeam.acceptAsk_exceptionHandler acceptAsk_exception;
        public delegate void kickTeam_exceptionHandler(int error);
        public RPCC2uTeam.kickTeam_exceptionHandler kickTeam_exception;
        public delegate void removeTeam_exceptionHandler(int error);
        public RPCC2uTeam.removeTeam_exceptionHandler removeTeam_exception;
        public delegate void getTeamInfoList_exceptionHandler(int error);
        public RPCC2uTeam.getTeamInfoList_exceptionHandler getTeamInfoList_exception;
        public delegate void modifyLimit_exceptionHandler(int error);
        public RPCC2uTeam.modifyLimit_exceptionHandler modifyLimit_exception;
        public delegate void modifyKind_exceptionHandler(int error);
        public RPCC2uTeam.modifyKind_exceptionHandler modifyKind_exception;
        public delegate void teamCreateMatching_exceptionHandler(int error);
        public RPCC2uTeam.teamCreateMatching_exceptionHandler teamCreateMatching_exception;
        public delegate void teamDeleteMatching_exceptionHandler(int error);
        public RPCC2uTeam.teamDeleteMatching_exceptionHandler teamDeleteMatching_exception;
        public delegate void memberModifyMatching_exceptionHandler(int error);
        public RPCC2uTeam.memberModifyMatching_exceptionHandler memberModifyMatching_exception;
        public delegate void memberDeleteMatching_exceptionHandler(int error);
        public RPCC2uTeam.memberDeleteMatching_exceptionHandler memberDeleteMatching_exception;
        public delegate void requestEnterCopy_exceptionHandler(int error);
        public RPCC2uTeam.requestEnterCopy_exceptionHandler requestEnterCopy_exception;
        public delegate void setAutoAccept_exceptionHandler(int error);
        public RPCC2uTeam.setAutoAccept_exceptionHandler setAutoAccept_exception;
        public delegate void getFactionList_exceptionHandler(int error);
        public RPCC2uTeam.getFactionList_exceptionHandler getFactionList_exception;
        public delegate void remindLeader_exceptionHandler(int error);
        public RPCC2uTeam.remindLeader_exceptionHandler remindLeader_exception;
        public delegate void confirmPushCopy_exceptionHandler(int error);
        public RPCC2uTeam.confirmPushCopy_exceptionHandler confirmPushCopy_exception;
        /// <summary>
        /// Registers one OperInfo for each slot from 0 through 25. Each OperInfo holds the private
        /// response callback, a null middle argument and the private exception callback. Adding,
        /// removing or reordering an operation means changing this insert call, the matching _async
        /// method and the private callbacks together.
        /// </summary>
        public RPCC2uTeam() {
            identity=__identity;
            // The two integers go directly to NetInfo.NET_NUMBER_toStruct, and the result becomes
            // the inherited netNumber for this object.
            netNumber=NetInfo.NET_NUMBER_toStruct(1, 23);
            insert(0, new OperInfo(__getTeamInfo_response, null, __getTeamInfo_exception));
            insert(1, new OperInfo(__createTeam_response, null, __createTeam_exception));
            insert(2, new OperInfo(__requestTeam_response, null, __requestTeam_exception));
            insert(3, new OperInfo(__acceptRequest_response, null, __acceptRequest_exception));
            // Slot 4 gets an OperInfo with no callbacks, and refuseRequest_async passes null
            // instead of this. This class therefore defines no reply or error path for that
            // operation.
            insert(4, new OperInfo(null, null, null));
            insert(5, new OperInfo(__exitTeam_response, null, __exitTeam_exception));
            insert(6, new OperInfo(__getAskList_response, null, __getAskList_exception));
            insert(7, new OperInfo(__askTeam_response, null, __askTeam_exception));
            insert(8, new OperInfo(__acceptAsk_response, null, __acceptAsk_exception));
            // Slot 9, used by refusedAsk_async, is empty in the same way as slot 4.
            insert(9, new OperInfo(null, null, null));
            insert(10, new OperInfo(__kickTeam_response, null, __kickTeam_exception));
            insert(11, new OperInfo(__removeTeam_response, null, __removeTeam_exception));
            insert(12, new OperInfo(__getTeamInfoList_response, null, __getTeamInfoList_exception));
            insert(13, new OperInfo(__modifyLimit_response, null, __modifyLimit_exception));
            insert(14, new OperInfo(__modifyKind_response, null, __modifyKind_exception));
            insert(15, new OperInfo(__teamCreateMatching_response, null, __teamCreateMatching_exception));
            insert(16, new OperInfo(__teamDeleteMatching_response, null, __teamDeleteMatching_exception));
            // Slot 17, used by memberCreateMatching_async, is empty as well, unlike its neighbours
            // at 16 and 18.
            insert(17, new OperInfo(null, null, null));
            insert(18, new OperInfo(__memberModifyMatching_response, null, __memberModifyMatching_exception));
            insert(19, new OperInfo(__memberDeleteMatching_response, null, __memberDeleteMatching_exception));
            insert(20, new OperInfo(__requestEnterCopy_response, null, __requestEnterCopy_exception));
            // Slot 21, used by acceptEnterCopy_async, is the last of the four empty slots.
            insert(21, new OperInfo(null, null, null));
            insert(22, new OperInfo(__setAutoAccept_response, null, __setAutoAccept_exception));
            insert(23, new OperInfo(__getFactionList_response, null, __getFactionList_exception));
            insert(24, new OperInfo(__remindLeader_response, null, __remindLeader_exception));
            insert(25, new OperInfo(__confirmPushCopy_response, null, __confirmPushCopy_exception));
        }
        /// <summary>
        /// Every _async method defaults time_out to 10 and forwards it unchanged to __async, which
        /// decides its unit and what happens on expiry. getTeamInfo takes no arguments, so null is
        /// sent as the payload.
        /// </summary>
        public void getTeamInfo_async(int time_out=10) {
            // The third argument is this for every slot that has callbacks registered. It is null
            // only for the four empty slots: 4, 9, 17 and 21.
            __async(0, null, this, time_out);
        }
        /// <summary>
        /// createTeam and requestTeam both send a TeamRequest but go to different slots (1 and 2).
        /// Their replies are decoded differently, as TeamList and RetCode.
        /// </summary>
        public void createTeam_async(msg.TeamRequest msg, int time_out=10) {
            __async(1, msg, this, time_out);
        }
        public void requestTeam_async(msg.TeamRequest msg, int time_out=10) {
            __async(2, msg, this, time_out);
        }
        /// <summary>
        /// acceptRequest, refuseRequest, askTeam and kickTeam send an ObjId. The other operations
        /// with a payload send TeamRequest, TeamLimit or Int.
        /// </summary>
        public void acceptRequest_async(msg.ObjId msg, int time_out=10) {
            __async(3, msg, this, time_out);
        }
        /// <summary>
        /// Sends to slot 4 with a null target, matching the empty OperInfo there. No response or
        /// exception delegate exists for this operation.
        /// </summary>
        public void refuseRequest_async(msg.ObjId msg, int time_out=10) {
            __async(4, msg, null, time_out);
        }
        /// <summary>
        /// Sends no payload. The reply for slot 5 is decoded as RetCode.
        /// </summary>
        public void exitTeam_async(int time_out=10) {
            __async(5, null, this, time_out);
        }
        /// <summary>
        /// getAskList sends a TeamRequest, and its reply is decoded as TeamAskList at slot 6.
        /// </summary>
        public void getAskList_async(msg.TeamRequest msg, int time_out=10) {
            __async(6, msg, this, time_out);
        }
        /// <summary>
        /// askTeam sends an ObjId, while the related acceptAsk and refusedAsk send a TeamRequest.
        /// </summary>
        public void askTeam_async(msg.ObjId msg, int time_out=10) {
            __async(7, msg, this, time_out);
        }
        public void acceptAsk_async(msg.TeamRequest msg, int time_out=10) {
            __async(8, msg, this, time_out);
        }
        /// <summary>
        /// Slot 9 has a null target and no callbacks, unlike acceptAsk at slot 8.
        /// </summary>
        public void refusedAsk_async(msg.TeamRequest msg, int time_out=10) {
            __async(9, msg, null, time_out);
        }
        public void kickTeam_async(msg.ObjId msg, int time_out=10) {
            __async(10, msg, this, time_out);
        }
        /// <summary>
        /// removeTeam sends a TeamRequest, while kickTeam just above sends an ObjId. Both replies
        /// are decoded as RetCode.
        /// </summary>
        public void removeTeam_async(msg.TeamRequest msg, int time_out=10) {
            __async(11, msg, this, time_out);
        }
        /// <summary>
        /// The reply for slot 12 is the only one decoded as TeamInfoList.
        /// </summary>
        public void getTeamInfoList_async(msg.TeamRequest msg, int time_out=10) {
            __async(12, msg, this, time_out);
        }
        /// <summary>
        /// modifyLimit is the only operation that sends a TeamLimit.
        /// </summary>
        public void modifyLimit_async(msg.TeamLimit msg, int time_out=10) {
            __async(13, msg, this, time_out);
        }
        public void modifyKind_async(msg.TeamRequest msg, int time_out=10) {
            __async(14, msg, this, time_out);
        }
        /// <summary>
        /// Slots 15 through 19 form the matching group. Only memberCreateMatching, at 17, is sent
        /// without a target.
        /// </summary>
        public void teamCreateMatching_async(msg.TeamRequest msg, int time_out=10) {
            __async(15, msg, this, time_out);
        }
        public void teamDeleteMatching_async(msg.TeamRequest msg, int time_out=10) {
            __async(16, msg, this, time_out);
        }
        /// <summary>
        /// Slot 17 is sent with a null target. A caller cannot learn the result of this operation
        /// through this class.
        /// </summary>
        public void memberCreateMatching_async(msg.TeamRequest msg, int time_out=10) {
            __async(17, msg, null, time_out);
        }
        public void memberModifyMatching_async(msg.TeamRequest msg, int time_out=10) {
            __async(18, msg, this, time_out);
        }
        public void memberDeleteMatching_async(msg.TeamRequest msg, int time_out=10) {
            __async(19, msg, this, time_out);
        }
        /// <summary>
        /// Replies at slot 20 are decoded as RetCodeEx, so requestEnterCopy_response receives that
        /// type, not RetCode.
        /// </summary>
        public void requestEnterCopy_async(msg.TeamRequest msg, int time_out=10) {
            __async(20, msg, this, time_out);
        }
        /// <summary>
        /// acceptEnterCopy sends a msg.Int with a null target to the empty slot 21. setAutoAccept
        /// and remindLeader also send msg.Int but have callbacks.
        /// </summary>
        public void acceptEnterCopy_async(msg.Int msg, int time_out=10) {
            __async(21, msg, null, time_out);
        }
        public void setAutoAccept_async(msg.Int msg, int time_out=10) {
            __async(22, msg, this, time_out);
        }
        /// <summary>
        /// getFactionList sends no payload. Its reply is decoded as TeamAskList, the same type as
        /// getAskList.
        /// </summary>
        public void getFactionList_async(int time_out=10) {
            __async(23, null, this, time_out);
        }
        public void remindLeader_async(msg.Int msg, int time_out=10) {
            __async(24, msg, this, time_out);
        }
        /// <summary>
        /// confirmPushCopy uses slot 25, the highest slot registered in the constructor, and sends
        /// no payload.
        /// </summary>
        public void confirmPushCopy_async(int time_out=10) {
            __async(25, null, this, time_out);
        }
        /// <summary>
        /// Every __X_response method follows the same order: decode the bytes, hand the message to
        /// ObjectMgr.response, then dispatch to the delegate. For a reply at slot 0, the bytes
        /// become a TeamList, ObjectMgr.response receives it, and then
        /// getTeamInfo_response(TeamList) runs if assigned.
        /// </summary>
        private void __getTeamInfo_response(ByteArray buf) {
            msg.TeamList __p0;
            // The type-name string and the cast target must agree. If parseFromArray returned an
            // object of another type, the explicit cast would throw InvalidCastException before
            // ObjectMgr.response or the delegate ran.
            __p0=(msg.TeamList)Protocol.parseFromArray("TeamList", buf);
            // ObjectMgr.response sees the decoded message before the user delegate does. It runs
            // whether or not a delegate is assigned.
            ObjectMgr.response(__p0);
            if (getTeamInfo_response!=null) {
                getTeamInfo_response(__p0);
            } else {
                // With no handler assigned, this class keeps no reference to the message. The
                // trace line is its only sign that the reply arrived.
                ObjectMgr.trace("function getTeamInfo must override!");
            }
        }
        /// <summary>
        /// Exception callbacks skip decoding and ObjectMgr.response. The int goes straight to the
        /// delegate, or to a trace line if there is none. That trace text is identical to the
        /// response path's, so the log does not show which of the two delegates was missing.
        /// </summary>
        private void __getTeamInfo_exception(int err) {
            if (getTeamInfo_exception!=null) {
                getTeamInfo_exception(err);
            } else {
                ObjectMgr.trace("function getTeamInfo must override!");
            }
        }
        /// <summary>
        /// The createTeam reply is decoded as TeamList, the same type as getTeamInfo, so one
        /// handler method can be assigned to both delegates.
        /// </summary>
        private void __createTeam_response(ByteArray buf) {
            msg.TeamList __p0;
            __p0=(msg.TeamList)Protocol.parseFromArray("TeamList", buf);
            ObjectMgr.response(__p0);
            if (createTeam_response!=null) {
                createTeam_response(__p0);
            } else {
                ObjectMgr.trace("function createTeam must override!");
            }
        }
        /// <summary>
        /// A createTeam error reaches only createTeam_exception. createTeam_response is not called
        /// on this path.
        /// </summary>
        private void __createTeam_exception(int err) {
            if (createTeam_exception!=null) {
                createTeam_exception(err);
            } else {
                ObjectMgr.trace("function createTeam must override!");
            }
        }
        /// <summary>
        /// From here on, most response methods decode a RetCode. They differ only in which delegate
        /// they call and the name in the trace text.
        /// </summary>
        private void __requestTeam_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (requestTeam_response!=null) {
                requestTeam_response(__p0);
            } else {
                ObjectMgr.trace("function requestTeam must override!");
            }
        }
        private void __requestTeam_exception(int err) {
            if (requestTeam_exception!=null) {
                requestTeam_exception(err);
            } else {
                ObjectMgr.trace("function requestTeam must override!");
            }
        }
        /// <summary>
        /// The acceptRequest reply at slot 3 follows the same decode, ObjectMgr.response, dispatch
        /// order.
        /// </summary>
        private void __acceptRequest_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (acceptRequest_response!=null) {
                acceptRequest_response(__p0);
            } else {
                ObjectMgr.trace("function acceptRequest must override!");
            }
        }
        private void __acceptRequest_exception(int err) {
            if (acceptRequest_exception!=null) {
                acceptRequest_exception(err);
            } else {
                ObjectMgr.trace("function acceptRequest must override!");
            }
        }
        /// <summary>
        /// Even though exitTeam_async sent no payload, its reply still carries a RetCode to decode.
        /// </summary>
        private void __exitTeam_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (exitTeam_response!=null) {
                exitTeam_response(__p0);
            } else {
                ObjectMgr.trace("function exitTeam must override!");
            }
        }
        private void __exitTeam_exception(int err) {
            if (exitTeam_exception!=null) {
                exitTeam_exception(err);
            } else {
                ObjectMgr.trace("function exitTeam must override!");
            }
        }
        /// <summary>
        /// Decodes the TeamAskList for getAskList. The getFactionList reply below is decoded the
        /// same way but goes to its own delegate.
        /// </summary>
        private void __getAskList_response(ByteArray buf) {
            msg.TeamAskList __p0;
            __p0=(msg.TeamAskList)Protocol.parseFromArray("TeamAskList", buf);
            ObjectMgr.response(__p0);
            if (getAskList_response!=null) {
                getAskList_response(__p0);
            } else {
                ObjectMgr.trace("function getAskList must override!");
            }
        }
        private void __getAskList_exception(int err) {
            if (getAskList_exception!=null) {
                getAskList_exception(err);
            } else {
                ObjectMgr.trace("function getAskList must override!");
            }
        }
        /// <summary>
        /// The askTeam reply at slot 7 is decoded as RetCode.
        /// </summary>
        private void __askTeam_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (askTeam_response!=null) {
                askTeam_response(__p0);
            } else {
                ObjectMgr.trace("function askTeam must override!");
            }
        }
        private void __askTeam_exception(int err) {
            if (askTeam_exception!=null) {
                askTeam_exception(err);
            } else {
                ObjectMgr.trace("function askTeam must override!");
            }
        }
        /// <summary>
        /// The acceptAsk reply at slot 8 is decoded as RetCode. refusedAsk at slot 9 has no
        /// counterpart here.
        /// </summary>
        private void __acceptAsk_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (acceptAsk_response!=null) {
                acceptAsk_response(__p0);
            } else {
                ObjectMgr.trace("function acceptAsk must override!");
            }
        }
        private void __acceptAsk_exception(int err) {
            if (acceptAsk_exception!=null) {
                acceptAsk_exception(err);
            } else {
                ObjectMgr.trace("function acceptAsk must override!");
            }
        }
        /// <summary>
        /// The kickTeam reply at slot 10 is decoded as RetCode.
        /// </summary>
        private void __kickTeam_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (kickTeam_response!=null) {
                kickTeam_response(__p0);
            } else {
                ObjectMgr.trace("function kickTeam must override!");
            }
        }
        private void __kickTeam_exception(int err) {
            if (kickTeam_exception!=null) {
                kickTeam_exception(err);
            } else {
                ObjectMgr.trace("function kickTeam must override!");
            }
        }
        /// <summary>
        /// The removeTeam reply at slot 11 is decoded as RetCode.
        /// </summary>
        private void __removeTeam_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (removeTeam_response!=null) {
                removeTeam_response(__p0);
            } else {
                ObjectMgr.trace("function removeTeam must override!");
            }
        }
        private void __removeTeam_exception(int err) {
            if (removeTeam_exception!=null) {
                removeTeam_exception(err);
            } else {
                ObjectMgr.trace("function removeTeam must override!");
            }
        }
        /// <summary>
        /// The only method that casts to TeamInfoList. The type-name string here must match that
        /// cast.
        /// </summary>
        private void __getTeamInfoList_response(ByteArray buf) {
            msg.TeamInfoList __p0;
            __p0=(msg.TeamInfoList)Protocol.parseFromArray("TeamInfoList", buf);
            ObjectMgr.response(__p0);
            if (getTeamInfoList_response!=null) {
                getTeamInfoList_response(__p0);
            } else {
                ObjectMgr.trace("function getTeamInfoList must override!");
            }
        }
        private void __getTeamInfoList_exception(int err) {
            if (getTeamInfoList_exception!=null) {
                getTeamInfoList_exception(err);
            } else {
                ObjectMgr.trace("function getTeamInfoList must override!");
            }
        }
        /// <summary>
        /// The modifyLimit reply at slot 13 is decoded as RetCode, even though the request carried
        /// a TeamLimit.
        /// </summary>
        private void __modifyLimit_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (modifyLimit_response!=null) {
                modifyLimit_response(__p0);
            } else {
                ObjectMgr.trace("function modifyLimit must override!");
            }
        }
        private void __modifyLimit_exception(int err) {
            if (modifyLimit_exception!=null) {
                modifyLimit_exception(err);
            } else {
                ObjectMgr.trace("function modifyLimit must override!");
            }
        }
        /// <summary>
        /// The modifyKind reply at slot 14 is decoded as RetCode.
        /// </summary>
        private void __modifyKind_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (modifyKind_response!=null) {
                modifyKind_response(__p0);
            } else {
                ObjectMgr.trace("function modifyKind must override!");
            }
        }
        private void __modifyKind_exception(int err) {
            if (modifyKind_exception!=null) {
                modifyKind_exception(err);
            } else {
                ObjectMgr.trace("function modifyKind must override!");
            }
        }
        /// <summary>
        /// The teamCreateMatching reply at slot 15 is decoded as RetCode.
        /// </summary>
        private void __teamCreateMatching_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (teamCreateMatching_response!=null) {
                teamCreateMatching_response(__p0);
            } else {
                ObjectMgr.trace("function teamCreateMatching must override!");
            }
        }
        private void __teamCreateMatching_exception(int err) {
            if (teamCreateMatching_exception!=null) {
                teamCreateMatching_exception(err);
            } else {
                ObjectMgr.trace("function teamCreateMatching must override!");
            }
        }
        /// <summary>
        /// The teamDeleteMatching reply at slot 16 is decoded as RetCode.
        /// </summary>
        private void __teamDeleteMatching_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (teamDeleteMatching_response!=null) {
                teamDeleteMatching_response(__p0);
            } else {
                ObjectMgr.trace("function teamDeleteMatching must override!");
            }
        }
        private void __teamDeleteMatching_exception(int err) {
            if (teamDeleteMatching_exception!=null) {
                teamDeleteMatching_exception(err);
            } else {
                ObjectMgr.trace("function teamDeleteMatching must override!");
            }
        }
        /// <summary>
        /// The memberModifyMatching reply at slot 18 is decoded as RetCode. Slot 17 between them
        /// has no response method.
        /// </summary>
        private void __memberModifyMatching_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (memberModifyMatching_response!=null) {
                memberModifyMatching_response(__p0);
            } else {
                ObjectMgr.trace("function memberModifyMatching must override!");
            }
        }
        private void __memberModifyMatching_exception(int err) {
            if (memberModifyMatching_exception!=null) {
                memberModifyMatching_exception(err);
            } else {
                ObjectMgr.trace("function memberModifyMatching must override!");
            }
        }
        /// <summary>
        /// The memberDeleteMatching reply at slot 19 is decoded as RetCode.
        /// </summary>
        private void __memberDeleteMatching_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (memberDeleteMatching_response!=null) {
                memberDeleteMatching_response(__p0);
            } else {
                ObjectMgr.trace("function memberDeleteMatching must override!");
            }
        }
        private void __memberDeleteMatching_exception(int err) {
            if (memberDeleteMatching_exception!=null) {
                memberDeleteMatching_exception(err);
            } else {
                ObjectMgr.trace("function memberDeleteMatching must override!");
            }
        }
        /// <summary>
        /// Decodes RetCodeEx, unlike its RetCode neighbours. A handler written for RetCode cannot
        /// be assigned to requestEnterCopy_response.
        /// </summary>
        private void __requestEnterCopy_response(ByteArray buf) {
            msg.RetCodeEx __p0;
            __p0=(msg.RetCodeEx)Protocol.parseFromArray("RetCodeEx", buf);
            ObjectMgr.response(__p0);
            if (requestEnterCopy_response!=null) {
                requestEnterCopy_response(__p0);
            } else {
                ObjectMgr.trace("function requestEnterCopy must override!");
            }
        }
        private void __requestEnterCopy_exception(int err) {
            if (requestEnterCopy_exception!=null) {
                requestEnterCopy_exception(err);
            } else {
                ObjectMgr.trace("function requestEnterCopy must override!");
            }
        }
        /// <summary>
        /// The setAutoAccept reply at slot 22 is decoded as RetCode. acceptEnterCopy at slot 21 has
        /// no response method.
        /// </summary>
        private void __setAutoAccept_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (setAutoAccept_response!=null) {
                setAutoAccept_response(__p0);
            } else {
                ObjectMgr.trace("function setAutoAccept must override!");
            }
        }
        private void __setAutoAccept_exception(int err) {
            if (setAutoAccept_exception!=null) {
                setAutoAccept_exception(err);
            } else {
                ObjectMgr.trace("function setAutoAccept must override!");
            }
        }
        /// <summary>
        /// The getFactionList reply reuses the TeamAskList decoding from __getAskList_response but
        /// dispatches to getFactionList_response.
        /// </summary>
        private void __getFactionList_response(ByteArray buf) {
            msg.TeamAskList __p0;
            __p0=(msg.TeamAskList)Protocol.parseFromArray("TeamAskList", buf);
            ObjectMgr.response(__p0);
            if (getFactionList_response!=null) {
                getFactionList_response(__p0);
            } else {
                ObjectMgr.trace("function getFactionList must override!");
            }
        }
        private void __getFactionList_exception(int err) {
            if (getFactionList_exception!=null) {
                getFactionList_exception(err);
            } else {
                ObjectMgr.trace("function getFactionList must override!");
            }
        }
        /// <summary>
        /// The remindLeader reply at slot 24 is decoded as RetCode.
        /// </summary>
        private void __remindLeader_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (remindLeader_response!=null) {
                remindLeader_response(__p0);
            } else {
                ObjectMgr.trace("function remindLeader must override!");
            }
        }
        private void __remindLeader_exception(int err) {
            if (remindLeader_exception!=null) {
                remindLeader_exception(err);
            } else {
                ObjectMgr.trace("function remindLeader must override!");
            }
        }
        /// <summary>
        /// The confirmPushCopy reply at slot 25, the last slot, is decoded as RetCode.
        /// </summary>
        private void __confirmPushCopy_response(ByteArray buf) {
            msg.RetCode __p0;
            __p0=(msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(__p0);
            if (confirmPushCopy_response!=null) {
                confirmPushCopy_response(__p0);
            } else {
                ObjectMgr.trace("function confirmPushCopy must override!");
            }
        }
        /// <summary>
        /// The last exception callback. Like the others, it forwards the int unchanged, or only
        /// traces when confirmPushCopy_exception is unassigned.
        /// </summary>
        private void __confirmPushCopy_exception(int err) {
            if (confirmPushCopy_exception!=null) {
                confirmPushCopy_exception(err);
            } else {
                ObjectMgr.trace("function confirmPushCopy must override!");
            }
        }
    }
}
