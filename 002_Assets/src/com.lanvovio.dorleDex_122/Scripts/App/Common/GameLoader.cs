using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 加载场景上的组件: 它在时显示加载进度, 主界面借它发心跳
/// </summary>
public class GameLoader : MonoBehaviour
{
    public static GameLoader Instance;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this) Instance = null;
    }

    public void onHeart()
    {
        ConnectionManager.getManager().heart();
    }
}
