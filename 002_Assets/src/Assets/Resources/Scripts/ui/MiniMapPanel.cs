/*
 * Draws a scrolling minimap in the UI. Start builds a clickable frame, a scene-name label and a
 * soft-clipped layer that holds the scene's map image, then schedules move every 0.1 seconds. On
 * each tick, move converts the player's world position into map-texture pixels and reloads the
 * name and image when MapConfig's scene id changes. It then shifts the layer and its clip window
 * so the player stays centred until a map edge is reached. moveThing then places, creates, rotates
 * and removes one sprite per tracked thing, using the w, h and scale values that move set on the
 * same tick.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
    //小地图
    public class MiniMapPanel : MonoBehaviour
    {
        public static MiniMapPanel instance;
        /// <summary>
        /// w and h hold the loaded map texture's pixel size; both stay 0 until a texture is
        /// present.
        /// </summary>
        float w = 0;
        float h = 0;
        GameObject mapLayer;
        /// <summary>
        /// Holds the icons created by moveThing. Each is named after its key in ThingUtil.things(),
        /// so it can be found again by name and removed when that key disappears.
        /// </summary>
        List<UISprite> iconList = new List<UISprite>();
        UIPanel mapClip;
        UILabel lblName;
        /// <summary>
        /// Texture pixels per world unit on each axis. It stays (0,0) until the first texture
        /// arrives, so until then every position maps to the map's corner.
        /// </summary>
        Vector2 scale;
        Image imgMap;
        int curSceneId;
        void Start()
        {
            instance = this;

            // Clicking the frame asks the facade to open the world map module.
            UISprite bg = UICreate.createUISprite(this.gameObject, "small_map_bg", 0, 13.0f, new UIEventListener.VoidDelegate(openWindow), null);
            bg.depth = 1;
            bg.SetDimensions(148, 139);

            lblName = UICreate.createNormalLabel(gameObject, "", 0, 65, 150, 50);
            lblName.pivot = UIWidget.Pivot.Center;
            lblName.transform.localPosition = new Vector3(0, 65, 0);
            lblName.depth = 2;

            mapLayer = UICreate.createGameObject(this.gameObject, 0, 0, 0);
            mapClip = mapLayer.AddComponent<UIPanel>();
            mapClip.depth = 2;
            mapClip.clipping = UIDrawCall.Clipping.SoftClip;
            // The 142x106 window size set here is reused as the window width and height in move's
            // centring math, and move writes the same size back.
            mapClip.clipRange = new Vector4(0, 0, 142, 106);

            imgMap = UICreate.create<Image>(mapLayer, 0, 0, 0);
            imgMap.setEnable(false);
            imgMap.setGray(false);

            // 0.1秒后执行，每0.1秒执行一次
            InvokeRepeating("move", 0.1f, 0.1f);
        }

        void openWindow(GameObject g)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("mapWorld", 0));
        }

        void sceneChange()
        {
            lblName.text = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("scene"), MapConfig.currSceneId + ".name");

            imgMap.w = imgMap.h = 1;

            // The map file is found from the scene's source id, as the folder "s<src>" and the
            // file "s<src>_s.jpg" inside it.
            imgMap.Url = UrlManager.GetMapPath("s" + MapUtil.getSceneSrc(Convert.ToInt32(MapConfig.currSceneId)), "s" + MapUtil.getSceneSrc(Convert.ToInt32(MapConfig.currSceneId)) + "_s.jpg");
        }

        /// <summary>
        /// Runs only through InvokeRepeating, which calls it by its string name in Start, so
        /// renaming it silently stops the minimap from updating.
        /// </summary>
        void move()
        {
            if (GlobalVar.player == null || GlobalVar.player.avatar == null) return;

            if (imgMap.MainTexture != null)
            {
                w = imgMap.MainTexture.width;
                h = imgMap.MainTexture.height;

                // Example: a texture 512 pixels wide over a MapConfig.width of 2048 gives scale.x
                // 0.25, so world x 800 lands at pixel 200.
                scale = new Vector2(w / MapConfig.width, h / MapConfig.height);
            }
            // curSceneId starts at 0, so the first tick with any other scene id also loads the
            // name and the map.
            if (curSceneId != MapConfig.currSceneId) {
                curSceneId = MapConfig.currSceneId;
                sceneChange();
            }
            // World x maps to map x, and world z maps to map y, measured downward from the map's
            // top edge.
            Vector3 pos = GlobalVar.player.avatar.transform.localPosition;
            pos.x = pos.x * scale.x;
            pos.y = pos.z * scale.y;

            // mx and my are the clip window's centre relative to the map centre. Starting at half
            // the window minus half the map puts the window against the left and top edges; a
            // 400-pixel-wide map gives mx = 71 - 200 = -129.
            float mx = (mapClip.clipRange.z / 2) - w / 2;
            float my = (mapClip.clipRange.w / 2) - h / 2;

            // Once the player is more than half a window from the left edge, the window follows
            // them. With that map, pos.x 150 gives -129 + 79 = -50, which keeps the player
            // centred.
            if (pos.x > (mapClip.clipRange.z / 2)) mx += pos.x - mapClip.clipRange.z / 2;
            // This clamp keeps the window's right edge inside the map. For w 400 the limit is 200
            // - 71 = 129, so pos.x 350 (mx 150) stops at 129.
            if (mx > (w / 2) - mapClip.clipRange.z / 2) mx = (w / 2) - mapClip.clipRange.z / 2;

            // Vertical follow and clamp, the same as x but using the 106 window height.
            if (pos.y > mapClip.clipRange.w / 2) my += pos.y - mapClip.clipRange.w / 2;
            if (my > (h / 2) - mapClip.clipRange.w / 2) my = (h / 2) - mapClip.clipRange.w / 2;

            if (mapClip.clipRange.x != mx) {
                // The layer moves by -mx while the clip centre moves by +mx, so the visible window
                // stays on the same spot on screen as the map scrolls beneath it. The y signs are
                // opposite because my is measured downward.
                mapLayer.transform.localPosition = new Vector3(-mx, my, 0);
                mapClip.clipRange = new Vector4(mx, -my, 142, 106);
            }

            moveThing();
        }

        /// <summary>
        /// Must run after move has set w, h and scale for the tick, because every icon position is
        /// computed from them.
        /// </summary>
        void moveThing()
        {
            Dictionary<string, ThingPlayer> things = ThingUtil.things();
            foreach (KeyValuePair<string, ThingPlayer> item in things)
            {
                ThingPlayer ac = item.Value;
                // Things with no avatar, or of a kind with no icon, are skipped here. They still
                // count as present in the cleanup below, so any icon they already have stays where
                // it was.
                if (ac.avatar == null || getIconType(ac.data) == null) continue;
                Vector3 pos = ac.avatar.transform.localPosition;
                pos.x = pos.x * scale.x;
                pos.y = pos.z * scale.y;

                Transform tran = mapLayer.transform.Find(item.Key);

                if (tran != null)
                {
                    // Icon positions are offsets from the map's top-left corner, which sits at
                    // (-w/2, h/2) in layer space.
                    tran.localPosition = new Vector3(-w / 2 + pos.x, h / 2 - pos.y, 0);
                }
                else {
                    UISprite icon = UICreate.createUISprite(mapLayer, getIconType(ac.data), -w / 2 + pos.x, h / 2 - pos.y);
                    icon.name = item.Key;
                    icon.depth = 1;
                    // Player icons hang from their top edge, unlike the others.
                    if (ac.data.kind == AnKind.PLAYER)
                        icon.pivot = UIWidget.Pivot.Top;
                    iconList.Add(icon);

                }
                //旋转
                if (ac.data.kind == AnKind.PLAYER && tran != null)
                {
                    // Rotation is applied only to an icon found this tick, so a newly created
                    // player icon first turns on the next tick. With 90 - direction, direction 90
                    // gives no rotation and direction 0 gives 90 degrees.
                    tran.transform.eulerAngles = Vector3.zero;
                    tran.transform.Rotate(new Vector3(0, 0, 90 - ac.direction));
                }
            }

            // Walking backwards lets RemoveAt drop an entry without shifting the entries not yet
            // checked.
            for (int i = iconList.Count - 1; i >= 0; i--)
            {
                if (!things.ContainsKey(iconList[i].name))
                {
                    UnityEngine.Object.Destroy(iconList[i].gameObject);
                    iconList.RemoveAt(i);

                }

            }
        }

        /// <summary>
        /// Maps a thing's kind to an atlas sprite name. Any other kind gets null, which moveThing
        /// treats as having no icon.
        /// </summary>
        string getIconType(ThingData data)
        {
            if (data.kind == AnKind.PLAYER)
                return "player_icon";
            if (data.kind == AnKind.NPC)
                return "npc_icon";
            if (data.kind == AnKind.MONSTER)
                return "monster_icon";
            if (data.kind == AnKind.USER)
                return getUserIcon(data as UsData);
            return null;
        }

        /// <summary>
        /// Returns one fixed sprite name for every user.
        /// </summary>
        string getUserIcon(UsData data)
        {
            return "user_icon";
        }
    }
}
