/*
 * A plain data record for one drama step. exeType picks the executor that handles the step, and
 * the other fields are parameters that executor reads. Fields a type does not use keep their
 * defaults. Example: DramaExeQuickWalk2's FALL step sets only exeType, point and step 25.
 */
using AssemblyCSharp;
using UnityEngine;



public class DramaExeVO
{
	public int id;
	
	/// <summary>
	/// Compared with == against the constants below. For strings this compares content, so the
	/// constant's value, not its name, must match.
	/// </summary>
	public string exeType;
	/// <summary>
	/// Each executor reads this differently. DramaExeScale subtracts it from every scale axis each
	/// frame, DramaExeSlide passes 8 as the move step, and DramaFubenControl gives 4 to
	/// DramaExeMask.
	/// </summary>
	public int step = 0;
	
	//时间
	public float delay = 0;
	public float actionDelay = 0;
	public float destroyDelay = 0;
	//转场延迟
	public float swithDelay = 0;
	//是否对齐摄像机
	public bool moveCamera = true;	//是否对齐摄像机
	
	public int stageId = 0;
	public int npcId = 0;
	
	
	public string effectCategory;
	public const string KILL = "kill";
	public const string KILL2 = "kill2";
	public const string SKILL_LIST = "skillList";
	public const string EFFECT = "effect";//播放战斗特效
	public const string BUBBLE = "bubble";
	public const string JUMP_SKILL = "jumpSkill";
	public const string USE_SKILL = "useSkill";
	public const string TALK = "talk";
	public const string BLACK_SCREEN = "black_screen";
	public bool next = true;
	public const string WALK = "walk";
	public const string SERVER_STEP = "server_step";
	public const string ROUTE = "route";
	public const string DIAGRAM = "diagram";
	public const string CAMERA = "camera";
	public const string CHANGE_DIR = "change_dir";
	public const string FALL = "fall";
	/// <summary>
	/// Declared as Vector3 but assigned Vector2 values. The implicit conversion sets z to 0.
	/// </summary>
	public Vector3 point = Vector3.zero;
	public const string ACTION = "action";
	public const string SHOW_UI = "ui";
	public const string SHOW_MONSTER = "showMonster";
	public const string SHOW_MONSTER2 = "showMonster2";
	public const string CHECK_WALK = "checkWalk";
	public const string CHECK_WALK2 = "checkWalk2";
	public const string SHOW_SHUIMU = "showShimu";
	
	public const string BUBLE_EFFECT = "buble_effect";
	public const string BUBLE_HIDE = "buble_hide";
	public const string DRAGON_BALL = "DragonBall";
	public const string DRAGON_BALL_HIDE = "DragonBallHide";
	public const string DRAGON_HIDE = "DragonHide";
	public const string DRAW_MAP = "drawMap";
	public const string TASK = "task";
	public const string MONSTER_MOVE = "monsterMove";
	public const string EFFECT_MOVE = "effectMove";
	public const string PLAYER_POSITION = "playerPosition";
	public const string SCALE = "scale";
	public const string GENERATE_MONSTER = "generateMonster";
	public const string REMOVE_MONSTER = "removeMonster";
	public const string CHECK_COLLECT = "checkCollect";
	public const string CHECK_TASK = "checkTask";
	public const string CHECK_BLOOD = "checkBlood";
	public const string SEND_SERVER = "sendServer";
	public const string UPDATE_TASK = "updateTask";
	public const string FLY = "fly";
	public const string CLOUD = "cloud";
	public const string CAN_MOVE = "canMove";
	
	public const string CHECK_CLOUD = "checkCloud";
	public const string LOAD_CLOUD = "loadCloud";
	public const string DRAGON_POPUP = "dragonPopup";
	
	public const string INIT_FALL_POSITION = "initFallPosition";
	public const string INTO_SCENE_EFFECT = "intoSceneEffect";
	/// <summary>
	/// Asset name. Together with effectCategory it forms the ModelPath that DramaExeQuickWalk
	/// loads.
	/// </summary>
	public string cid;
	public string sound;
	public const string MASK = "mask";
	public const string SKILL = "skill";
	public string talkId;
	/// <summary>
	/// Id of the affected thing. The executors set it to the player's roleId.
	/// </summary>
	public long thingId;
	public const string PRODUCE = "produce";
	public string world;
	
	public Vector2 targetPoint;
	public Vector3 rotation;
	public Vector3 scale;
	public int swithAction;
	public int action;
	
	public string txt;
	
	/// <summary>
	/// Facing angle. DramaExeQuickWalk2 uses -45.
	/// </summary>
	public int dir;
	public bool canMove;
	/// <summary>
	/// DramaExeShuimu.start branches on this: true places the items, false removes them.
	/// </summary>
	public bool isShow;
	public const string SPEAK_POP = "speakPop";
	public const string ADD_USER = "addUser";
	public int taskId;
	public const string NEWBIE_GUIDE = "newbieGuide";
	public TaskState state;
	
	public int index;
	public const string SHOW_SKIP = "showSkip";
	public const string GUIDE_BATTLE_MODEL = "guideBattleModel";
	public const string GUIDE_USE_TOOL = "guideUseTool";
	public const string GUIDE_SKILL = "guideSkill";
	public const string PICK_UP = "pickup";
	public const string MOVE_TO_FIGHT = "moveToFight";
	public const string SELECT = "select";
	public const string CHECK_HOOK = "checkHook";
	public const string PHP_STATIS = "phpStatis";
	public const string DRAMA_AUTO_START_RUN = "dramaAutoStartRun";
}
