using UnityEngine;

/// <summary>
/// 攻城战商场
/// </summary>
public class FactionSiegeStroePanel : MonoBehaviour
{
    /// <summary>
    /// This component has no fields or logic of its own.
    /// </summary>
    public FactionSiegeStroePanel()
    {
    }
}
