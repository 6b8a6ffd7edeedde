/// <summary>
/// Holds one skill's values (ID, name and the My, Level, Magic and Detail strings) as get/set
/// pairs, each only reading or assigning its private backing field, with no checks. The static
/// Instance property creates one shared SkillVO on its first read and returns that object
/// afterwards, so every caller using Instance reads and writes the same fields, while new SkillVO()
/// still makes separate objects.
/// </summary>
public class SkillVO
{
    private static SkillVO m_instance;

    private int id;
    private string skill_name;
    private string skill_my;
    private string skill_level;
    private string skill_magic;
    private string skill_detail;

    public static SkillVO Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new SkillVO();
            }
            return m_instance;
        }
    }
    public int ID
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }

    public string Name
    {
        get
        {
            return skill_name;
        }
        set
        {
            skill_name = value;
        }
    }

    public string My
    {
        get
        {
            return skill_my;
        }
        set
        {
            skill_my = value;
        }
    }
    public string Level
    {
        get
        {
            return skill_level;
        }
        set
        {
            skill_level = value;
        }
    }
    public string Magic
    {
        get
        {
            return skill_magic;
        }
        set
        {
            skill_magic = value;
        }
    }
    public string Detail
    {
        get
        {
            return skill_detail;
        }
        set
        {
            skill_detail = value;
        }
    }
}
