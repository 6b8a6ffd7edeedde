/*
 * ToString gives "<serverName>", or "<camp name of psid> serverName" when FuBenUtil.isSpanvade()
 * returns true.
 */
using System;

public class ServerVO
{
    public String platform;
    public String serverName;
    public int psid;

    public override string ToString()
    {
        if (AssemblyCSharp.FuBenUtil.isSpanvade())
            return "<" + SpanUtil.GetCampName(psid) + "> " + this.serverName;
        return string.Format("<{0}>", serverName);
    }
}
