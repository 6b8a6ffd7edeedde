/*
 * A component whose coroutine starts a high-priority WWW request for a URL and yields until that
 * request completes.
 */
using UnityEngine;
using System.Collections;
using ICSharpCode.SharpZipLib.Zip;
using Ionic.Zlib;



namespace AssemblyCSharp
{
public class UnZip : MonoBehaviour {

	string unzipTestFile = "";
	string zipTargetFile = "";
	// Use this for initialization
	void Start () {

	}
	public IEnumerator SaveServerFilesToLocale (string serverUrl)
	{
		WWW www = new WWW(serverUrl);
		www.threadPriority = ThreadPriority.High;
		yield return www;
	}
	
}
}
