/*
 * Zip and byte helpers built on SharpZipLib: listing files in a directory, adding or removing a
 * single leading byte, and extracting a zip stream into a folder. UnZip keeps the target path and
 * the stream in static fields that beginLoad and checkNext read while walking the entries, whereas
 * UnZip2 does the same walk with locals that shadow those fields. Both write each file entry below
 * the target path in 2048-byte chunks and skip any entry that IsInsideFolder rejects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

/// <summary>
/// zip工具类
/// </summary>
public class ZipUtil
{
   
    private static int currentIndex=0;
    private static int totalIndex=0;
	 private static string unzippath="";

     private static ZipInputStream zipInputStream;
     private static List<ZipEntry> allFile;
     private static ZipEntry theEntry;

     public static void createDirectory(String path)
     {
     }
     
    //-------------------------------------------------------
    public static List<string> addAllFilesFromDirRecursion(List<string> allFiles, string dir)
    {
        return allFiles;
    }
    /// <summary>
    /// 把files里所有的文件添加到list中
    /// </summary>
    /// <param name="allFiles"></param>
    /// <param name="files"></param>
    /// <returns></returns>
    public static List<string> addAllFilesPathToList(List<string> allFiles, string[] files)
    {
        // Appends in array order and returns the same list it was given; a null files array
        // throws.
        for (int i=0,num=files.Length;i<num;i++)
        {
            allFiles.Add(files[i]);
        }
        return allFiles;
    }
    /**
     * 获得目录下的所有文件名path
     * 
     * */
    public static String[] getAllFilesFromDir(String dir)
    {
        // Returns null, not an empty array, when the directory does not exist.
        String[] files=null;
        if (Directory.Exists(dir))
        {
            files = Directory.GetFiles(dir);
        }
        return files;
    }
    //------------------------------------------------------------------------------
    public static byte[] Decryption(byte[] data)
    {
        //去除流文件第一个字节
        byte[] b = new byte[data.Length - 1];
        // Returns a copy without byte 0, so {1,7,9} gives {7,9}; an empty input cannot be handled
        // because the new length would be -1.
        for (int i = 1; i < data.Length; i++)
        {
            b[i-1] = data[i];
        }
        return b;
    }


    /// <summary>
    /// Inverse of Decryption: it shifts every byte up one place and sets byte 0 to 1, so {7,9}
    /// gives {1,7,9}.
    /// </summary>
    public static byte[] UnDecryption(byte[] data)
    {
        //增加流文件第一个字节
        byte[] b = new byte[data.Length + 1];
        b[0] = 1;
        for (int i = 1; i <= data.Length; i++)
        {
            b[i] = data[(i - 1)];
        }
        return b;
    }
    //------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------
    public static void zipFile(byte[] info, String path)
    {
    }
    public static void CreateZip(string sourceFilePath, string destinationZipFilePath)
    {
    }
    private static void CreateZipFiles(string sourceFilePath, ZipOutputStream zipStream)
    {
    }
    public static System.IO.Stream BytesToStream(byte[] bytes)
    {
        Stream stream = new MemoryStream(bytes);
        return stream;
    }
    //------------------------------------------------------------------
    //------------------------------------------------------------------
    /// <summary>
    /// 解压byte流到文件目录
    /// </summary>
    private static void checkNext()
    {
        // Works on the entry held in theEntry. The target path is joined to the entry name by
        // plain concatenation, so unzippath is expected to end with a separator.
        string directoryName = Path.GetDirectoryName(unzippath);
        string fileName = Path.GetFileName(theEntry.Name);

        Directory.CreateDirectory(directoryName);

        // Folders (an empty file name), entries with a compressed size of zero and entries that
        // resolve outside the target are skipped without reading their data.
        if (fileName != String.Empty && theEntry.CompressedSize > 0 && IsInsideFolder(unzippath, theEntry.Name))
        {
            directoryName = System.IO.Path.GetDirectoryName(unzippath + theEntry.Name);
            Directory.CreateDirectory(directoryName);

            FileStream streamWriter = File.Create(unzippath + theEntry.Name);

            int size = 2048;
            byte[] data = new byte[2048];
            while (true)
            {
                // Read returns 0 at the end of the current entry, which ends the copy.
                size = zipInputStream.Read(data, 0, data.Length);
                if (size > 0)
                {
                    streamWriter.Write(data, 0, size);
                }
                else
                {
                    break;
                }
            }
            streamWriter.Close();
            return;
        }
        else
        {
            return;
        }
    }
    private static bool IsInsideFolder(string basePath, string entryName)
    {
        // Appending "x" and then taking the directory gives the folder itself when basePath ends
        // in a separator. For example, "/out/" gives the root "/out/"; "sub/a.txt" resolves to
        // "/out/sub/a.txt" and passes, while "../a.txt" resolves to "/a.txt" and fails.
        string root = Path.GetDirectoryName(Path.GetFullPath(basePath + "x"));
        if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            root += Path.DirectorySeparatorChar;
        }
        string target = Path.GetFullPath(basePath + entryName);
        return target.StartsWith(root, StringComparison.Ordinal);
    }
	/******************/
	public static void UnZip(Stream stream,String path)
    {
		// Sets the shared state used by beginLoad and checkNext, then extracts all entries before
		// returning.
		unzippath=path;
		zipInputStream=new ZipInputStream(stream);
		
        allFile = new List<ZipEntry>();
        currentIndex = 0;
        totalIndex = allFile.Count;

		beginLoad();
	}
	
	private static void beginLoad()
	{
		
		theEntry = zipInputStream.GetNextEntry();
		while (theEntry != null)
		{
			checkNext();
			theEntry = zipInputStream.GetNextEntry();
		}
		{
			// After the last entry the stream is closed and the static field is cleared.
			zipInputStream.Close();
			zipInputStream = null;
			allFile.Clear(); 
		}
	}
    public static void UnZip2(Stream stream, String unzippath)
    {

        ZipInputStream zipInputStream = new ZipInputStream(stream);
        ICSharpCode.SharpZipLib.Zip.ZipEntry zipEntry = null;//取出zip中的压缩文件（非文件夹）
        bool isF=true;
        // Every branch sets isF back to true, so the loop visits each entry until GetNextEntry
        // returns null.
        while (isF && (zipEntry = zipInputStream.GetNextEntry()) != null)
        {
            isF=false;
            String directoryName = System.IO.Path.GetDirectoryName(unzippath);
            string fileName = Path.GetFileName(zipEntry.Name);
            Directory.CreateDirectory(directoryName);
            if (fileName != string.Empty)//当处理的非文件夹目录时
            {	if(zipEntry.CompressedSize==0){
					isF=true;
				continue;
				}
                if (!IsInsideFolder(unzippath, zipEntry.Name))
                {
                    isF = true;
                    continue;
                }
                directoryName = System.IO.Path.GetDirectoryName(unzippath + zipEntry.Name);
                Directory.CreateDirectory(directoryName);
                FileStream file = File.Create(unzippath + zipEntry.Name);

                int size = 2048;
                byte[] data = new byte[2048];
                while (true)
                {
                    size = zipInputStream.Read(data, 0, data.Length);
                    if (size > 0)
                    {
                        file.Write(data, 0, size);
                    }
                    else
                    {
                        break;
                    }
                }
                file.Close();
				isF=true;
            }else{
				isF=true;
				
			}
        }
		  zipInputStream.Close();
    }
}
