/*
 * Extracts a ZIP archive held in memory a little at a time. decompress opens the stream and stores
 * the callback; the caller then invokes onEnterFrame repeatedly, and each call hands files to the
 * callback for about 5 ms. It returns 1 once the entries run out, after clearing the stream and
 * callback.
 */
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using UnityEngine;

public class ZipManager
{
	private static ZipManager _instance;
	private byte[] dDatas;
	private ZipInputStream s;
	private zipOutDelegate opFun;
	public static ZipManager getInstance(){
		if(_instance == null){
			_instance = new ZipManager();
		}
		return _instance;
	}

	/**
	 * 一次解压太大文件，会导致内存溢出，
	 * 利用onEnterFrame进行解压，奔溃的头痛问题得到解决
	 * 
	 */
	public void decompress(byte[] datas, zipOutDelegate opFun) {
		this.opFun = opFun;
		s = new ZipInputStream(new MemoryStream(datas));
	}

	//下面是执行
	public int onEnterFrame() {
		
		int doneState = 0;
		float nowTime = Time.realtimeSinceStartup;
		// Time is checked only between entries, so one large entry can run past 5 ms.
		while (Time.realtimeSinceStartup - nowTime < 0.005f) {
			ZipEntry entry = s.GetNextEntry();
			
			if (entry != null) {
				string name = Path.GetFileName(entry.Name);
				// Directory entries have an empty file name and are skipped; files lose their
				// folder path.
				if (name != string.Empty) {
					MemoryStream ms = new MemoryStream();
					int size = 512;
					
					byte[] data = new byte[size];
					while (true) {
						size = s.Read(data, 0, data.Length);
						if (size > 0) {
							ms.Write(data, 0, size);
						}
						else {
							break;
						}
					}
					opFun(name, ms.ToArray());
					ms.Close();
				}
				doneState = 0;
			}
			else {
				opFun = null;
				s.Close();
				s = null;
				doneState = 1;
				break;
			}
		}
		
		return doneState;
	}
	
	public delegate void zipOutDelegate(string name, byte[] data);
}
