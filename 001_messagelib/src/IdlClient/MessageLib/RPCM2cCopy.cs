/*
 * Routes remote copy operations for the "M2cCopy" identity to game code through public delegate
 * fields. The constructor fills the inherited table with 43 entries, numbered 0 to 42, and each
 * entry points at a private wrapper. When a wrapper is called it decodes the byte buffer into one
 * msg type named by a string, hands that object and the Context to the matching delegate, and
 * returns 0. Game code must assign the delegates after construction. A wrapper whose delegate is
 * still null only writes a trace line and drops the decoded message. The only state the wrappers
 * share is the set of delegate fields.
 */
namespace idlrpc {
using rpc;
/// <summary>
/// Subclass of RpcObject that pairs one public delegate field with one private wrapper per
/// operation. identity, netNumber and insert come from RpcObject, so what they do beyond being set
/// or called in the constructor is decided there.
/// </summary>
public class RPCM2cCopy : RpcObject {
	/// <summary>
	/// Copied into the inherited identity field by the constructor. Because it is const, its value
	/// is compiled into any other assembly that reads it, so changing it also means rebuilding
	/// those callers.
	/// </summary>
	public const string __identity = "M2cCopy";
	//----------------------------------------------------------------------
	// 需要重载的函数
	//----------------------------------------------------------------------
	// 证实开始战斗
	public delegate void copyCombatInitHandler(Context cont, msg.Int msg);
	/// <summary>
	/// Each delegate field below is public and starts as null. Assigning with = replaces the
	/// current handler, while += adds one, and then a single message invokes every subscriber in
	/// order. The handler receives the wrapper's Context and the already-decoded msg.Int.
	/// </summary>
	public copyCombatInitHandler copyCombatInit;

	// 开始战斗
	public delegate void copyCombatStartHandler(Context cont, msg.Int msg);
	public copyCombatStartHandler copyCombatStart;

	// 副本结束
	public delegate void copyFinishHandler(Context cont, msg.CopyWinResult msg);
	/// <summary>
	/// msg.CopyWinResult is decoded only for this field. The other finishing fields,
	/// skillCopyFinish, finishEvilBoss and factionBattleFinish, each receive a different type, so a
	/// handler written for one cannot be subscribed to another.
	/// </summary>
	public copyFinishHandler copyFinish;

	// 副本失败
	public delegate void copyFailHandler(Context cont, msg.Int msg);
	/// <summary>
	/// Many fields share the msg.Int argument, but each delegate type is distinct. A
	/// copyCombatInitHandler instance therefore cannot be assigned here directly, although a method
	/// group or lambda fits any of them.
	/// </summary>
	public copyFailHandler copyFail;

	// 更新剧情副本层数
	public delegate void updatePlotCopyHandler(Context cont, msg.Int msg);
	public updatePlotCopyHandler updatePlotCopy;

	// 更新宠物副本类型显示信息
	public delegate void updatePetCopyInfoHandler(Context cont, msg.Int msg);
	public updatePetCopyInfoHandler updatePetCopyInfo;

	// 更新宠物副本面板
	public delegate void updatePetCopyPanelHandler(Context cont, msg.PetPanel msg);
	public updatePetCopyPanelHandler updatePetCopyPanel;

	// 副本前boss
	public delegate void copyFrontBossHandler(Context cont, msg.MonsterAppear msg);
	/// <summary>
	/// copyFrontBoss and copyAfterBoss both take msg.MonsterAppear, so one method can be subscribed
	/// to both. From the argument alone it cannot tell which of the two wrappers called it.
	/// </summary>
	public copyFrontBossHandler copyFrontBoss;

	// 副本后boss
	public delegate void copyAfterBossHandler(Context cont, msg.MonsterAppear msg);
	public copyAfterBossHandler copyAfterBoss;

	// 更新境界副本面板
	public delegate void updateTelvarelJieCopyPanelHandler(Context cont, msg.TelvarelJiePanel msg);
	public updateTelvarelJieCopyPanelHandler updateTelvarelJieCopyPanel;

	// 更新经验副本类型显示信息
	public delegate void updateExpCopyInfoHandler(Context cont, msg.Int msg);
	public updateExpCopyInfoHandler updateExpCopyInfo;

	// 更新经验副本面板
	public delegate void updateExpCopyPanelHandler(Context cont, msg.ExpPanel msg);
	public updateExpCopyPanelHandler updateExpCopyPanel;

	// 更新洗脸副本面板
	public delegate void updateXiLianCopyPanelHandler(Context cont, msg.XiLianPanel msg);
	public updateXiLianCopyPanelHandler updateXiLianCopyPanel;

	// 更新技能练功房副本面板
	public delegate void updateSkillCopyPanelHandler(Context cont, msg.SkillPanel msg);
	/// <summary>
	/// msg.SkillPanel is also the argument of updateFactionBossCopyPanel and
	/// updateShiLianCopyPanel, so changing that message type affects all three handlers.
	/// </summary>
	public updateSkillCopyPanelHandler updateSkillCopyPanel;

	// 练功房副本完成
	public delegate void skillCopyFinishHandler(Context cont, msg.SkillFinish msg);
	public skillCopyFinishHandler skillCopyFinish;

	// 多人本 更新副本面板
	public delegate void updateGroupBossCopyPanelHandler(Context cont, msg.GroupBossPanel msg);
	public updateGroupBossCopyPanelHandler updateGroupBossCopyPanel;
	
	// 异度魔域 更新副本面板
	public delegate void updateEvilBossPanelHandler(Context cont, msg.EvilBossPanel msg);
	public updateEvilBossPanelHandler updateEvilBossPanel;

	// 异度魔域 完成
	public delegate void finishEvilBossHandler(Context cont, msg.Int msg);
	/// <summary>
	/// Receives msg.Int, while its neighbour updateEvilBossPanel receives msg.EvilBossPanel. The
	/// two are registered as consecutive numbers 16 and 17.
	/// </summary>
	public finishEvilBossHandler finishEvilBoss;

	// 门派试练 更新副本面板
	public delegate void updateFactionBossCopyPanelHandler(Context cont, msg.SkillPanel msg);
	public updateFactionBossCopyPanelHandler updateFactionBossCopyPanel;

	// 仙魔试练 更新副本面板
	public delegate void updateShiLianCopyPanelHandler(Context cont, msg.SkillPanel msg);
	public updateShiLianCopyPanelHandler updateShiLianCopyPanel;

	// 门派竞技 更新副本面板
	public delegate void updatePersonalBattlePanelHandler(Context cont, msg.PersonalBattlePanel msg);
	public updatePersonalBattlePanelHandler updatePersonalBattlePanel;

	// 搏鬼神符数据
	public delegate void updatePersonalBattleShenFuHandler(Context cont, msg.PersonalBattleShenFuList msg);
	/// <summary>
	/// The argument is the whole decoded list object, passed in one call. Handlers iterate it
	/// themselves; the wrapper does not call them once per element.
	/// </summary>
	public updatePersonalBattleShenFuHandler updatePersonalBattleShenFu;

	// 门派竞技分数、连杀  死亡 复活
	public delegate void updatePersonalBattleTipsHandler(Context cont, msg.PersonalBattleTips msg);
	public updatePersonalBattleTipsHandler updatePersonalBattleTips;

	// 领土争霸 更新副本面板
	public delegate void updateFactionBattlePanelHandler(Context cont, msg.FactionBattlePanelInfo msg);
	public updateFactionBattlePanelHandler updateFactionBattlePanel;

	// 领土争霸 完成
	public delegate void factionBattleFinishHandler(Context cont, msg.FactionBattleFinish msg);
	public factionBattleFinishHandler factionBattleFinish;

	// 领土争霸 Tips
	public delegate void factionBattleTipsHandler(Context cont, msg.Int msg);
	public factionBattleTipsHandler factionBattleTips;

	// 领土争霸 xxx的氏族 摘取了旗帜
	public delegate void stopFactionBattleFlagHandler(Context cont, msg.Int msg);
	public stopFactionBattleFlagHandler stopFactionBattleFlag;

	// 门派灭妖 更新副本面板
	public delegate void updateGuardCopyPanelHandler(Context cont, msg.GuardPanelInfo msg);
	public updateGuardCopyPanelHandler updateGuardCopyPanel;

	// 门派灭妖 更新副本面板 建筑物血量
	public delegate void updateGuardBuildInfoHandler(Context cont, msg.GuardBuildInfo msg);
	public updateGuardBuildInfoHandler updateGuardBuildInfo;

	// 门派灭妖 更新副本掉落
	public delegate void updateGuardDorpHandler(Context cont, msg.GuardDrop msg);
	/// <summary>
	/// The field name and the parsed type name differ (updateGuardDorp against GuardDrop). The
	/// string given to the parser follows the type, and game code assigns to the field name exactly
	/// as written.
	/// </summary>
	public updateGuardDorpHandler updateGuardDorp;

	// 门派灭妖 更新副本怪物掉落物品
	public delegate void updateGuardItemsHandler(Context cont, msg.GuardItems msg);
	public updateGuardItemsHandler updateGuardItems;

	// 双修场景
	public delegate void updateCoupleSceneDataHandler(Context cont, msg.CoupleSceneData msg);
	public updateCoupleSceneDataHandler updateCoupleSceneData;
	
	// 更新跨服竞技副本
	public delegate void updatePvpRoundInfoHandler(Context cont, msg.CrossPvpRoundInfo msg);
	public updatePvpRoundInfoHandler updatePvpRoundInfo;
	
	// 更新回合剩余时间
	public delegate void updateRoundTimeInfoHandler(Context cont, msg.Int msg);
	/// <summary>
	/// The integer's meaning is not carried by msg.Int itself, only by the operation number that
	/// delivered it. Handlers written for one Int field are not interchangeable with another.
	/// </summary>
	public updateRoundTimeInfoHandler updateRoundTimeInfo;
	
	// 更新婚礼副本面板
	public delegate void updateMarryCopyPanelHandler(Context cont, msg.MarryCopyPanelInfo msg);
	public updateMarryCopyPanelHandler updateMarryCopyPanel;
	
	// 更新婚礼面板 Tips
	public delegate void updateMarryCopyTipsHandler(Context cont, msg.MarryCopyTips msg);
	public updateMarryCopyTipsHandler updateMarryCopyTips;
	
	// 更新全民BOSS副本面板
	public delegate void updateCallBossCopyPanelHandler(Context cont, msg.CallBossCopyPanelInfo msg);
	public updateCallBossCopyPanelHandler updateCallBossCopyPanel;
	
	// 更新蓬莱仙境副本面板
	public delegate void updateQinYunCopyPanelHandler(Context cont, msg.QinYunCopyPanelInfo msg);
	public updateQinYunCopyPanelHandler updateQinYunCopyPanel;
	
	// 更新蓬莱仙境副本宝箱状态
	public delegate void updateQingYunTreasureHandler(Context cont, msg.QingYunTreasureInfo msg);
	/// <summary>
	/// The type name here is QingYunTreasureInfo, while the preceding panel uses
	/// QinYunCopyPanelInfo. Each string in the wrappers must match its own msg class exactly.
	/// </summary>
	public updateQingYunTreasureHandler updateQingYunTreasure;
	
	// 门派守护 更新副本面板
	public delegate void updateFactionGuardPanelHandler(Context cont, msg.FactionGuardInfo msg);
	public updateFactionGuardPanelHandler updateFactionGuardPanel;
	
	// 门派守护 更新副本BOSS伤血
	public delegate void updateFactionGuardDamageHandler(Context cont, msg.FactionGuardDamage msg);
	public updateFactionGuardDamageHandler updateFactionGuardDamage;
	
	// 门派守护 更新副本面板 建筑物血量
	public delegate void updateFactionGuardObjHandler(Context cont, msg.FactionGuardObjInfo msg);
	public updateFactionGuardObjHandler updateFactionGuardObj;
	
	// 门派守护 副本Tips
	public delegate void updateFactionGuardTipsHandler(Context cont, msg.FactionGuardTips msg);
	/// <summary>
	/// Last of the 43 delegate fields. It pairs with entry 42 in the constructor and with
	/// __updateFactionGuardTips.
	/// </summary>
	public updateFactionGuardTipsHandler updateFactionGuardTips;


	/// <summary>
	/// Binds every operation number to its wrapper as soon as the object exists, before any
	/// delegate can be assigned. Messages handled in that window reach the trace branch rather than
	/// game code.
	/// </summary>
	public RPCM2cCopy() : base() {
		// Sets the inherited identity from the constant, so every instance of this class carries
		// the same identity string.
		identity = __identity;
		// The two literals are fixed here and not derived from anything else in this class. They
		// are the only input to netNumber for this type, computed by NetInfo.NET_NUMBER_toStruct.
		netNumber = NetInfo.NET_NUMBER_toStruct(31, 1);
		// Each insert pairs a number with an OperInfo whose first argument is null and whose
		// second wraps a private method as a RemoteHandler. Every wrapper has the signature
		// (Context, ByteArray) returning int, which is what RemoteHandler accepts here.
		insert(0, new OperInfo(null, new RemoteHandler(__copyCombatInit)));
		insert(1, new OperInfo(null, new RemoteHandler(__copyCombatStart)));
		insert(2, new OperInfo(null, new RemoteHandler(__copyFinish)));
		insert(3, new OperInfo(null, new RemoteHandler(__copyFail)));
		insert(4, new OperInfo(null, new RemoteHandler(__updatePlotCopy)));
		insert(5, new OperInfo(null, new RemoteHandler(__updatePetCopyInfo)));
		insert(6, new OperInfo(null, new RemoteHandler(__updatePetCopyPanel)));
		insert(7, new OperInfo(null, new RemoteHandler(__copyFrontBoss)));
		insert(8, new OperInfo(null, new RemoteHandler(__copyAfterBoss)));
		insert(9, new OperInfo(null, new RemoteHandler(__updateTelvarelJieCopyPanel)));
		insert(10, new OperInfo(null, new RemoteHandler(__updateExpCopyInfo)));
		insert(11, new OperInfo(null, new RemoteHandler(__updateExpCopyPanel)));
		insert(12, new OperInfo(null, new RemoteHandler(__updateXiLianCopyPanel)));
		insert(13, new OperInfo(null, new RemoteHandler(__updateSkillCopyPanel)));
		insert(14, new OperInfo(null, new RemoteHandler(__skillCopyFinish)));
		insert(15, new OperInfo(null, new RemoteHandler(__updateGroupBossCopyPanel)));
		insert(16, new OperInfo(null, new RemoteHandler(__updateEvilBossPanel)));
		insert(17, new OperInfo(null, new RemoteHandler(__finishEvilBoss)));
		insert(18, new OperInfo(null, new RemoteHandler(__updateFactionBossCopyPanel)));
		insert(19, new OperInfo(null, new RemoteHandler(__updateShiLianCopyPanel)));
		insert(20, new OperInfo(null, new RemoteHandler(__updatePersonalBattlePanel)));
		// Numbers run consecutively from 0 in field declaration order. Putting a new entry in the
		// middle would shift every later number and change which wrapper, and so which parse type,
		// is bound to it. Appending at 43 keeps existing pairings.
		insert(21, new OperInfo(null, new RemoteHandler(__updatePersonalBattleShenFu)));
		insert(22, new OperInfo(null, new RemoteHandler(__updatePersonalBattleTips)));
		insert(23, new OperInfo(null, new RemoteHandler(__updateFactionBattlePanel)));
		insert(24, new OperInfo(null, new RemoteHandler(__factionBattleFinish)));
		insert(25, new OperInfo(null, new RemoteHandler(__factionBattleTips)));
		insert(26, new OperInfo(null, new RemoteHandler(__stopFactionBattleFlag)));
		insert(27, new OperInfo(null, new RemoteHandler(__updateGuardCopyPanel)));
		insert(28, new OperInfo(null, new RemoteHandler(__updateGuardBuildInfo)));
		insert(29, new OperInfo(null, new RemoteHandler(__updateGuardDorp)));
		insert(30, new OperInfo(null, new RemoteHandler(__updateGuardItems)));
		insert(31, new OperInfo(null, new RemoteHandler(__updateCoupleSceneData)));
		insert(32, new OperInfo(null, new RemoteHandler(__updatePvpRoundInfo)));
		insert(33, new OperInfo(null, new RemoteHandler(__updateRoundTimeInfo)));
		insert(34, new OperInfo(null, new RemoteHandler(__updateMarryCopyPanel)));
		insert(35, new OperInfo(null, new RemoteHandler(__updateMarryCopyTips)));
		insert(36, new OperInfo(null, new RemoteHandler(__updateCallBossCopyPanel)));
		insert(37, new OperInfo(null, new RemoteHandler(__updateQinYunCopyPanel)));
		insert(38, new OperInfo(null, new RemoteHandler(__updateQingYunTreasure)));
		insert(39, new OperInfo(null, new RemoteHandler(__updateFactionGuardPanel)));
		insert(40, new OperInfo(null, new RemoteHandler(__updateFactionGuardDamage)));
		insert(41, new OperInfo(null, new RemoteHandler(__updateFactionGuardObj)));
		// Final entry, number 42, giving 43 registrations. A new operation needs a delegate type,
		// a field, a wrapper, a message type string and an insert call here with an unused number.
		insert(42, new OperInfo(null, new RemoteHandler(__updateFactionGuardTips)));
	}

	//----------------------------------------------------------------------
	// RPC实现函数
	//----------------------------------------------------------------------

			private int __copyCombatInit(Context cont, ByteArray buf) {
				// Decodes before checking the delegate, so a malformed buffer fails here even when
				// no handler is assigned. The string must name the same type as the cast. If the
				// parser returned another type the explicit cast would throw InvalidCastException,
				// while a null result passes the cast and reaches the handler as null.
				var arg_0 = (msg.Int)Protocol.parseFromArray("Int", buf);
				// A null delegate means nothing is subscribed. The check avoids the
				// NullReferenceException that invoking a null delegate would raise.
				if (copyCombatInit != null) {
					copyCombatInit(cont, arg_0);
				} else {
					// The fallback only reports through ObjectMgr.trace. The decoded arg_0 is
					// discarded and no exception is raised, so an unassigned handler shows up only
					// in trace output.
					ObjectMgr.trace("function copyCombatInit must override!");
				}
				// Returns 0 on both branches, so the result never says whether a handler ran. An
				// exception thrown inside the handler is not caught and leaves the wrapper before
				// this line.
				return 0;
			}
		
			/// <summary>
			/// Same steps as __copyCombatInit: decode msg.Int, call copyCombatStart if set,
			/// otherwise trace, then return 0. Every later wrapper differs only in the type string,
			/// the cast and the delegate it calls.
			/// </summary>
			private int __copyCombatStart(Context cont, ByteArray buf) {
				var arg_0 = (msg.Int)Protocol.parseFromArray("Int", buf);
				if (copyCombatStart != null) {
					copyCombatStart(cont, arg_0);
				} else {
					ObjectMgr.trace("function copyCombatStart must override!");
				}
				return 0;
			}
		
			private int __copyFinish(Context cont, ByteArray buf) {
				// The string "CopyWinResult" and the cast must name the same type. Changing only
				// the cast to msg.Int would still compile but would fail at run time on the cast.
				var arg_0 = (msg.CopyWinResult)Protocol.parseFromArray("CopyWinResult", buf);
				if (copyFinish != null) {
					copyFinish(cont, arg_0);
				} else {
					ObjectMgr.trace("function copyFinish must override!");
				}
				return 0;
			}
		
			private int __copyFail(Context cont, ByteArray buf) {
				var arg_0 = (msg.Int)Protocol.parseFromArray("Int", buf);
				if (copyFail != null) {
					copyFail(cont, arg_0);
				} else {
					ObjectMgr.trace("function copyFail must override!");
				}
				return 0;
			}
		
			private int __updatePlotCopy(Context cont, ByteArray buf) {
				var arg_0 = (msg.Int)Protocol.parseFromArray("Int", buf);
				if (updatePlotCopy != null) {
					updatePlotCopy(cont, arg_0);
				} else {
					ObjectMgr.trace("function updatePlotCopy must override!");
				}
				return 0;
			}
		
			private int __updatePetCopyInfo(Context cont, ByteArray buf) {
				var arg_0 = (msg.Int)Protocol.parseFromArray("Int", buf);
				if (updatePetCopyInfo != null) {
					updatePetCopyInfo(cont, arg_0);
				} else {
					ObjectMgr.trace("function updatePetCopyInfo must override!");
				}
				return 0;
			}
		
			private int __updatePetCopyPanel(Context cont, ByteArray buf) {
				var arg_0 = (msg.PetPanel)Protocol.parseFromArray("PetPanel", buf);
				if (updatePetCopyPanel != null) {
					updatePetCopyPanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updatePetCopyPanel must override!");
				}
				return 0;
			}
		
			private int __copyFrontBoss(Context cont, ByteArray buf) {
				// __copyAfterBoss performs the same MonsterAppear parse. The two wrappers are told
				// apart only by the numbers they were inserted under, 7 and 8.
				var arg_0 = (msg.MonsterAppear)Protocol.parseFromArray("MonsterAppear", buf);
				if (copyFrontBoss != null) {
					copyFrontBoss(cont, arg_0);
				} else {
					ObjectMgr.trace("function copyFrontBoss must override!");
				}
				return 0;
			}
		
			private int __copyAfterBoss(Context cont, ByteArray buf) {
				var arg_0 = (msg.MonsterAppear)Protocol.parseFromArray("MonsterAppear", buf);
				if (copyAfterBoss != null) {
					copyAfterBoss(cont, arg_0);
				} else {
					ObjectMgr.trace("function copyAfterBoss must override!");
				}
				return 0;
			}
		
			private int __updateTelvarelJieCopyPanel(Context cont, ByteArray buf) {
				var arg_0 = (msg.TelvarelJiePanel)Protocol.parseFromArray("TelvarelJiePanel", buf);
				if (updateTelvarelJieCopyPanel != null) {
					updateTelvarelJieCopyPanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateTelvarelJieCopyPanel must override!");
				}
				return 0;
			}
		
			private int __updateExpCopyInfo(Context cont, ByteArray buf) {
				var arg_0 = (msg.Int)Protocol.parseFromArray("Int", buf);
				if (updateExpCopyInfo != null) {
					updateExpCopyInfo(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateExpCopyInfo must override!");
				}
				return 0;
			}
		
			private int __updateExpCopyPanel(Context cont, ByteArray buf) {
				var arg_0 = (msg.ExpPanel)Protocol.parseFromArray("ExpPanel", buf);
				if (updateExpCopyPanel != null) {
					updateExpCopyPanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateExpCopyPanel must override!");
				}
				return 0;
			}
		
			private int __updateXiLianCopyPanel(Context cont, ByteArray buf) {
				var arg_0 = (msg.XiLianPanel)Protocol.parseFromArray("XiLianPanel", buf);
				if (updateXiLianCopyPanel != null) {
					updateXiLianCopyPanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateXiLianCopyPanel must override!");
				}
				return 0;
			}
		
			private int __updateSkillCopyPanel(Context cont, ByteArray buf) {
				var arg_0 = (msg.SkillPanel)Protocol.parseFromArray("SkillPanel", buf);
				if (updateSkillCopyPanel != null) {
					updateSkillCopyPanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateSkillCopyPanel must override!");
				}
				return 0;
			}
		
			private int __skillCopyFinish(Context cont, ByteArray buf) {
				// msg.SkillFinish is parsed only here. The matching panel wrapper,
				// __updateSkillCopyPanel, parses SkillPanel instead.
				var arg_0 = (msg.SkillFinish)Protocol.parseFromArray("SkillFinish", buf);
				if (skillCopyFinish != null) {
					skillCopyFinish(cont, arg_0);
				} else {
					ObjectMgr.trace("function skillCopyFinish must override!");
				}
				return 0;
			}
		
			private int __updateGroupBossCopyPanel(Context cont, ByteArray buf) {
				var arg_0 = (msg.GroupBossPanel)Protocol.parseFromArray("GroupBossPanel", buf);
				if (updateGroupBossCopyPanel != null) {
					updateGroupBossCopyPanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateGroupBossCopyPanel must override!");
				}
				return 0;
			}
		
			private int __updateEvilBossPanel(Context cont, ByteArray buf) {
				var arg_0 = (msg.EvilBossPanel)Protocol.parseFromArray("EvilBossPanel", buf);
				if (updateEvilBossPanel != null) {
					updateEvilBossPanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateEvilBossPanel must override!");
				}
				return 0;
			}
		
			private int __finishEvilBoss(Context cont, ByteArray buf) {
				var arg_0 = (msg.Int)Protocol.parseFromArray("Int", buf);
				if (finishEvilBoss != null) {
					finishEvilBoss(cont, arg_0);
				} else {
					ObjectMgr.trace("function finishEvilBoss must override!");
				}
				return 0;
			}
		
			private int __updateFactionBossCopyPanel(Context cont, ByteArray buf) {
				// Parses SkillPanel, the same type as __updateSkillCopyPanel and
				// __updateShiLianCopyPanel, but calls updateFactionBossCopyPanel. A subscriber to
				// one of these three fields receives nothing from the other two.
				var arg_0 = (msg.SkillPanel)Protocol.parseFromArray("SkillPanel", buf);
				if (updateFactionBossCopyPanel != null) {
					updateFactionBossCopyPanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateFactionBossCopyPanel must override!");
				}
				return 0;
			}
		
			private int __updateShiLianCopyPanel(Context cont, ByteArray buf) {
				var arg_0 = (msg.SkillPanel)Protocol.parseFromArray("SkillPanel", buf);
				if (updateShiLianCopyPanel != null) {
					updateShiLianCopyPanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateShiLianCopyPanel must override!");
				}
				return 0;
			}
		
			private int __updatePersonalBattlePanel(Context cont, ByteArray buf) {
				var arg_0 = (msg.PersonalBattlePanel)Protocol.parseFromArray("PersonalBattlePanel", buf);
				if (updatePersonalBattlePanel != null) {
					updatePersonalBattlePanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updatePersonalBattlePanel must override!");
				}
				return 0;
			}
		
			private int __updatePersonalBattleShenFu(Context cont, ByteArray buf) {
				// The parsed type carries the List suffix while the field name does not. The
				// decoded object goes to the handler whole, in a single call.
				var arg_0 = (msg.PersonalBattleShenFuList)Protocol.parseFromArray("PersonalBattleShenFuList", buf);
				if (updatePersonalBattleShenFu != null) {
					updatePersonalBattleShenFu(cont, arg_0);
				} else {
					ObjectMgr.trace("function updatePersonalBattleShenFu must override!");
				}
				return 0;
			}
		
			private int __updatePersonalBattleTips(Context cont, ByteArray buf) {
				var arg_0 = (msg.PersonalBattleTips)Protocol.parseFromArray("PersonalBattleTips", buf);
				if (updatePersonalBattleTips != null) {
					updatePersonalBattleTips(cont, arg_0);
				} else {
					ObjectMgr.trace("function updatePersonalBattleTips must override!");
				}
				return 0;
			}
		
			private int __updateFactionBattlePanel(Context cont, ByteArray buf) {
				var arg_0 = (msg.FactionBattlePanelInfo)Protocol.parseFromArray("FactionBattlePanelInfo", buf);
				if (updateFactionBattlePanel != null) {
					updateFactionBattlePanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateFactionBattlePanel must override!");
				}
				return 0;
			}
		
			private int __factionBattleFinish(Context cont, ByteArray buf) {
				var arg_0 = (msg.FactionBattleFinish)Protocol.parseFromArray("FactionBattleFinish", buf);
				if (factionBattleFinish != null) {
					factionBattleFinish(cont, arg_0);
				} else {
					ObjectMgr.trace("function factionBattleFinish must override!");
				}
				return 0;
			}
		
			private int __factionBattleTips(Context cont, ByteArray buf) {
				var arg_0 = (msg.Int)Protocol.parseFromArray("Int", buf);
				if (factionBattleTips != null) {
					factionBattleTips(cont, arg_0);
				} else {
					ObjectMgr.trace("function factionBattleTips must override!");
				}
				return 0;
			}
		
			private int __stopFactionBattleFlag(Context cont, ByteArray buf) {
				var arg_0 = (msg.Int)Protocol.parseFromArray("Int", buf);
				if (stopFactionBattleFlag != null) {
					stopFactionBattleFlag(cont, arg_0);
				} else {
					ObjectMgr.trace("function stopFactionBattleFlag must override!");
				}
				return 0;
			}
		
			private int __updateGuardCopyPanel(Context cont, ByteArray buf) {
				var arg_0 = (msg.GuardPanelInfo)Protocol.parseFromArray("GuardPanelInfo", buf);
				if (updateGuardCopyPanel != null) {
					updateGuardCopyPanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateGuardCopyPanel must override!");
				}
				return 0;
			}
		
			private int __updateGuardBuildInfo(Context cont, ByteArray buf) {
				var arg_0 = (msg.GuardBuildInfo)Protocol.parseFromArray("GuardBuildInfo", buf);
				if (updateGuardBuildInfo != null) {
					updateGuardBuildInfo(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateGuardBuildInfo must override!");
				}
				return 0;
			}
		
			private int __updateGuardDorp(Context cont, ByteArray buf) {
				var arg_0 = (msg.GuardDrop)Protocol.parseFromArray("GuardDrop", buf);
				if (updateGuardDorp != null) {
					updateGuardDorp(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateGuardDorp must override!");
				}
				return 0;
			}
		
			private int __updateGuardItems(Context cont, ByteArray buf) {
				var arg_0 = (msg.GuardItems)Protocol.parseFromArray("GuardItems", buf);
				if (updateGuardItems != null) {
					updateGuardItems(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateGuardItems must override!");
				}
				return 0;
			}
		
			private int __updateCoupleSceneData(Context cont, ByteArray buf) {
				// Like every wrapper, this parses on each call and keeps nothing. A handler that
				// needs the previous CoupleSceneData must store it itself.
				var arg_0 = (msg.CoupleSceneData)Protocol.parseFromArray("CoupleSceneData", buf);
				if (updateCoupleSceneData != null) {
					updateCoupleSceneData(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateCoupleSceneData must override!");
				}
				return 0;
			}
		
			private int __updatePvpRoundInfo(Context cont, ByteArray buf) {
				var arg_0 = (msg.CrossPvpRoundInfo)Protocol.parseFromArray("CrossPvpRoundInfo", buf);
				if (updatePvpRoundInfo != null) {
					updatePvpRoundInfo(cont, arg_0);
				} else {
					ObjectMgr.trace("function updatePvpRoundInfo must override!");
				}
				return 0;
			}
		
			private int __updateRoundTimeInfo(Context cont, ByteArray buf) {
				// Hands over a msg.Int object, not a plain int, so the handler reads the value
				// from that object.
				var arg_0 = (msg.Int)Protocol.parseFromArray("Int", buf);
				if (updateRoundTimeInfo != null) {
					updateRoundTimeInfo(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateRoundTimeInfo must override!");
				}
				return 0;
			}
		
			private int __updateMarryCopyPanel(Context cont, ByteArray buf) {
				var arg_0 = (msg.MarryCopyPanelInfo)Protocol.parseFromArray("MarryCopyPanelInfo", buf);
				if (updateMarryCopyPanel != null) {
					updateMarryCopyPanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateMarryCopyPanel must override!");
				}
				return 0;
			}
		
			private int __updateMarryCopyTips(Context cont, ByteArray buf) {
				var arg_0 = (msg.MarryCopyTips)Protocol.parseFromArray("MarryCopyTips", buf);
				if (updateMarryCopyTips != null) {
					updateMarryCopyTips(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateMarryCopyTips must override!");
				}
				return 0;
			}
		
			private int __updateCallBossCopyPanel(Context cont, ByteArray buf) {
				var arg_0 = (msg.CallBossCopyPanelInfo)Protocol.parseFromArray("CallBossCopyPanelInfo", buf);
				if (updateCallBossCopyPanel != null) {
					updateCallBossCopyPanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateCallBossCopyPanel must override!");
				}
				return 0;
			}
		
			private int __updateQinYunCopyPanel(Context cont, ByteArray buf) {
				var arg_0 = (msg.QinYunCopyPanelInfo)Protocol.parseFromArray("QinYunCopyPanelInfo", buf);
				if (updateQinYunCopyPanel != null) {
					updateQinYunCopyPanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateQinYunCopyPanel must override!");
				}
				return 0;
			}
		
			private int __updateQingYunTreasure(Context cont, ByteArray buf) {
				// Its number, 38, follows 37 for the panel wrapper. The two handlers are separate
				// fields and can be assigned independently.
				var arg_0 = (msg.QingYunTreasureInfo)Protocol.parseFromArray("QingYunTreasureInfo", buf);
				if (updateQingYunTreasure != null) {
					updateQingYunTreasure(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateQingYunTreasure must override!");
				}
				return 0;
			}
		
			private int __updateFactionGuardPanel(Context cont, ByteArray buf) {
				var arg_0 = (msg.FactionGuardInfo)Protocol.parseFromArray("FactionGuardInfo", buf);
				if (updateFactionGuardPanel != null) {
					updateFactionGuardPanel(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateFactionGuardPanel must override!");
				}
				return 0;
			}
		
			private int __updateFactionGuardDamage(Context cont, ByteArray buf) {
				var arg_0 = (msg.FactionGuardDamage)Protocol.parseFromArray("FactionGuardDamage", buf);
				if (updateFactionGuardDamage != null) {
					updateFactionGuardDamage(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateFactionGuardDamage must override!");
				}
				return 0;
			}
		
			private int __updateFactionGuardObj(Context cont, ByteArray buf) {
				var arg_0 = (msg.FactionGuardObjInfo)Protocol.parseFromArray("FactionGuardObjInfo", buf);
				if (updateFactionGuardObj != null) {
					updateFactionGuardObj(cont, arg_0);
				} else {
					ObjectMgr.trace("function updateFactionGuardObj must override!");
				}
				return 0;
			}
		
			private int __updateFactionGuardTips(Context cont, ByteArray buf) {
				var arg_0 = (msg.FactionGuardTips)Protocol.parseFromArray("FactionGuardTips", buf);
				if (updateFactionGuardTips != null) {
					updateFactionGuardTips(cont, arg_0);
				} else {
					// The trace text is a literal containing the field name. Renaming the field
					// without editing this string leaves the trace naming the old field.
					ObjectMgr.trace("function updateFactionGuardTips must override!");
				}
				// Last wrapper. Like all 43, it returns 0 whether or not updateFactionGuardTips
				// was set.
				return 0;
			}
	}
}
