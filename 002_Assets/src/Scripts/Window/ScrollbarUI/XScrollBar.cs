/*
 * Builds a vertical NGUI UIScrollBar from a background track and a thumb sprite, each with its own
 * BoxCollider. CreateSubviews must run before SetSize, which sizes both sprites and their
 * colliders together. XTableView calls both methods and then hands scrollBar to its UIScrollView.
 */
using UnityEngine;

/// <summary>
/// 滚动条：UIScrollBar
/// 
/// </summary>
public class XScrollBar : MonoBehaviour
{
    #region UIScrollBar variables

    /// <summary>
    /// 滚动条ScrollBar
    /// </summary>
    public UIScrollBar scrollBar;

    /// <summary>
    /// 滚动背景
    /// </summary>
    public UISprite background;

    /// <summary>
    /// 滚动前景
    /// </summary>
    public UISprite foreground;

    private BoxCollider backBox;

    private BoxCollider foreBox;

    #endregion UIScrollBar variables

    #region functions

    /// <summary>
    /// 创建滚动条
    /// </summary>
    public void CreateSubviews()
    {
        // background
        background = UICreate.createUISprite(gameObject, "ScrollBar_verticalBGImage", 0f, 0f, null, MyUISettings.atlas);
        background.name = "BackGround";
        background.depth = NGUITools.CalculateNextDepth(gameObject);
        backBox = background.gameObject.AddComponent<BoxCollider>();
        // This size is only a starting value, and SetSize replaces it.
        background.SetDimensions(750, 20);

        // foreground
        foreground = UICreate.createUISprite(gameObject, "ScrollBar_thumbVertical_defaultImage", 0f, 0f, null, MyUISettings.atlas);
        foreground.name = "ForeGround";
        foreground.depth = NGUITools.CalculateNextDepth(gameObject);
        foreBox = foreground.gameObject.AddComponent<BoxCollider>();

        // scrollbar
        scrollBar = gameObject.AddComponent<UIScrollBar>();
        scrollBar.foregroundWidget = foreground.GetComponent<UIWidget>();
        scrollBar.backgroundWidget = background.GetComponent<UIWidget>();
        // TopToBottom makes value 0 the top position; the bar starts there with a thumb one tenth
        // the length of the track.
        scrollBar.fillDirection = UIProgressBar.FillDirection.TopToBottom;
        scrollBar.value = 0;
        scrollBar.barSize = 0.1f;
    }

    /// <summary>
    /// 设置尺寸
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    public void SetSize(int width, int height)
    {
        background.SetDimensions(width, height);
        // The thumb is 2 units wider than the track, so it overlaps the track's edges. SetSize(5,
        // 185) gives a 5 by 185 track and a 7 by 185 thumb, with colliders of the same sizes.
        foreground.SetDimensions(width + 2, height);
        backBox.size = new Vector2(width, height);
        foreBox.size = new Vector2(width + 2, height);
    }

    /// <summary>
    /// 销毁滚动条
    /// </summary>
    public void DestroySubviews()
    {
        // Only the sprite references are dropped; the UIScrollBar component and the colliders
        // remain.
        background = null;
        foreground = null;
    }

    #endregion functions
}
