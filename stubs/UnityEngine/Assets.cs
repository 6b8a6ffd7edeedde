// Stand-in for the Unity engine: assets (Resources, AssetBundle, WWW, textures, materials, shaders, fonts, sounds, text).
// The project ships no art: what is asked for comes back as a blank placeholder of the asked type.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

		// A blank asset of the type asked; a prefab placeholder adds the components it is asked for.
		internal static Object Placeholder(string path, Type type)
		{
			if (loaded.TryGetValue((path, type), out Object o) && o != null) return o;
			string name = Path.GetFileName(path);
			if (type == typeof(Object) || type == typeof(GameObject)) o = new GameObject(name, true) { placeholder = true };
			else if (typeof(Component).IsAssignableFrom(type)) o = new GameObject(name, true) { placeholder = true }.GetComponent(type);
			else { o = (Object)Activator.CreateInstance(type, true); o.name = name; }
			return loaded[(path, type)] = o;
		}
		public static Object Load(string path) => Placeholder(path, typeof(GameObject));
		// A text is data, not art: one the project doesn't ship is missing (null), as in Unity.
		public static Object Load(string path, Type systemTypeInstance) => systemTypeInstance == typeof(TextAsset) ? null : Placeholder(path, systemTypeInstance);
		public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			var list = new List<Object>();
			foreach (Object o in loaded.Values) if (type.IsInstanceOfType(o) && o != null) list.Add(o);
			foreach (GameObject g in GameObject.scene)
			{
				if (type.IsInstanceOfType(g)) list.Add(g);
				foreach (Component c in g.components) if (type.IsInstanceOfType(c)) list.Add(c);
			}
			return list.ToArray();
		}
		/// <summary>
		/// Both bodies are empty in this stub, so nothing is freed and placeholders stay in the
		/// cache, unlike Unity, which unloads the assets from memory.
		/// </summary>
		public static void UnloadAsset(Object assetToUnload) { }
		public static void UnloadUnusedAssets() { }
	}

	public class AssetBundle : Object
	{
		internal AssetBundle() { }
		public Object Load(string name) => Resources.Placeholder(this.name + "/" + name, typeof(GameObject));
		public Object Load(string name, Type type) => Resources.Placeholder(this.name + "/" + name, type);
		/// <summary>
		/// Always true in this stub, unlike Unity, which answers whether the bundle actually holds
		/// that asset.
		/// </summary>
		public bool Contains(string name) => true;
		public Object[] LoadAll(Type type) => new[] { Resources.Placeholder(name, type) };
		public void Unload(bool unloadAllLoadedObjects) { }
	}

	public sealed class WWW : IDisposable
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		volatile bool done;
		byte[] data;
		string err;
		AssetBundle bundle;

		// An http address is asked for real; a local file is read; a missing local file is art the project doesn't ship.
		public WWW(string url)
		{
			this.url = url;
			if (url.StartsWith("http://") || url.StartsWith("https://")) { Request(); return; }
			string path = url.StartsWith("file://") ? url.Substring(7) : url;
			data = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
			done = true;
		}
		async void Request()
		{
			try
			{
				using HttpResponseMessage r = await http.GetAsync(url);
				data = await r.Content.ReadAsByteArrayAsync();
				if (!r.IsSuccessStatusCode) err = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
			catch (Exception e) { err = e.Message; }
			done = true;
		}

		public string url { get; }
		public bool isDone => done;
		/// <summary>
		/// Only 0 or 1 in this stub, unlike Unity, which reports partial progress while a download
		/// runs.
		/// </summary>
		public float progress => done ? 1 : 0;
		public string error => err;
		public byte[] bytes => data ?? new byte[0];
		public string text => Encoding.UTF8.GetString(bytes);
		public ThreadPriority threadPriority { get; set; } = ThreadPriority.Normal;
		public AssetBundle assetBundle => bundle ?? (bundle = new AssetBundle { name = url });
		/// <summary>
		/// This stub gives a cached placeholder and never decodes the downloaded bytes, unlike
		/// Unity, which builds the texture from the image data.
		/// </summary>
		public Texture2D texture => (Texture2D)Resources.Placeholder(url, typeof(Texture2D));
		public void Dispose() { }
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
		public TextureWrapMode wrapMode { get; set; }
	}
	public enum TextureWrapMode { Clamp }

	public class Texture2D : Texture
	{
		public void Compress(bool highQuality) { }
	}

	public class RenderTexture : Texture
	{
		public int depth { get; set; }
		public bool generateMips { get; set; }
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
		public void Release() { }
	}

	public class Shader : Object
	{
		internal Shader() { }
		/// <summary>
		/// This stub always gives a new shader, even for a name that doesn't exist, unlike Unity,
		/// which gives null for a shader it can't find.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Material : Object
	{
		internal Material() { }
		public Material(Shader shader) { this.shader = shader; }
		public Shader shader { get; set; }
		public Texture mainTexture { get; set; }
		public Color color { get; set; } = Color.white;
		public int renderQueue { get; set; } = -1;
		public Vector2 mainTextureScale { get; set; } = Vector2.one;
		public Vector2 mainTextureOffset { get; set; }
		// Shader properties are kept; nothing reads them here.
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();
		public void SetColor(string name, Color value) => properties[name] = value;
		public void SetVector(string name, Vector4 value) => properties[name] = value;
		public void SetFloat(string name, float value) => properties[name] = value;
		public void SetTexture(string name, Texture value) => properties[name] = value;
		public void SetTextureOffset(string name, Vector2 value) => properties[name + "_ST.offset"] = value;
		public void SetTextureScale(string name, Vector2 value) => properties[name + "_ST.scale"] = value;
	}

	public class Font : Object
	{
		public void RequestCharactersInTexture(string characters, int size) { }   // nothing is rendered
	}
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public class AudioClip : Object { }

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public int[] triangles { get; set; } = new int[0];
		public Color[] colors { get; set; } = new Color[0];
		public int subMeshCount => 1;
		// One mesh of all the instances' vertices and triangles.
		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
		{
			// This stub ignores useMatrices and mergeSubMeshes and leaves colors uncombined.
			// Unity, when useMatrices is true, moves each mesh by its instance's transform.
			var v = new List<Vector3>();
			var t = new List<int>();
			foreach (CombineInstance c in combine)
			{
				if (c.mesh == null) continue;
				foreach (int i in c.mesh.triangles) t.Add(v.Count + i);
				v.AddRange(c.mesh.vertices);
			}
			vertices = v.ToArray();
			triangles = t.ToArray();
		}
	}

	public class TextAsset : Object
	{
		public string text => "";
		public byte[] bytes => new byte[0];
	}
}
