/*
 * Builds a one-line call chain from the current stack, outermost caller first, e.g.
 * "A.Main()->B.Run()". Frame 0, this method, is skipped, the walk stops at the first frame with an
 * unknown IL offset, and frames whose Type.Method text occurs in ebdslice are left out.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

public class LogUtil
{
    public static string GetStackTraceInfo()
    {
        StackTrace st = new StackTrace();
        StackFrame[] sf = st.GetFrames();
        
        const string ebdslice = "ResponseWrite,ResponseWriteError,";//调用了辑的方法不计负栈
        string clssName = String.Empty;

        var frameName = String.Empty;
        for (int i = 1; i < sf.Length; i++)
        {
            if (-1 == sf[i].GetILOffset())
            {
                break;
            }
            frameName = sf[i].GetMethod().DeclaringType.FullName + "." + sf[i].GetMethod().Name;

            if (ebdslice.Contains(frameName)) continue;
            clssName = frameName + "()->" + clssName;
        }

        st = null;
        sf = null;
        frameName = null;

        return clssName.TrimEnd(new char[] { '-', '>'});
    }
}
