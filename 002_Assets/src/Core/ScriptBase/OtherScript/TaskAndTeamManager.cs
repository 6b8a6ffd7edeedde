/*
 * Singleton that holds two GameObject references, each stored and read through a paired setter and
 * getter.
 */
using UnityEngine;

public class TaskAndTeamManager  
{
    /// <summary>
    /// Constructing the singleton creates two new empty GameObjects, which the getters return until
    /// a setter replaces them.
    /// </summary>
    private GameObject fristsprite = new GameObject();
    private GameObject accprite = new GameObject();
    private static TaskAndTeamManager _instance;
    public  void setfristspr(GameObject spr)
    {
        fristsprite = spr;
    }
    /// <summary>
    /// Unity's null check also treats a destroyed object as null, so this returns null for one.
    /// </summary>
    public GameObject getfrist()
    {
        if (fristsprite != null)
        {
            return fristsprite;
        }
        return null;
    }
    public static TaskAndTeamManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = new TaskAndTeamManager();
        }
        return _instance;
    }

    internal void setaccspr(GameObject gameObject)
    {
        accprite = gameObject;
    }
    public GameObject getacc()
    {
        if (accprite != null)
        {
            return accprite;
        }
        return null;
    }
}
