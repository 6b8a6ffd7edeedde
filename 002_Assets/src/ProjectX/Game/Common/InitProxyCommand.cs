/*
 * Builds the data layer at startup by constructing one instance of each proxy type and registering
 * it with the AppFacade singleton. StartUpCommand runs this command as its only sub-command.
 * Registration happens in the listed order inside a single Execute call. Anything that retrieves a
 * proxy by name, such as SceneEnterCommand's constructor looking up ThingProxy, must therefore run
 * after this command. Each line builds a new instance, and nothing in this method reads a proxy
 * back.
 */
using UnityEngine;

using PureMVC.Interfaces;
using PureMVC.Patterns;



using MiniJSON;


namespace AssemblyCSharp
{
    /// <summary>
    /// A PureMVC SimpleCommand, so the framework creates it and calls Execute with the triggering
    /// notification; the notification's body is never read here.
    /// </summary>
    class InitProxyCommand : SimpleCommand
    {

        /// <summary>
        /// Registers every proxy in one pass and returns; it neither checks whether a name is
        /// already registered nor removes anything.
        /// </summary>
        override public void Execute(INotification notification)
        {
            // Runs SimpleCommand's own Execute before any registration.
            base.Execute(notification);

            // Proxies registered on this AppFacade instance are the ones that later lookups
            // through the facade can retrieve.
            AppFacade app = AppFacade.getInstance();
            // ThingProxy is registered first; SceneEnterCommand fetches it by ThingProxy.NAME in
            // its constructor and keeps that reference for every later Execute.
            app.RegisterProxy(new ThingProxy());
            // PlayerConnect forwards moves, attacks, pickups and scene requests to whichever
            // PlayerProxy is handed to its init method.
            app.RegisterProxy(new PlayerProxy());
            app.RegisterProxy(new PropertyProxy());
            app.RegisterProxy(new UpgradeEquipProxy());
            app.RegisterProxy(new ToOrangeProxy());
            app.RegisterProxy(new EquipResolveProxy());
            app.RegisterProxy(new IntensifyProxy());
            app.RegisterProxy(new EquipWashProxy());
            app.RegisterProxy(new InlayProxy());
            app.RegisterProxy(new EquipInheritProxy());
            app.RegisterProxy(new PlayerInfoProxy());

            // Each line constructs its proxy at registration time, so any constructor work happens
            // during this command, in this order.
            app.RegisterProxy(new MiniChatProxy());
            app.RegisterProxy(new ChatViewProxy());
            app.RegisterProxy(new MallProxy());
            app.RegisterProxy(new AuctionProxy());
            app.RegisterProxy(new AchievementProxy());
            app.RegisterProxy(new ActivityProxy());
            app.RegisterProxy(new FactionFightingProxy());


            app.RegisterProxy(new CutePetProxy());
            app.RegisterProxy(new VipProxy());

            app.RegisterProxy(new SkillProxy());
            app.RegisterProxy(new PackProxy());
            
            app.RegisterProxy(new MailProxy());

            app.RegisterProxy(new FriendProxy());
            app.RegisterProxy(new FashionProxy());

            app.RegisterProxy(new FactionProxy());
            
            
            app.RegisterProxy(new TaskProxy());
            app.RegisterProxy(new HellProxy());
            app.RegisterProxy(new DivineProxy());
            
            app.RegisterProxy(new MapWorldProxy());//世界地图
            
            app.RegisterProxy(new TeamProxy());
            
            app.RegisterProxy(new OtherPlayerInforProxy());
            app.RegisterProxy(new RankingProxy());
            //福利
            app.RegisterProxy(new WelfareProxy());//福利系统
            app.RegisterProxy(new FuBenProxy());
            app.RegisterProxy(new TaskDailyProxy());
            app.RegisterProxy(new ObtainTreasureProxy());
            app.RegisterProxy(new CornucopiaProxy());
            app.RegisterProxy(new DragonRoadProxy());
            app.RegisterProxy(new HegemontProxy());
            app.RegisterProxy(new WordBossProxy());
            app.RegisterProxy(new FactionWarProxy());
            app.RegisterProxy(new MainWinProxy());
            
            app.RegisterProxy(new SettingProxy());
            app.RegisterProxy(new MountProxy());
            app.RegisterProxy(new LoginGiftProxy());
            
            
            app.RegisterProxy(new CustomServiceProxy());//客服

            
            app.RegisterProxy(new AreaProxy());
            app.RegisterProxy(new ServingActivityProxy());
            app.RegisterProxy(new FirstChargeProxy());
            
            app.RegisterProxy(new ShuShanProxy());
            app.RegisterProxy(new DayRechargeProxy());//每日充值
            app.RegisterProxy(new DailyTaskProxy());
            app.RegisterProxy(new LevelAwardProxy());//等级礼包
            
            app.RegisterProxy(new SacrificePorxy());//锻造转移祭坛
            app.RegisterProxy(new WealthyFromSkyProxy());//天降财宝
            app.RegisterProxy(new AIFuBenProxy());
            app.RegisterProxy(new AIFuBenRankProxy());//苍龙塔榜单
            app.RegisterProxy(new TowardsWelkinProxy());//登天密道
            app.RegisterProxy(new FECarProxy());
            app.RegisterProxy(new FundProxy());//个人基金
            app.RegisterProxy(new FERankProxy());//冲榜
            
            app.RegisterProxy(new OpenBoxProxy());//开箱子
            app.RegisterProxy(new WonderActivityProxy());
            app.RegisterProxy(new TopWarProxy());//天罡战
            app.RegisterProxy(new DeliveryProxy());//押送
            app.RegisterProxy(new CompoundProxy());
            app.RegisterProxy(new ChangeLifeProxy());
            app.RegisterProxy(new BossProxy());
            
            app.RegisterProxy(new WarehouseProxy());
            app.RegisterProxy(new InnateProxy());//领悟
            app.RegisterProxy(new MarryProxy());//婚宴
            app.RegisterProxy(new FlyUpProxy());//飞升
            app.RegisterProxy(new TrainingProxy());
            app.RegisterProxy(new MarriageKeepsakeProxy());//新婚礼
            
            
            // Order matters only when a proxy looks up another while it is being registered; any
            // proxy it needs must appear above it.
            app.RegisterProxy(new FactionSiegeActionProxy());
            
            app.RegisterProxy(new FactionSiegeStoreProxy());
            
            app.RegisterProxy(new FactionWarehouseProxy());
            
            app.RegisterProxy(new TradeProxy());//交易
            
            app.RegisterProxy(new SwornProxy());
            
            //魔塔
            app.RegisterProxy(new MagicTowerProxy());
            
            //法宝培养
            app.RegisterProxy(new TalismanUpgradeProxy());
            //法宝强化
            app.RegisterProxy(new TalismanSoulProxy());

            app.RegisterProxy(new WingRefinProxy());

            //坐骑
            app.RegisterProxy(new RideProxy());

            app.RegisterProxy(new ArtifactProxy());

            app.RegisterProxy(new GodSoulProxy());

            app.RegisterProxy(new FayinProxy());

            app.RegisterProxy(new PlayerTitleProxy());

            app.RegisterProxy(new FayinTreasureProxy());

            app.RegisterProxy(new EquipTreasureProxy());
         
            //世界竞技场
            app.RegisterProxy(new ArenaProxy());

            app.RegisterProxy(new MeleeProxy());

            app.RegisterProxy(new StrongProxy());

            app.RegisterProxy(new SuitProxy());

            app.RegisterProxy(new CrazyAdventureProxy());
            
            app.RegisterProxy(new GoldPoinProxy());
            
            app.RegisterProxy(new FestivalBuffProxy());
            
            app.RegisterProxy(new FactionMeetingProxy());
            app.RegisterProxy(new opinionProxy());
            app.RegisterProxy(new GuildRedPacketProxy());
            
            app.RegisterProxy(new RedPointDataPorxy());
            
            app.RegisterProxy(new FindDifferentProxy());//大家来找茬
            app.RegisterProxy(new UpdateReProxy());//更新的协议代理
            
            app.RegisterProxy(new BeastProxy());
            app.RegisterProxy(new SkyStairProxy());
            /**新跨服竞技*/
            app.RegisterProxy(new SpanProxy());
            
            // A new proxy type needs its own RegisterProxy line in this method; until that line
            // runs, a retrieve by its name finds nothing.
            app.RegisterProxy(new SoulProxy());
            
        }
    }
}
