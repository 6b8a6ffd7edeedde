// uLua's generated wraps (uLua/Source/LuaWrap) that did not come with the source, one line each: Register hands the type to the
// uLua stand-in's reflective registration (LuaScriptMgr.RegisterType) instead of the generated member-by-member code;
// a wrap whose type is in neither the project nor the engine's and NGUI's stand-ins registers its table by name.
using System;
using System.Collections.Generic;

/// <summary>
/// Each wrap class holds only a static Register(IntPtr L). It forwards L unchanged to
/// LuaScriptMgr.RegisterType along with a Type, or with a null and a table name. No wrap keeps
/// state or checks L, so every effect of Register comes from RegisterType.
/// </summary>
public class ActivityManagerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ActivityManager)); } }
/// <summary>
/// No name argument is given here, so any table name for AddHookTime comes from RegisterType
/// itself.
/// </summary>
public class AddHookTimeWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AddHookTime)); } }
/// <summary>
/// This entry is registered by string alone. With a null Type the literal is the only identifier
/// passed, and the compiler cannot catch a misspelling in it.
/// </summary>
public class AnimationBlendModeWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "AnimationBlendMode"); } }
/// <summary>
/// Same null-and-name form as the line above. Renaming the Lua-side table means editing this
/// literal by hand.
/// </summary>
public class AnimationClipWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "AnimationClip"); } }
/// <summary>
/// The UnityEngine prefix is spelled out because the file imports only System and
/// System.Collections.Generic. Unqualified engine type names would not resolve here.
/// </summary>
public class AnimationStateWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.AnimationState)); } }
public class AnimationWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Animation)); } }
public class AnimatorWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Animator)); } }
/// <summary>
/// As with the other null entries, no Type is checked at compile time for AppConst. Only the string
/// reaches RegisterType.
/// </summary>
public class AppConstWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "AppConst"); } }
/// <summary>
/// Application is a static engine class. typeof accepts static classes, so registering it involves
/// no instance.
/// </summary>
public class ApplicationWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Application)); } }
/// <summary>
/// Wraps for AssemblyCSharp types carry the namespace as an AssemblyCSharp_ prefix in the class
/// name, while the Type passed is fully qualified.
/// </summary>
public class AssemblyCSharp_AnDataWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.AnData)); } }
public class AssemblyCSharp_AnimalPlayerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.AnimalPlayer)); } }
public class AssemblyCSharp_BuffVoWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.BuffVo)); } }
public class AssemblyCSharp_CameraControlWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.CameraControl)); } }
public class AssemblyCSharp_ConfigManagerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.ConfigManager)); } }
public class AssemblyCSharp_CustomInlayButtonWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.CustomInlayButton)); } }
public class AssemblyCSharp_DragListWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.DragList)); } }
/// <summary>
/// HookControl, like its neighbours, needs the AssemblyCSharp qualifier because this file has no
/// using for that namespace.
/// </summary>
public class AssemblyCSharp_HookControlWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.HookControl)); } }
public class AssemblyCSharp_LoadManagerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.LoadManager)); } }
public class AssemblyCSharp_LoadRequestWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.LoadRequest)); } }
public class AssemblyCSharp_ModuleParamWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.ModuleParam)); } }
public class AssemblyCSharp_MsgUtilWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.MsgUtil)); } }
public class AssemblyCSharp_NumTextInputWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.NumTextInput)); } }
/// <summary>
/// RoleData and RolePlayer two lines down are separate Types, and each Register call covers exactly
/// one of them.
/// </summary>
public class AssemblyCSharp_RoleDataWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.RoleData)); } }
public class AssemblyCSharp_RolePlayerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.RolePlayer)); } }
public class AssemblyCSharp_RotationPlayerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.RotationPlayer)); } }
public class AssemblyCSharp_ThingDataWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.ThingData)); } }
public class AssemblyCSharp_ThingPlayerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.ThingPlayer)); } }
public class AssemblyCSharp_UsDataWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.UsData)); } }
public class AssemblyCSharp_UserPlayerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.UserPlayer)); } }
public class AssetBundleWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.AssetBundle)); } }
/// <summary>
/// AsyncOperation goes through the null-and-name form even though the other engine types around it
/// pass typeof.
/// </summary>
public class AsyncOperationWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "AsyncOperation"); } }
/// <summary>
/// AuctionUtil is in the global namespace, so typeof needs no qualifier.
/// </summary>
public class AuctionUtilWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AuctionUtil)); } }
public class AudioClipWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.AudioClip)); } }
/// <summary>
/// AudioSource is named by string only, so a change to the Lua-side name has to be made in this
/// literal.
/// </summary>
public class AudioSourceWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "AudioSource"); } }
/// <summary>
/// The underscore belongs to the type's own name, Base_ItemDetailWindow. It is not the nested-type
/// separator used by HoldOnTipsButton_CloseModeWrap further down.
/// </summary>
public class Base_ItemDetailWindowWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(Base_ItemDetailWindow)); } }
public class BehaviourWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Behaviour)); } }
/// <summary>
/// Enum types go through the same call as classes, and typeof yields their Type just as it does for
/// UnityEngine.KeyCode further down.
/// </summary>
public class BlendWeightsWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.BlendWeights)); } }
public class BossHeadPanelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(BossHeadPanel)); } }
public class BoxColliderWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.BoxCollider)); } }
/// <summary>
/// The wrap name and the type name match letter for letter, ButtomMenu spelling included.
/// </summary>
public class ButtomMenuWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ButtomMenu)); } }
public class ButtonGroupWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ButtonGroup)); } }
/// <summary>
/// Button resolves from the global namespace, since the file imports no UI namespace that could
/// supply another Button.
/// </summary>
public class ButtonWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(Button)); } }
public class BuyWindowWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(BuyWindow)); } }
public class CameraClearFlagsWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.CameraClearFlags)); } }
public class CameraModelContainerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(CameraModelContainer)); } }
public class CameraWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Camera)); } }
/// <summary>
/// CharacterController is another string-only entry, so its table name is fixed by this literal.
/// </summary>
public class CharacterControllerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "CharacterController"); } }
public class ChargeDataWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ChargeData)); } }
public class ChargePromptWindowWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ChargePromptWindow)); } }
public class CheckBoxWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(CheckBox)); } }
public class CheckDotsWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(CheckDots)); } }
public class ColliderWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Collider)); } }
/// <summary>
/// UnityEngine.Color is a struct. typeof gives its Type without creating or boxing any value.
/// </summary>
public class ColorWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Color)); } }
public class ComponentWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Component)); } }
/// <summary>
/// DateTime comes in through using System, so unlike the engine types it needs no prefix.
/// </summary>
public class DateTimeWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(DateTime)); } }
public class DayRechargeUtilWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(DayRechargeUtil)); } }
/// <summary>
/// Debugger and DelegateFactory on the next line are both passed as strings with a null Type.
/// </summary>
public class DebuggerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "Debugger"); } }
public class DelegateFactoryWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "DelegateFactory"); } }
/// <summary>
/// System.Delegate is the base of every delegate type. Only that base Type is passed here, not any
/// particular delegate signature.
/// </summary>
public class DelegateWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(Delegate)); } }
public class DragAbleImageWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(DragAbleImage)); } }
/// <summary>
/// This wrap drops the AssemblyCSharp_ prefix used by the wraps above, but the Type is still
/// AssemblyCSharp.DragListScale. The class name and the registered Type need not agree.
/// </summary>
public class DragListScaleWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.DragListScale)); } }
public class EffectUtilWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(EffectUtil)); } }
/// <summary>
/// System.Enum is the abstract base of every enum. Concrete enums such as KeyCode and TouchPhase
/// have lines of their own.
/// </summary>
public class EnumWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(Enum)); } }
/// <summary>
/// EquipPartWashVO is declared in the ProtoBuf namespace, and the wrap name leaves that namespace
/// out.
/// </summary>
public class EquipPartWashVOWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ProtoBuf.EquipPartWashVO)); } }
public class EquipVOWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(EquipVO)); } }
public class EquipWashDataWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(EquipWashData)); } }
public class ErrorUtilWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ErrorUtil)); } }
public class EventDispatcherWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(EventDispatcher)); } }
public class ExpPanelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ExpPanel)); } }
public class FactionManagerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(FactionManager)); } }
public class FashionManagerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(FashionManager)); } }
public class FightBeAttackedListPanelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(FightBeAttackedListPanel)); } }
/// <summary>
/// FilterText is another AssemblyCSharp type whose wrap name carries no prefix.
/// </summary>
public class FilterTextWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.FilterText)); } }
public class FinishLabelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(FinishLabel)); } }
public class GameObjectWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.GameObject)); } }
/// <summary>
/// Hashtable is written in full because only System, not System.Collections, is imported.
/// </summary>
public class HashtableWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(System.Collections.Hashtable)); } }
public class HoldOnTipsButtonWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(HoldOnTipsButton)); } }
/// <summary>
/// This is a nested type. The wrap class uses an underscore and the registered name uses a dot. The
/// name is passed explicitly because typeof(HoldOnTipsButton.CloseMode).Name alone is just
/// CloseMode.
/// </summary>
public class HoldOnTipsButton_CloseModeWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(HoldOnTipsButton.CloseMode), "HoldOnTipsButton.CloseMode"); } }
public class HoldOnTipsVOWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(HoldOnTipsVO)); } }
public class HreflLabelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(HreflLabel)); } }
/// <summary>
/// An interface Type is passed the same way as a class, and typeof works on interfaces.
/// </summary>
public class IDragAbleImageWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(IDragAbleImage)); } }
/// <summary>
/// This is qualified with System.Collections because the non-generic IEnumerator is not in the
/// imported System.Collections.Generic namespace.
/// </summary>
public class IEnumeratorWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(System.Collections.IEnumerator)); } }
/// <summary>
/// IgnoreTimeScale is passed only as a string, so nothing ties it to a compiled type in this call.
/// </summary>
public class IgnoreTimeScaleWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "IgnoreTimeScale"); } }
public class ImageButtonTestWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ImageButtonTest)); } }
public class ImageWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(Image)); } }
public class InputWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Input)); } }
public class IntensifyDataWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(IntensifyData)); } }
public class ITabbedWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ITabbed)); } }
public class IToolVOWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(IToolVO)); } }
/// <summary>
/// The lowercase i is the type's own spelling, and the wrap keeps it.
/// </summary>
public class iTweenWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(iTween)); } }
public class JoystickWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(Joystick)); } }
public class JsonUtilWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(JsonUtil)); } }
public class KeyCodeWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.KeyCode)); } }
public class LanUtilWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(LanUtil)); } }
/// <summary>
/// LightType here and Light on the next line are both registered by name with a null Type, one call
/// each.
/// </summary>
public class LightTypeWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "LightType"); } }
public class LightWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "Light"); } }
public class LimitActiviteHintUIWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(LimitActiviteHintUI)); } }
public class ListCellWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ListCell)); } }
/// <summary>
/// A closed generic needs an explicit name. typeof(List&lt;int&gt;).Name is List`1, the same as for
/// List&lt;string&gt;, so that name alone would not tell the two registrations apart.
/// </summary>
public class List_intWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(List<int>), "List_int"); } }
/// <summary>
/// List&lt;string&gt; is a different Type from List&lt;int&gt;, so it needs its own call. The
/// explicit List_string name likewise avoids the shared List`1.
/// </summary>
public class List_stringWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(List<string>), "List_string"); } }
public class LocalizationWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(Localization)); } }
public class LockImageWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(LockImage)); } }
public class LuaListWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(LuaList)); } }
public class LuaManagerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(LuaManager)); } }
/// <summary>
/// LuaMonoBehaviour is registered separately from UnityEngine.MonoBehaviour further down; the two
/// are distinct Types.
/// </summary>
public class LuaMonoBehaviourWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(LuaMonoBehaviour)); } }
public class LuaStringBufferWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(LuaStringBuffer)); } }
public class LuaUtilWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(LuaUtil)); } }
public class LuaWindowWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(LuaWindow)); } }
public class MainPanelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(MainPanel)); } }
public class MainUIGameCopyPanelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(MainUIGameCopyPanel)); } }
public class MallItemVOWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(MallItemVO)); } }
public class MallWindowWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(MallWindow)); } }
/// <summary>
/// MarryManager is qualified with AssemblyCSharp, while MarryUtil on the next line is not. Each
/// typeof must name the namespace its own type is declared in.
/// </summary>
public class MarryManagerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.MarryManager)); } }
public class MarryUtilWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(MarryUtil)); } }
public class MaterialWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Material)); } }
public class MeshColliderWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.MeshCollider)); } }
public class MeshRendererWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.MeshRenderer)); } }
public class ModelPlayerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ModelPlayer)); } }
public class MoneyDataWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(MoneyData)); } }
public class MonoBehaviourWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.MonoBehaviour)); } }
public class MoreUtilWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(MoreUtil)); } }
/// <summary>
/// MsgPacket is passed as a string with a null Type, so the literal is the only link to it.
/// </summary>
public class MsgPacketWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "MsgPacket"); } }
public class MyAlertWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(MyAlert)); } }
public class NewBieButtonWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(NewBieButton)); } }
public class NGUIMathWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(NGUIMath)); } }
public class NGUITextWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(NGUIText)); } }
public class NGUIToolsWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(NGUITools)); } }
public class NumberImageWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(NumberImage)); } }
public class NumberUtilWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(NumberUtil)); } }
/// <summary>
/// UnityEngine.Object is spelled out because object alone is the C# alias for System.Object, which
/// System_ObjectWrap registers further down.
/// </summary>
public class ObjectWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Object)); } }
/// <summary>
/// PackConfig.cellClickType is nested, so its dotted name is passed explicitly. typeof(...).Name
/// would give only cellClickType.
/// </summary>
public class PackConfig_cellClickTypeWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(PackConfig.cellClickType), "PackConfig.cellClickType"); } }
public class PackImageWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(PackImage)); } }
public class PackInfoVOWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(PackInfoVO)); } }
/// <summary>
/// Three particle types in a row use the null-and-name form. As with every null entry, the string
/// is the only identifier passed.
/// </summary>
public class ParticleAnimatorWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "ParticleAnimator"); } }
public class ParticleEmitterWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "ParticleEmitter"); } }
public class ParticleRendererWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "ParticleRenderer"); } }
/// <summary>
/// Unlike the three particle names above, ParticleSystem is passed as a Type.
/// </summary>
public class ParticleSystemWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.ParticleSystem)); } }
public class PhoneInfoPanelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(PhoneInfoPanel)); } }
public class PhysicsWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Physics)); } }
public class PlayerDataWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(PlayerData)); } }
public class PlayerEquipBaseWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(PlayerEquipBase)); } }
public class PlayerPanelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(PlayerPanel)); } }
/// <summary>
/// PlayMode is registered by string only.
/// </summary>
public class PlayModeWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "PlayMode"); } }
public class PopupUtilWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(PopupUtil)); } }
/// <summary>
/// Popup is the base of HintWindow and MenuPopUpList. Neither subclass has a wrap line of its own
/// here.
/// </summary>
public class PopupWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(Popup)); } }
public class ProgressBarWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ProgressBar)); } }
public class PropsVOWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(PropsVO)); } }
public class ProtolBufferWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ProtolBuffer)); } }
/// <summary>
/// QualitySettings, like Application and Screen, is a static engine class passed through typeof.
/// </summary>
public class QualitySettingsWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.QualitySettings)); } }
/// <summary>
/// QueueMode uses the same null-and-name form as PlayMode.
/// </summary>
public class QueueModeWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "QueueMode"); } }
public class QuilkTipsPanelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(QuilkTipsPanel)); } }
public class RedPointDataManagerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(RedPointDataManager)); } }
public class RedPointManagerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(RedPointManager)); } }
public class RendererWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Renderer)); } }
/// <summary>
/// RenderSettings is another string-only entry among typeof neighbours.
/// </summary>
public class RenderSettingsWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "RenderSettings"); } }
public class RenderTextureWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.RenderTexture)); } }
public class RotationModelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(RotationModel)); } }
/// <summary>
/// RpcEngine is passed by name with a null Type.
/// </summary>
public class RpcEngineWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "RpcEngine"); } }
public class SceneRangeWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(SceneRange)); } }
public class ScreenLongPressWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ScreenLongPress)); } }
/// <summary>
/// Screen is a static engine class, so typeof is the only way to hand it over here.
/// </summary>
public class ScreenWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Screen)); } }
public class ScrollContainerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ScrollContainer)); } }
public class ScrollNumberImageWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ScrollNumberImage)); } }
public class SDKLuaInterfaceWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(SDKLuaInterface)); } }
public class ShaderWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Shader)); } }
public class SimpleBgWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(SimpleBg)); } }
public class SkillItemWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(SkillItem)); } }
public class SkinnedMeshRendererWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.SkinnedMeshRenderer)); } }
public class SkyStairMgrWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(SkyStairMgr)); } }
public class SleepTimeoutWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.SleepTimeout)); } }
public class SphereColliderWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.SphereCollider)); } }
/// <summary>
/// string is the C# keyword for System.String, and the wrap class keeps the lowercase spelling.
/// </summary>
public class stringWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(string)); } }
public class StrongManagerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(StrongManager)); } }
public class StyleProgressBarWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(StyleProgressBar)); } }
public class StyleWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(Style)); } }
public class SuitManagerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(SuitManager)); } }
/// <summary>
/// object is System.Object, the root of every .NET type, and the wrap name spells it System_Object.
/// </summary>
public class System_ObjectWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(object)); } }
public class TabbedPaneWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TabbedPane)); } }
public class TabButtonWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TabButton)); } }
public class TabThingIconWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TabThingIcon)); } }
public class TaskAndTeamPanelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TaskAndTeamPanel)); } }
public class TaskBountyDataWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TaskBountyData)); } }
public class TaskDailyBubbleWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TaskDailyBubble)); } }
public class TaskListenerManagerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TaskListenerManager)); } }
public class TaskManagerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TaskManager)); } }
/// <summary>
/// TaskState, TaskType and TaskUpdateType are registered one line each. A Type that shares a prefix
/// with another still gets its own call.
/// </summary>
public class TaskStateWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TaskState)); } }
public class TaskTypeWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TaskType)); } }
public class TaskUpdateTypeWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TaskUpdateType)); } }
public class TaskUpdateVOWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TaskUpdateVO)); } }
public class TaskVOWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TaskVO)); } }
public class TestUsePanelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TestUsePanel)); } }
public class TextInputWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TextInput)); } }
public class TextTweenDefineWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TextTweenDefine)); } }
public class TextureWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Texture)); } }
public class TileListWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TileList)); } }
/// <summary>
/// TimeTransform is an AssemblyCSharp type whose wrap name has no prefix.
/// </summary>
public class TimeTransformWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.TimeTransform)); } }
/// <summary>
/// UnityEngine.Time is a static class, registered the same way as Screen.
/// </summary>
public class TimeWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Time)); } }
public class TipsDataWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TipsData)); } }
public class ToolBaseVOWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ToolBaseVO)); } }
public class ToolImageWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ToolImage)); } }
public class ToolUseWindowWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ToolUseWindow)); } }
public class ToolVOWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(ToolVO)); } }
public class TopRightManagerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TopRightManager)); } }
public class TouchPhaseWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.TouchPhase)); } }
/// <summary>
/// TrackedReference is passed as a string only.
/// </summary>
public class TrackedReferenceWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "TrackedReference"); } }
public class TransformWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.Transform)); } }
public class TreasureGiveOpenBoxWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TreasureGiveOpenBox)); } }
public class TweenAlphaWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TweenAlpha)); } }
public class TweenPositionWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TweenPosition)); } }
public class TweenRotationWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TweenRotation)); } }
public class TweenScaleWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TweenScale)); } }
public class TweenWidthWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(TweenWidth)); } }
/// <summary>
/// Type is System.Type through using System, so this hands the Type object describing Type itself
/// to RegisterType.
/// </summary>
public class TypeWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(Type)); } }
public class UIAtlasImageWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIAtlasImage)); } }
public class UIAtlasSimpleBgWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIAtlasSimpleBg)); } }
public class UIAtlasWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIAtlas)); } }
public class UICameraWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UICamera)); } }
public class UICenterOnChildWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UICenterOnChild)); } }
public class UICreateWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UICreate)); } }
public class UIDraggablePanelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIDraggablePanel)); } }
public class UIDragPanelContentsWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIDragPanelContents)); } }
public class UIDragScrollViewWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIDragScrollView)); } }
public class UIDrawCallWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIDrawCall)); } }
/// <summary>
/// UIDrawCall.Clipping is nested, so the dotted name is passed alongside its Type.
/// </summary>
public class UIDrawCall_ClippingWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIDrawCall.Clipping), "UIDrawCall.Clipping"); } }
public class UIEffectWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIEffect)); } }
public class UIEventListenerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIEventListener)); } }
public class UIGridWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIGrid)); } }
public class UIInputWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIInput)); } }
/// <summary>
/// UIInput.InputType is nested, so it follows the same explicit dotted-name form.
/// </summary>
public class UIInput_InputTypeWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIInput.InputType), "UIInput.InputType"); } }
public class UILabelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UILabel)); } }
/// <summary>
/// Three nested UILabel types in a row each pass their dotted name, because typeof(...).Name would
/// drop the UILabel part.
/// </summary>
public class UILabel_CrispnessWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UILabel.Crispness), "UILabel.Crispness"); } }
public class UILabel_EffectWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UILabel.Effect), "UILabel.Effect"); } }
public class UILabel_OverflowWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UILabel.Overflow), "UILabel.Overflow"); } }
public class UIPanelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIPanel)); } }
/// <summary>
/// UIPanel.RenderQueue is nested and is named explicitly for the same reason as the UILabel types
/// above.
/// </summary>
public class UIPanel_RenderQueueWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIPanel.RenderQueue), "UIPanel.RenderQueue"); } }
public class UIProgressBarWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIProgressBar)); } }
/// <summary>
/// UIProgressBar.FillDirection follows the same explicit dotted-name form.
/// </summary>
public class UIProgressBar_FillDirectionWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIProgressBar.FillDirection), "UIProgressBar.FillDirection"); } }
public class UIRectWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIRect)); } }
public class UIScrollBarWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIScrollBar)); } }
public class UIScrollViewWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIScrollView)); } }
/// <summary>
/// UIScrollView.Movement and ShowCondition on the next line are both nested in UIScrollView and
/// registered separately.
/// </summary>
public class UIScrollView_MovementWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIScrollView.Movement), "UIScrollView.Movement"); } }
public class UIScrollView_ShowConditionWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIScrollView.ShowCondition), "UIScrollView.ShowCondition"); } }
public class UISlicedSpriteWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UISlicedSprite)); } }
public class UISliderWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UISlider)); } }
public class UISpriteWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UISprite)); } }
public class UITextureWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UITexture)); } }
/// <summary>
/// UIToggle is the only UI-prefixed entry here registered by string with a null Type; the UI types
/// around it pass typeof.
/// </summary>
public class UIToggleWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, null, "UIToggle"); } }
public class UITweenerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UITweener)); } }
/// <summary>
/// UITweener.Style is nested, so the dotted name is passed alongside its Type.
/// </summary>
public class UITweener_StyleWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UITweener.Style), "UITweener.Style"); } }
public class UIWidgetContainerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIWidgetContainer)); } }
public class UIWidgetWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIWidget)); } }
/// <summary>
/// UIWidget.Pivot is nested, so it passes its dotted name like the other nested types.
/// </summary>
public class UIWidget_PivotWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UIWidget.Pivot), "UIWidget.Pivot"); } }
/// <summary>
/// UpdateConfig and UpdateVO on the next line are AssemblyCSharp types whose wrap names carry no
/// prefix.
/// </summary>
public class UpdateConfigWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.UpdateConfig)); } }
public class UpdateVOWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.UpdateVO)); } }
public class UrlManagerWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UrlManager)); } }
/// <summary>
/// The short name UtilWrap maps to AssemblyCSharp.Util. No unqualified Util is passed anywhere in
/// these calls.
/// </summary>
public class UtilWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(AssemblyCSharp.Util)); } }
public class VipInfoVOWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(VipInfoVO)); } }
public class VipLimitTimeCalcPanelWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(VipLimitTimeCalcPanel)); } }
public class VoiceMsgVOWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(VoiceMsgVO)); } }
public class WarehouseUtilWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(WarehouseUtil)); } }
/// <summary>
/// Window is the unqualified global type, separate from any engine window class.
/// </summary>
public class WindowWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(Window)); } }
/// <summary>
/// None of these classes calls another wrap's Register, so each registration happens only when its
/// own Register is invoked.
/// </summary>
public class WWWWrap { public static void Register(IntPtr L) { LuaScriptMgr.RegisterType(L, typeof(UnityEngine.WWW)); } }
