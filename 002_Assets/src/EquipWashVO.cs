using UnityEngine;

/// <summary>
/// Holds one parsed wash attribute: its name, color, current value, range and lock state.
/// </summary>
public class EquipWashVO
{
    public string attribute_name = "";
    public int color = 0;
    public float currPro = 0;
    public float maxPro = 0;
    public float minPro = 0;
    public bool islock = false;
    public EquipWashVO()
    {
    }

 
}
