/*
 * Client-side proxy for eight remote operations, each identified by an index from 0 to 7. Each
 * public _async method sends a request under its index. The constructor registers, at the same
 * index, a private response wrapper and a private exception wrapper. A response wrapper parses the
 * incoming ByteArray into a typed message, reports it to ObjectMgr.response, then passes it to the
 * matching public delegate, or logs a trace when none is assigned. Exception wrappers forward an
 * integer error code the same way. Client code must assign the delegates it cares about before
 * replies arrive.
 */
using rpc;
using msg;

namespace idlrpc {
    public class RPCC2UAchievement : RpcObject {
        /// <summary>
        /// The constructor copies this string into the inherited identity field. The
        /// server-to-client counterpart in RPCU2CAchievement uses a different string,
        /// "U2CAchievement".
        /// </summary>
        public const string __identity = "C2UAchievement";

        public RPCC2UAchievement() {
            identity = __identity;
            // The three client-to-server proxies shown here all pass the pair (1, 23). The push
            // classes RPCU2CAchievement and RPCU2CFashion pass the same two numbers swapped, as
            // (23, 1).
            netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);
            // Each slot number here is the index that the matching _async method passes to
            // __async. If a slot is renumbered on one side only, the request and the wrappers
            // registered for it stop matching. Every OperInfo in this constructor has the response
            // wrapper first, null in the middle position, and the exception wrapper last. The
            // push-only class RPCU2CAchievement uses the opposite layout.
            insert(0, new OperInfo(__reqAchievementOverview_response, null, __reqAchievementOverview_exception));
            insert(1, new OperInfo(__reqPersonGrownUp_response, null, __reqPersonGrownUp_exception));
            insert(2, new OperInfo(__reqPetCulture_response, null, __reqPetCulture_exception));
            insert(3, new OperInfo(__reqEquipBuild_response, null, __reqEquipBuild_exception));
            insert(4, new OperInfo(__reqActivityDaily_response, null, __reqActivityDaily_exception));
            insert(5, new OperInfo(__reqSocialRelation_response, null, __reqSocialRelation_exception));
            insert(6, new OperInfo(__reqKindJourney_response, null, __reqKindJourney_exception));
            // Index 7 has no counterpart in RPCU2CAchievement, which registers pushes only for
            // slots 0 to 6.
            insert(7, new OperInfo(__getAchievementReward_response, null, __getAchievementReward_exception));
        }

        /// <summary>
        /// Sends operation 0 with a null payload and this object as the third argument. The
        /// constructor filled slot 0 with the overview response and exception wrappers. time_out
        /// defaults to 10 when the caller omits it and is passed on unchanged.
        /// </summary>
        public void reqAchievementOverview_async(int time_out = 10) {
            __async(0, null, this, time_out);
        }

        /// <summary>
        /// Operations 1 to 6 follow the same shape as operation 0. Each sends no payload, and only
        /// the index and the wrappers registered at that slot differ.
        /// </summary>
        public void reqPersonGrownUp_async(int time_out = 10) {
            __async(1, null, this, time_out);
        }

        public void reqPetCulture_async(int time_out = 10) {
            __async(2, null, this, time_out);
        }

        public void reqEquipBuild_async(int time_out = 10) {
            __async(3, null, this, time_out);
        }

        public void reqActivityDaily_async(int time_out = 10) {
            __async(4, null, this, time_out);
        }

        public void reqSocialRelation_async(int time_out = 10) {
            __async(5, null, this, time_out);
        }

        public void reqKindJourney_async(int time_out = 10) {
            __async(6, null, this, time_out);
        }

        /// <summary>
        /// This is the only operation in this class that carries a payload. The MyString argument
        /// is cast to ProtoMessage before being handed to __async under index 7.
        /// </summary>
        public void getAchievementReward_async(MyString msg, int time_out = 10) {
            __async(7, (ProtoMessage)msg, this, time_out);
        }

        public delegate void reqAchievementOverview_responseHandler(AchievementOverview msg);
        /// <summary>
        /// This is a plain public delegate field, not an event. Assigning it with = replaces any
        /// earlier handler, += chains several handlers, and any code can set it to null again.
        /// </summary>
        public reqAchievementOverview_responseHandler reqAchievementOverview_response;
        /// <summary>
        /// The type name string passed to parseFromArray has to agree with the cast. If the two
        /// disagree, the cast of the parsed object fails at runtime. ObjectMgr.response is called
        /// with the message before the delegate check, so it runs even when no handler is assigned.
        /// </summary>
        private void __reqAchievementOverview_response(ByteArray buf) {
            AchievementOverview msg = (AchievementOverview)Protocol.parseFromArray("AchievementOverview", buf);
            ObjectMgr.response(msg);
            // When a handler is assigned, the method returns right after calling it. The trace
            // below therefore runs only when the delegate is null.
            if (reqAchievementOverview_response != null) {
                reqAchievementOverview_response(msg);
                return;
            }
            ObjectMgr.trace("function reqAchievementOverview must override!");
        }
        public delegate void reqPersonGrownUp_responseHandler(PersonGrownUp msg);
        public reqPersonGrownUp_responseHandler reqPersonGrownUp_response;
        private void __reqPersonGrownUp_response(ByteArray buf) {
            PersonGrownUp msg = (PersonGrownUp)Protocol.parseFromArray("PersonGrownUp", buf);
            ObjectMgr.response(msg);
            if (reqPersonGrownUp_response != null) {
                reqPersonGrownUp_response(msg);
                return;
            }
            ObjectMgr.trace("function reqPersonGrownUp must override!");
        }
        public delegate void reqPetCulture_responseHandler(PetCulture msg);
        public reqPetCulture_responseHandler reqPetCulture_response;
        private void __reqPetCulture_response(ByteArray buf) {
            PetCulture msg = (PetCulture)Protocol.parseFromArray("PetCulture", buf);
            ObjectMgr.response(msg);
            if (reqPetCulture_response != null) {
                reqPetCulture_response(msg);
                return;
            }
            ObjectMgr.trace("function reqPetCulture must override!");
        }
        public delegate void reqEquipBuild_responseHandler(EquipBuild msg);
        public reqEquipBuild_responseHandler reqEquipBuild_response;
        private void __reqEquipBuild_response(ByteArray buf) {
            EquipBuild msg = (EquipBuild)Protocol.parseFromArray("EquipBuild", buf);
            ObjectMgr.response(msg);
            if (reqEquipBuild_response != null) {
                reqEquipBuild_response(msg);
                return;
            }
            ObjectMgr.trace("function reqEquipBuild must override!");
        }
        public delegate void reqActivityDaily_responseHandler(ActivityDaily msg);
        public reqActivityDaily_responseHandler reqActivityDaily_response;
        private void __reqActivityDaily_response(ByteArray buf) {
            ActivityDaily msg = (ActivityDaily)Protocol.parseFromArray("ActivityDaily", buf);
            ObjectMgr.response(msg);
            if (reqActivityDaily_response != null) {
                reqActivityDaily_response(msg);
                return;
            }
            ObjectMgr.trace("function reqActivityDaily must override!");
        }
        public delegate void reqSocialRelation_responseHandler(SocialRelation msg);
        public reqSocialRelation_responseHandler reqSocialRelation_response;
        private void __reqSocialRelation_response(ByteArray buf) {
            SocialRelation msg = (SocialRelation)Protocol.parseFromArray("SocialRelation", buf);
            ObjectMgr.response(msg);
            if (reqSocialRelation_response != null) {
                reqSocialRelation_response(msg);
                return;
            }
            ObjectMgr.trace("function reqSocialRelation must override!");
        }
        public delegate void reqKindJourney_responseHandler(KindJourney msg);
        public reqKindJourney_responseHandler reqKindJourney_response;
        private void __reqKindJourney_response(ByteArray buf) {
            KindJourney msg = (KindJourney)Protocol.parseFromArray("KindJourney", buf);
            ObjectMgr.response(msg);
            if (reqKindJourney_response != null) {
                reqKindJourney_response(msg);
                return;
            }
            ObjectMgr.trace("function reqKindJourney must override!");
        }
        /// <summary>
        /// The reply to getAchievementReward is a RetCode rather than an achievement message. Its
        /// handler therefore gets a RetCode, while the request carried a MyString.
        /// </summary>
        public delegate void getAchievementReward_responseHandler(RetCode msg);
        public getAchievementReward_responseHandler getAchievementReward_response;
        private void __getAchievementReward_response(ByteArray buf) {
            // "RetCode" is also the parse name used by chooseAnswer and by the four fashion
            // commands. The parsed type alone does not identify the operation; only the
            // registration slot does.
            RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (getAchievementReward_response != null) {
                getAchievementReward_response(msg);
                return;
            }
            ObjectMgr.trace("function getAchievementReward must override!");
        }

        /// <summary>
        /// The exception delegates receive just the integer passed to the private wrapper. On this
        /// path no buffer is parsed and ObjectMgr.response is not called, unlike on the response
        /// path.
        /// </summary>
        public delegate void reqAchievementOverview_exceptionHandler(int error);
        public reqAchievementOverview_exceptionHandler reqAchievementOverview_exception;
        /// <summary>
        /// The wrapper forwards err unchanged. With a handler assigned, it returns immediately
        /// after the call.
        /// </summary>
        private void __reqAchievementOverview_exception(int err) {
            if (reqAchievementOverview_exception != null) {
                reqAchievementOverview_exception(err);
                return;
            }
            // The trace text here is the same as in __reqAchievementOverview_response. A single
            // log line therefore does not show whether an unhandled reply or an unhandled error
            // produced it. The same holds for each operation in this class.
            ObjectMgr.trace("function reqAchievementOverview must override!");
        }
        public delegate void reqPersonGrownUp_exceptionHandler(int error);
        public reqPersonGrownUp_exceptionHandler reqPersonGrownUp_exception;
        private void __reqPersonGrownUp_exception(int err) {
            if (reqPersonGrownUp_exception != null) {
                reqPersonGrownUp_exception(err);
                return;
            }
            ObjectMgr.trace("function reqPersonGrownUp must override!");
        }
        public delegate void reqPetCulture_exceptionHandler(int error);
        public reqPetCulture_exceptionHandler reqPetCulture_exception;
        private void __reqPetCulture_exception(int err) {
            if (reqPetCulture_exception != null) {
                reqPetCulture_exception(err);
                return;
            }
            ObjectMgr.trace("function reqPetCulture must override!");
        }
        public delegate void reqEquipBuild_exceptionHandler(int error);
        public reqEquipBuild_exceptionHandler reqEquipBuild_exception;
        private void __reqEquipBuild_exception(int err) {
            if (reqEquipBuild_exception != null) {
                reqEquipBuild_exception(err);
                return;
            }
            ObjectMgr.trace("function reqEquipBuild must override!");
        }
        public delegate void reqActivityDaily_exceptionHandler(int error);
        public reqActivityDaily_exceptionHandler reqActivityDaily_exception;
        private void __reqActivityDaily_exception(int err) {
            if (reqActivityDaily_exception != null) {
                reqActivityDaily_exception(err);
                return;
            }
            ObjectMgr.trace("function reqActivityDaily must override!");
        }
        public delegate void reqSocialRelation_exceptionHandler(int error);
        public reqSocialRelation_exceptionHandler reqSocialRelation_exception;
        private void __reqSocialRelation_exception(int err) {
            if (reqSocialRelation_exception != null) {
                reqSocialRelation_exception(err);
                return;
            }
            ObjectMgr.trace("function reqSocialRelation must override!");
        }
        public delegate void reqKindJourney_exceptionHandler(int error);
        public reqKindJourney_exceptionHandler reqKindJourney_exception;
        private void __reqKindJourney_exception(int err) {
            if (reqKindJourney_exception != null) {
                reqKindJourney_exception(err);
                return;
            }
            ObjectMgr.trace("function reqKindJourney must override!");
        }
        public delegate void getAchievementReward_exceptionHandler(int error);
        public getAchievementReward_exceptionHandler getAchievementReward_exception;
        /// <summary>
        /// This wrapper is registered at slot 7 together with __getAchievementReward_response.
        /// Clearing getAchievementReward_exception only turns error codes for this operation into
        /// trace lines.
        /// </summary>
        private void __getAchievementReward_exception(int err) {
            if (getAchievementReward_exception != null) {
                getAchievementReward_exception(err);
                return;
            }
            ObjectMgr.trace("function getAchievementReward must override!");
        }
    }
}
