/*
 * Builds one piece of the world map from its config entry. It places the piece at pos.0/pos.1,
 * then adds the icon, the scene name and the optional avatar and new-map markers. The caller sets
 * depth before InitUI; the name sits one above it, and both markers sit two above.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 世界地图上的一块地图: worldMap 配置以场景 id 为键, pos.0/pos.1 为位置, icon 为图集里的图, level 为开放等级;
/// 主角所在的地图显示头像 (avatarShow), 刚到开放等级的地图标为新开 (isNewMap), 未开放的置灰
/// </summary>
public class WorldMapPiece : MonoBehaviour
{
    public int depth;
    public bool isNewMap;
    public bool avatarShow;
    public Vector2 mapPos;

    public void InitUI(UIAtlas atlas, string sceneId, Dictionary<string, object> cfg)
    {
        int level = JsonUtil.getInt(cfg, "level");
        RoleData data = PlayerData.getInstance().data;
        mapPos = new Vector2(JsonUtil.getFloat(cfg, "pos.0"), JsonUtil.getFloat(cfg, "pos.1"));
        transform.localPosition = mapPos;
        avatarShow = data.sceneId.ToString() == sceneId;
        // Only the exact opening level counts as new: at player level 30 a map opening at 30 is
        // marked, one opening at 29 is not, and level 0 never is.
        isNewMap = level > 0 && data.lvl == level;

        UISprite icon = UICreate.createUISprite(gameObject, JsonUtil.getString(cfg, "icon"), 0, 0, null, atlas);
        icon.depth = depth;
        // Maps above the player's level are greyed but still drawn and named.
        if (data.lvl < level)
            icon.color = Color.gray;
        UILabel name = UICreate.createLabel(gameObject, MapUtil.getSceneName(int.Parse(sceneId)), 0, -40, 160, 30, 20);
        name.depth = depth + 1;
        if (avatarShow)
            UICreate.createUISprite(gameObject, "ditu_avatar", 0, 40, null, atlas).depth = depth + 2;
        if (isNewMap)
            UICreate.createUISprite(gameObject, "ditu_new", 40, 20, null, atlas).depth = depth + 2;
    }
}
