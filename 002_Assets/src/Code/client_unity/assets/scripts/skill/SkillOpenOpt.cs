using UnityEngine;
using LitJson;
using AssemblyCSharp;

public class SkillOpenOpt
{
    public SkillOpenType openType;
    public int level;
}
