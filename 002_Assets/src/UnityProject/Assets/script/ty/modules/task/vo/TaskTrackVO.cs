using UnityEngine;
using System.Collections;
using AssemblyCSharp;
using System;
using System.Text.RegularExpressions;

public class TaskTrackVO
{
    public string openKey;
    public System.Object openParam;
    public int effectID;
    public string trackText;
    /// <summary>
    /// 跳转地点的名称
    /// </summary>
    public string thingName;
    public TaskFingerType fingerType;
    public TaskFinishType finishType;
    public string tips;

    public AutoRouteVO routeVO;

    /// <summary>
    /// Matches "(name,scene,x,y,thing)". The name may not contain '(', ')' or '^', and the other
    /// four are decimal digits, as in "(Gate,1001,35,60,7)".
    /// </summary>
    private string reg = "\\(([^\\)^(]*),([0-9]+),([0-9]+),([0-9]+),([0-9]+)\\)";
    /// <summary>
    /// This constructor leaves routeVO null.
    /// </summary>
    public TaskTrackVO()
    {
    }
    /// <summary>
    /// Each match is replaced by its name alone. With several matches, routeVO keeps the values of
    /// the last one.
    /// </summary>
    public TaskTrackVO(string str)
    {
        routeVO = new AutoRouteVO();
        this.trackText = Regex.Replace(str, this.reg, new MatchEvaluator(this.matchReg));
    }

    private string matchReg(Match match)
    {
        System.Collections.IEnumerator enumerator = match.Groups.GetEnumerator();
        // The first MoveNext lands on group 0, the whole match. The second reaches group 1, the
        // name.
        enumerator.MoveNext();
        enumerator.MoveNext();
        thingName = enumerator.Current.ToString();
        enumerator.MoveNext();
        // Digit runs too long for int make int.Parse throw OverflowException.
        routeVO.sceneId = int.Parse(enumerator.Current.ToString());
        enumerator.MoveNext();
        routeVO.absolute.x = int.Parse(enumerator.Current.ToString());
        enumerator.MoveNext();
        routeVO.absolute.y = int.Parse(enumerator.Current.ToString());
        enumerator.MoveNext();
        routeVO.thingId = int.Parse(enumerator.Current.ToString());
        return thingName;
    }
}
