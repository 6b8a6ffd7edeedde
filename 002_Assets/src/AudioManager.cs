/*
 * Keeps one AudioItem per sound id, each on its own GameObject under a root that survives scene
 * loads, and creates an item on first use. Playing sets the item's loop, level and volume, then
 * loads the clip asynchronously; onLoad hands the clip to the item passed along as the load's
 * custom parameter. All looping music from play shares the single "sceneSound" item, so new scene
 * music replaces the old. The volume methods walk every item but act only on those below a given
 * level, either fading or setting the volume at once.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// The game's sounds: one AudioItem a sound id (the looping scene music is "sceneSound"), its clip loaded through
	/// LoadManager from UrlManager.GetAudioPath. Levels (AudioUtil.LEVEL_*) let the music go down under a window or an event.
	/// </summary>
	public class AudioManager
	{
		public static AudioItem clearItem;
		public static bool isPlayingVioce;
		private static Dictionary<string, AudioItem> items = new Dictionary<string, AudioItem>();
		private static GameObject root;

		public static void init()
		{
			if (root != null) return;
			root = new GameObject("AudioManager");
			Object.DontDestroyOnLoad(root);
		}

		public static AudioItem GetAudioItem(string id)
		{
			AudioItem item;
			// A destroyed item compares equal to null in Unity, so it is replaced by a fresh one
			// under the same id.
			if (items.TryGetValue(id, out item) && item != null) return item;
			init();
			GameObject go = new GameObject(id);
			go.transform.parent = root.transform;
			item = go.AddComponent<AudioItem>();
			item.id = id;
			return items[id] = item;
		}

		/// <summary>The item of a level, heard at camera.</summary>
		public static AudioItem GetAudioItem(int level, Camera camera)
		{
			// Items for levels are keyed "level" plus the number, so level 3 gives "level3".
			// Passing a camera moves the item from the root to the camera.
			AudioItem item = GetAudioItem("level" + level);
			item.level = level;
			if (camera != null) item.transform.parent = camera.transform;
			return item;
		}

		public static bool isCanPlay(string id)
		{
			return !AudioUtil.isAllMute && !string.IsNullOrEmpty(id);
		}

		/// <summary>Plays the sound id; a looping one is the scene's music.</summary>
		public static void play(string id, bool loop = false)
		{
			if (!isCanPlay(id)) return;
			// For example, play("101", true) uses the "sceneSound" item with the scene level and
			// music volume, while play("hit") uses an item named "hit" at its own level with the
			// other-sound volume. A file name from AudioUtil takes the place of the id when one is
			// set.
			AudioItem item = GetAudioItem(loop ? "sceneSound" : id);
			item.loop = loop;
			item.level = loop ? AudioUtil.LEVEL_SCENE : AudioUtil.getLevelById(id);
			item.volume = loop ? AudioUtil.bgSoundVolumn : AudioUtil.otheroundVolumn;
			string file = AudioUtil.getFileNameById(id);
			load(item, string.IsNullOrEmpty(file) ? id : file);
		}

		public static void play(AudioClip clip, int level)
		{
			AudioItem item = GetAudioItem(clip.name);
			item.level = level;
			item.play(clip);
		}

		public static void playBeginMusic(string fileName, int level)
		{
			if (!isCanPlay(fileName)) return;
			AudioItem item = GetAudioItem(fileName);
			item.level = level;
			load(item, fileName);
		}

		public static void playSceneSound(string id)
		{
			if (!isCanPlay(id)) return;
			AudioItem item = GetAudioItem(id);
			item.loop = true;
			item.level = AudioUtil.LEVEL_SCENE_SOUND;
			load(item, id);
		}

		public static void playBoss()
		{
			play("boss", false);
		}

		private static void load(AudioItem item, string file)
		{
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.GetAudioPath(file), onLoad, item);
		}

		public static void onLoad(LoadParam param)
		{
			AudioItem item = param.customParam as AudioItem;
			if (item == null) return;
			// The clip inside the bundle is named after the URL's file name without its extension.
			item.play(param.assetbundle.Load(Path.GetFileNameWithoutExtension(param.url), typeof(AudioClip)) as AudioClip);
		}

		public static bool isPlaying(string id)
		{
			AudioItem item;
			return items.TryGetValue(id, out item) && item != null && item.isPlaying;
		}

		public static void stop(string id)
		{
			AudioItem item;
			if (items.TryGetValue(id, out item) && item != null) item.stop();
		}

		/// <summary>Stops the chat voice that plays.</summary>
		public static void msgHandler()
		{
			isPlayingVioce = false;
			stop("voice");
		}

		/// <summary>Plays the scene's music again when it stopped.</summary>
		public static void checkBgSound()
		{
			// The current scene id, as text, is the sound id, and loop true sends it to the
			// "sceneSound" item.
			if (!isPlaying("sceneSound")) play(MapConfig.currSceneId.ToString(), true);
		}

		/// <summary>Sounds below level go down to volume.</summary>
		public static void allMusicDownTo(float volume, int level)
		{
			// Only items louder than volume and below level fade down, so allMusicDownTo(0.2f, 5)
			// leaves level 5 and above untouched.
			foreach (AudioItem item in items.Values) if (item != null && item.level < level && item.volume > volume) item.fade(volume);
		}

		public static void allMusicUpTo(float volume, int level)
		{
			foreach (AudioItem item in items.Values) if (item != null && item.level < level && item.volume < volume) item.fade(volume);
		}

		public static void allMusicTo(float volume, int level)
		{
			// Unlike the fading methods, this sets the volume at once, whether that makes an item
			// louder or quieter.
			foreach (AudioItem item in items.Values) if (item != null && item.level < level) item.volume = volume;
		}

		/// <summary>All sounds but the scene's music below level to volume.</summary>
		public static void allOtherMusicTo(float volume, int level)
		{
			foreach (AudioItem item in items.Values) if (item != null && item.id != "sceneSound" && item.level < level) item.volume = volume;
		}

		public static void muteAllMusic()
		{
			foreach (AudioItem item in items.Values) if (item != null) item.mute = true;
		}

		public static void playAllMusic()
		{
			foreach (AudioItem item in items.Values) if (item != null) item.mute = false;
		}

		public static void muteAllMusicByFadeOut()
		{
			foreach (AudioItem item in items.Values) if (item != null) item.fade(0);
		}

		public static void muteAllMusicByFadeIn()
		{
			foreach (AudioItem item in items.Values) if (item != null) item.fade(item.id == "sceneSound" ? AudioUtil.bgSoundVolumn : AudioUtil.otheroundVolumn);
		}

		public static void clearSound(AudioItem item, string id, bool destroy)
		{
			item.stop();
			if (!destroy) return;
			items.Remove(id);
			Object.Destroy(item.gameObject);
		}

		public static void disposeAllSceneSound()
		{
			// The loop walks a copy of the values because clearSound removes entries from the
			// dictionary, which would break enumeration of the live collection.
			foreach (AudioItem item in new List<AudioItem>(items.Values)) if (item != null && item.level == AudioUtil.LEVEL_SCENE_SOUND) clearSound(item, item.id, true);
		}

		public static void removeAllSound(bool destroy)
		{
			foreach (AudioItem item in new List<AudioItem>(items.Values)) if (item != null) clearSound(item, item.id, destroy);
		}
	}
}
