/*
 * Holds one extract slot of an equipment item: its slot index, open state, key, display name,
 * value and range, and removal costs.
 */
using UnityEngine;




public class ExtractUnit
{
    public int index;
    public string name;
    public bool showPer;
    public float value;
    public string valueRange;
    public bool vaild;
    public bool openHole;
    public int occ;
    public int color;
    public double tackOutCopper;
    public double tackOutGold;
    public string key = "";

}
