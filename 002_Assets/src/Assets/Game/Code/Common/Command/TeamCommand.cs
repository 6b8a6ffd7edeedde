/*
 * Routes team-related notifications to the TeamProxy as a PureMVC command. Execute reads the
 * notification's name and body, looks up the proxy registered under TeamProxy.NAME, and calls the
 * proxy method that matches the name. Where that method takes an argument, the body is first
 * converted to the type it expects. A name with no matching case does nothing.
 */
using System.Collections;
using PureMVC.Patterns;
using UnityEngine;

namespace AssemblyCSharp
{
    public class TeamCommand : SimpleCommand
    {
        public override void Execute(PureMVC.Interfaces.INotification notification)
        {
            // The body's expected type depends on the case. Direct casts such as (int), (long) and
            // (Hashtable) throw InvalidCastException if the sender boxed another type; for
            // example, a boxed int cannot be unboxed as long. Cases using data.ToString() accept
            // any body whose text form fits, so the string "3" and a boxed int 3 both parse to 3.
            // A null body throws in every case that reads it.
            object data = notification.Body;
            string msgName = notification.Name;
            // The proxy is looked up again on every call. The "as" cast yields null if nothing, or
            // something other than a TeamProxy, is registered under that name, and any case would
            // then throw on the call.
            TeamProxy teamProxy = Facade.RetrieveProxy(TeamProxy.NAME) as TeamProxy;
            
            // Matching is exact and case-sensitive, so a misspelled notification name is silently
            // ignored.
            switch (msgName)
            {
                case "sTeamInfo"://list信息请求
                    teamProxy.SgetTeamInfoList(int.Parse(data.ToString()));
                    break;
                case "sCreateTeam"://创建队伍
                    // The body must be a boxed int; a string such as "2" throws here, unlike the
                    // int.Parse cases below.
                    teamProxy.ScreateTeam((int)data);
                    break;
                case "sChangeToLeager"://转让队长
                    // The body must be a boxed long exactly; a boxed int throws
                    // InvalidCastException.
                    teamProxy.sChangeToLeager((long)data);
                    break;
                case "sTeamOut"://踢出队伍
                    teamProxy.sTeamOut((long)data);
                    break;
                case "sExitTeam"://自己退出队伍
                    teamProxy.SexitTeam();
                    break;
                case "sInviteToTeam"://邀请入队
                    // The Hashtable is passed through as is; its keys are read by the proxy.
                    teamProxy.sInviteTeam((Hashtable)data);
                    break;
                case "sApplyToTeam"://申请加入队伍
                    // ToString lets a numeric id or a string body both reach the proxy as text.
                    teamProxy.SrequestTeam(data.ToString());
                    break;
                case "sJoinTeam"://直接加入队伍
                    teamProxy.sJoinTeam((long)data);
                    break;
                case "S_TEAM_APPLYIN"://邀请队伍
                    // A (string) cast lets a null body through as null, but any non-string body
                    // throws.
                    teamProxy.sApplyIn((string)data);
                    break;
                case "sMiniMapClose"://关闭方向指引
                    teamProxy.sMiniMapClose();
                    break;
                case "sMiniMapOpen"://开启方向指引
                    teamProxy.sMiniMapOpen();
                    break;
                case "S_kickTeam"://踢人
                    teamProxy.SkickTeam(data.ToString());
                    break;
                case "Sgetasklist"://队长申请队列
                    teamProxy.SgetAskList();
                    break;
                case "sgetnearhuman"://附近玩家
                    teamProxy.SnearbyHuman();
                    break;
                case "SacceptRequest"://同意加入队伍
                    teamProxy.SacceptRequest(data.ToString());
                    break;
                case "SaskTeam"://邀请应答
                    teamProxy.SaskTeam(data.ToString());
                    break;
                case "SacceptAskteam":
                    teamProxy.SacceptAsk(data.ToString());
                    break;

                case "SrefusedAskeam":
                    teamProxy.SrefusedAsk(data.ToString());
                    break;
                case "SrefuseRequest"://拒绝请求
                    teamProxy.SrefuseRequest(data.ToString());
                    break;
                case "SmodifyLimit":
                    teamProxy.SmodifyLimit();//修改队伍上限
                    break;
                case "SmodifyKind":
                    teamProxy.SmodifyKind();//修改队伍类型
                    break;
                case "SteamCreateMatching":
                    // int.Parse throws FormatException when the body's text is not a plain
                    // integer, such as "" or "1.5". The same holds for every int.Parse case below.
                    teamProxy.SteamCreateMatching(int.Parse(data.ToString())); 
                    break;
                case "Sgetteaminfo":
                    teamProxy.SgetTeamInfo();
                    break;
                case "SteamDeleteMatching":
                    teamProxy.SteamDeleteMatching();
                    break;
                case "SmemberCreateMatching":
                    teamProxy.SmemberCreateMatching(int.Parse(data.ToString()));
                    break;
                case "SmemberDeleteMatching":
                    teamProxy.SmemberDeleteMatching();
                    break;
                case "SmemberModifyMatching":
                    teamProxy.SmemberModifyMatching();
                    break;
                case "SrequestEnterCopy":
                    teamProxy.SrequestEnterCopy(int.Parse(data.ToString()));
                    break;
                case "SacceptEnterCopy":
                    teamProxy.SacceptEnterCopy(int.Parse(data.ToString()));
                    break;
                case "SsetAutoAccept":
                    teamProxy.SsetAutoAccept(int.Parse(data.ToString())); //自动组队
                    break;
                case "SremindLeader":
                    teamProxy.SremindLeader(int.Parse(data.ToString())); //提醒首领开始副本
                    break;
                case "Sfactionteamasklisk":
                    // The notification name and the proxy method name differ here:
                    // "Sfactionteamasklisk" calls SgetMyFactionList.
                    teamProxy.SgetMyFactionList();
                    break;
                case "SconfirmPushCopy":
                    teamProxy.SconfirmPushCopy(); 
                    break;
                

            }
        }
    }
}
