/*
 * Checks ConfigManager and ZipManager on data built in memory. A config is gzipped and put
 * straight into the manager's private objDic by reflection, as the loader would hand it over, and
 * then read back through getMiniJson. A zip is built with System.IO.Compression and unpacked
 * through ZipManager's frame work.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using AssemblyCSharp;
using Xunit;

namespace Game.Tests
{
	public class LibraryTests
	{
		/// <summary>
		/// Compresses the UTF-8 bytes of text. The GZipStream must be disposed before ToArray so
		/// that its last block and trailer are in ms.
		/// </summary>
		static byte[] gzip(string text)
		{
			MemoryStream ms = new MemoryStream();
			using (GZipStream gz = new GZipStream(ms, CompressionLevel.Optimal))
				gz.Write(Encoding.UTF8.GetBytes(text));
			return ms.ToArray();
		}

		// a config file as the loader hands it to ConfigManager: gzipped bytes under the file's name
		static ConfigManager loaded(string name, string text)
		{
			ConfigManager cm = new ConfigManager();
			// objDic is private, so reflection reaches it. The key set here is the name
			// getMiniJson is then asked for.
			FieldInfo files = typeof(ConfigManager).GetField("objDic", BindingFlags.NonPublic | BindingFlags.Instance);
			((Dictionary<string, object>)files.GetValue(cm))[name] = gzip(text);
			return cm;
		}

		[Fact]
		public void ConfigManagerUnzipsAndReadsAJsonConfig()
		{
			ConfigManager cm = loaded("GameCopy", "{\"101\":{\"mapID\":\"m101\",\"Own\":1,\"rate\":1.5,\"drop\":[3,\"\u5251\"]}}");
			object config = cm.getMiniJson("GameCopy");
			Dictionary<string, object> copy = (Dictionary<string, object>)((Dictionary<string, object>)config)["101"];
			// JSON numbers come back typed by their form: the integer 1 as a long (1L), 1.5 as a
			// double.
			Assert.Equal(1L, copy["Own"]);
			Assert.Equal(1.5, copy["rate"]);
			// JsonUtil.getString walks a dotted path, and a numeric step indexes a list: in
			// 101.drop.1 the step 1 picks the second element of drop.
			Assert.Equal("m101", JsonUtil.getString(config, "101.mapID"));
			Assert.Equal("\u5251", JsonUtil.getString(config, "101.drop.1"));
			Assert.Same(config, cm.getMiniJson("GameCopy"));   // parsed once, then kept
		}

		[Fact]
		public void AConfigThatIsNotJsonIsKeptAsText()
		{
			Assert.Equal("a,b,c", loaded("files", "a,b,c").getMiniJson("files"));
		}

		[Fact]
		public void ZipManagerUnpacksEveryFileOfAZip()
		{
			MemoryStream ms = new MemoryStream();
			using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
				foreach (string name in new[] { "lua/main.lua", "font.txt" })
					using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open()))
						w.Write("data of " + name);
			Dictionary<string, string> files = new Dictionary<string, string>();
			ZipManager.getInstance().decompress(ms.ToArray(), (name, data) => files[name] = Encoding.UTF8.GetString(data));
			// Calls onEnterFrame the way the game's frames would, until it returns nonzero. By
			// then the callback must have run for every entry.
			while (ZipManager.getInstance().onEnterFrame() == 0) { }
			// Entries arrive under their file name without the folder: lua/main.lua comes back as
			// main.lua.
			Assert.Equal("data of lua/main.lua", files["main.lua"]);
			Assert.Equal("data of font.txt", files["font.txt"]);
			Assert.Equal(2, files.Count);
		}
	}
}
