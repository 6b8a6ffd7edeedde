/*
 * Plain data holders for the artifact feature. ArtifactVO combines server stats set by
 * ArtifactProxy with display fields and item ids set by ArtifactManager from config.
 * ArtifactSkillVO describes one skill entry read from config.
 */
using UnityEngine;


public class ArtifactSkillVO
{
    public int id;
    /// <summary>
    /// ArtifactSkillTips compares this with the crit artifact's grade to decide whether lockDesc is
    /// shown.
    /// </summary>
    public int openGrade;
    public float cd;
    public string name;
    public string origin;
    public string desc;
    public string lockDesc;
}

public class ArtifactVO
{
    public int exp;
    public int totalExp;
    public int grade;

    public Vector3 effectPos;
    public Vector3 modelRolation;
    public string hook;
    public string modelEffectName;
    public string resName;
    public string[] items;

    public ArtifactSkillVO[] skillsVO;

    public int hp;
    public int attack;
    public double crit;
    public int critHurt;

    public int nextHp;
    public int nextAttack;
    public double nextCrit;
    public int nextCritHurt;

    public string neweffname;
}
