/*
 * Receiver for seven pushed messages, registered at indices 0 to 6. Each private wrapper parses
 * the incoming ByteArray into the message type given by name. It passes the Context and the
 * message to the matching public delegate, or traces when the delegate is null. Unlike the
 * client-to-server proxies, there is no _async method, no exception wrapper and no
 * ObjectMgr.response call. Each wrapper returns an int, which is always 0.
 */
using rpc;
using msg;

namespace idlrpc {
    public class RPCU2CAchievement : RpcObject {
        public const string __identity = "U2CAchievement";

        public RPCU2CAchievement() {
            identity = __identity;
            // The pair is swapped compared with RPCC2UAchievement, which passes (1, 23).
            netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
            // In each OperInfo here, the first and last positions are null and the push wrapper
            // sits in the middle position. This is the reverse of the client-to-server layout. The
            // slots 0 to 6 carry the same message types as the first seven operations of
            // RPCC2UAchievement.
            insert(0, new OperInfo(null, __pushAchievementOverview, null));
            insert(1, new OperInfo(null, __pushPersonGrownUp, null));
            insert(2, new OperInfo(null, __pushPetCulture, null));
            insert(3, new OperInfo(null, __pushEquipBuild, null));
            insert(4, new OperInfo(null, __pushActivityDaily, null));
            insert(5, new OperInfo(null, __pushSocialRelation, null));
            insert(6, new OperInfo(null, __pushKindJourney, null));
        }


        public delegate void pushAchievementOverviewHandler(Context cont, AchievementOverview msg);
        /// <summary>
        /// This is a public delegate field, not an event. = replaces an earlier handler, += adds
        /// another, and it stays null until client code assigns it.
        /// </summary>
        public pushAchievementOverviewHandler pushAchievementOverview;
        /// <summary>
        /// The Context received with the buffer is handed to the delegate as is. The wrapper itself
        /// does not read it.
        /// </summary>
        private int __pushAchievementOverview(Context cont, ByteArray buf) {
            AchievementOverview msg = (AchievementOverview)Protocol.parseFromArray("AchievementOverview", buf);
            if (pushAchievementOverview != null) {
                pushAchievementOverview(cont, msg);
            } else {
                ObjectMgr.trace("function pushAchievementOverview must override!");
            }
            // The method returns 0 whether the delegate ran or only the trace was written. The
            // return value therefore does not report whether a handler existed.
            return 0;
        }

        public delegate void pushPersonGrownUpHandler(Context cont, PersonGrownUp msg);
        public pushPersonGrownUpHandler pushPersonGrownUp;
        private int __pushPersonGrownUp(Context cont, ByteArray buf) {
            PersonGrownUp msg = (PersonGrownUp)Protocol.parseFromArray("PersonGrownUp", buf);
            if (pushPersonGrownUp != null) {
                pushPersonGrownUp(cont, msg);
            } else {
                ObjectMgr.trace("function pushPersonGrownUp must override!");
            }
            return 0;
        }

        public delegate void pushPetCultureHandler(Context cont, PetCulture msg);
        public pushPetCultureHandler pushPetCulture;
        private int __pushPetCulture(Context cont, ByteArray buf) {
            // The pushed message has the same type as the reply to reqPetCulture_async. A client
            // may receive a PetCulture from both paths, each through its own delegate.
            PetCulture msg = (PetCulture)Protocol.parseFromArray("PetCulture", buf);
            if (pushPetCulture != null) {
                pushPetCulture(cont, msg);
            } else {
                ObjectMgr.trace("function pushPetCulture must override!");
            }
            return 0;
        }

        public delegate void pushEquipBuildHandler(Context cont, EquipBuild msg);
        public pushEquipBuildHandler pushEquipBuild;
        private int __pushEquipBuild(Context cont, ByteArray buf) {
            EquipBuild msg = (EquipBuild)Protocol.parseFromArray("EquipBuild", buf);
            if (pushEquipBuild != null) {
                pushEquipBuild(cont, msg);
            } else {
                ObjectMgr.trace("function pushEquipBuild must override!");
            }
            return 0;
        }

        public delegate void pushActivityDailyHandler(Context cont, ActivityDaily msg);
        public pushActivityDailyHandler pushActivityDaily;
        private int __pushActivityDaily(Context cont, ByteArray buf) {
            ActivityDaily msg = (ActivityDaily)Protocol.parseFromArray("ActivityDaily", buf);
            if (pushActivityDaily != null) {
                pushActivityDaily(cont, msg);
            } else {
                ObjectMgr.trace("function pushActivityDaily must override!");
            }
            return 0;
        }

        public delegate void pushSocialRelationHandler(Context cont, SocialRelation msg);
        public pushSocialRelationHandler pushSocialRelation;
        private int __pushSocialRelation(Context cont, ByteArray buf) {
            SocialRelation msg = (SocialRelation)Protocol.parseFromArray("SocialRelation", buf);
            if (pushSocialRelation != null) {
                pushSocialRelation(cont, msg);
            } else {
                ObjectMgr.trace("function pushSocialRelation must override!");
            }
            return 0;
        }

        public delegate void pushKindJourneyHandler(Context cont, KindJourney msg);
        public pushKindJourneyHandler pushKindJourney;
        private int __pushKindJourney(Context cont, ByteArray buf) {
            // The last slot, 6, handles KindJourney. RPCC2UAchievement has an eighth operation at
            // index 7 with no push counterpart here.
            KindJourney msg = (KindJourney)Protocol.parseFromArray("KindJourney", buf);
            if (pushKindJourney != null) {
                pushKindJourney(cont, msg);
            } else {
                ObjectMgr.trace("function pushKindJourney must override!");
            }
            return 0;
        }
    }
}
