/*
 * Holds fixed layout constants and static fields shared across the client: screen scale factors,
 * references to the world, map, player and managers, movement and scene flags, and server time.
 * Every member is const or static, so a value persists until some code overwrites it. The global
 * using makes the AssemblyCSharp namespace visible in every file of the project.
 */
global using AssemblyCSharp;
using System.Collections;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>The game's shared state: screen scale, the world and the player, flags of the running scene.</summary>
	public class GlobalVar
	{
		public const int GAME_FPS = 30;
		public const int FRAME_RATE = 30;
		public const int WIN_WIDTH = 960;
		public const int WIN_HEIGHT = 640;
		public const int TITLE_X = 0;
		public const int TITLE_Y = 0;
		public const int FONT_SIZE_BUTTON = 22;
		/// <summary>
		/// Window depths are negative and step by -10, from NPC talk at -10 down to tips at -40.
		/// </summary>
		public const int Z_NPC_TALK = -10;
		public const int Z_WINDOW_HINT = -20;
		public const int Z_WINDOW_SUB = -30;
		public const int Z_TIPS = -40;
		public const int MAP_WIN_WIDTH = 960;
		public const int MAP_WIN_HEIGHT = 640;
		public const int BUTTON_WIDTH = 100;
		public const int BUTTON_HEIGHT = 40;
		public const int DEFAULT_BUTTON_WIDTH = 100;
		public const int DEFAULT_BUTTON_HEIGHT = 40;
		public const int DEFAULT_BUTTON_WIDTH_MIN = 80;
		public const int DEFAULT_BUTTON_HEIGHT_MIN = 32;
		public const int DEFAULT_BUTTON_TAB_WIDTH = 100;
		public const int DEFAULT_BUTTON_TAB_HEIGHT = 40;

		public static float scaleRatio = 1;
		public static float winScale = 1;
		public static float fullScreenWinScale = 1;
		/// <summary>
		/// These start at the 960x640 design size until something assigns the real size.
		/// </summary>
		public static float fullScreenWidth = WIN_WIDTH;
		public static float fullScreenHeight = WIN_HEIGHT;
		public static float nguiScreenWidth = WIN_WIDTH;
		public static float nguiScreenHeight = WIN_HEIGHT;
		public static GameWorld gameWorld;
		public static MapDraw map;
		public static RolePlayer player;
		public static ThingContainer thingContainer;
		public static CoolDownManager coolManager;
		public static ToolLockManager toolLockManager;
		public static FullscreenEffect fullscreenEffect;
		public static float cameraScale = 1;
		public static int fps = GAME_FPS;
		public static int LESS_FPS = 8;
		public static MainPanel mainPanel;
		/// <summary>Server time now, in unix seconds.</summary>
		public static int cur_tick
		{
			// Reads and writes reach different TimeUtil members: reads go through getNowTick_s,
			// while writes land in serverTick.
			get { return (int)TimeUtil.getNowTick_s(); }
			set { TimeUtil.serverTick = value; }
		}
		public static FightControl fight;
		public static bool hooking;
		public static bool isHookingPickChange;
		public static bool isJumping;
		public static bool isMovingCam;
		public static bool isSceneEnter;
		public static bool isDramaing;
		public static bool isEntering;
		public static BoxCollider mapClickCollider;
		/// <summary>
		/// These path lists are null until assigned.
		/// </summary>
		public static ArrayList playerWalkingPath;
		/// <summary>
		/// This is the only flag here that starts true.
		/// </summary>
		public static bool canPetMove = true;
		public static ArrayList allPlayerWalkingPath;
		/// <summary>Levels where a new round (rebirth) starts, highest first; none until set.</summary>
		public static int[] roundLevel = new int[0];
		public static Shader errorshader;
		public static Shader norshader;
	}
}
