/*
 * Keeps one shared registry of guide effects keyed by ID. AddPanel creates and initialises a
 * TeachEffect for a new ID, RemoveEffect destroys the one for an ID, and Clean destroys them all.
 */
using System.Collections.Generic;
using UnityEngine;

public class TeachControl
{
    private static TeachControl instance;
    public static TeachControl Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new TeachControl();
            }
            return instance;
        }
    }

    private Dictionary<long, TeachEffect> dictionary;

    public TeachControl()
    {
        dictionary = new Dictionary<long, TeachEffect>();
    }

    public void RemoveEffect(long ID)
    {
        if (dictionary.ContainsKey(ID))
        {
            dictionary[ID].Destroy();
            dictionary.Remove(ID);
        }
    }


    /// <summary>
    /// A second call with an ID that is already registered is ignored, so each ID has at most one
    /// effect.
    /// </summary>
    public void AddPanel(TeachVO vo)
    {
        if (!dictionary.ContainsKey(vo.ID))
        {
            TeachEffect teach = new TeachEffect();
            teach.selectId = vo.ID;
            teach.Init();
            dictionary.Add(vo.ID, teach);
        }
    }

    /// <summary>
    /// Destroys every effect before clearing the dictionary. Any effect removed only from the
    /// dictionary would stay in the scene.
    /// </summary>
    public void Clean()
    {
        foreach (TeachEffect item in dictionary.Values)
        {
            item.Destroy();
        }
        dictionary.Clear();
    }
}

public class TeachVO
{
    public long ID;
}
