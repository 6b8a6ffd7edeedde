/*
 * Pairs a SkillOpenType with a level value.
 */
using UnityEngine;
using AssemblyCSharp;

public class SkillOpenOpt
{
    public SkillOpenType openType;
    public int level;
}
