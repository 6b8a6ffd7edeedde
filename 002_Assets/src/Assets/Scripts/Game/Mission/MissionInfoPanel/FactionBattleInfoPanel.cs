/*
 * Builds the faction battle side panel: a tracking box whose text is filled from a template with
 * both sides' resources and scores, and a minimap image that loads asynchronously. When the image
 * finishes loading, onMapLoadFinish computes the ratios between scene size and minimap size,
 * places the two camp markers and draws the first dots; after that, each rUpdateInfo call
 * refreshes the text and redraws the flag and role dots. Flags held by a camp get a 3D effect
 * attached to their avatar, and three dictionaries keyed by flag object id track placed effects,
 * their source names and pending loads, so stale load callbacks are dropped. Clicking the minimap
 * converts the click back into scene coordinates and hands it to WorldMapUtil.move.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
public class FactionBattleInfoPanel : BaseCopyInfoPanel
{
    /// <summary>
    /// Gates updateMapPoint; until the map image has loaded, mutiX and mutiY are still zero and no
    /// dots can be placed.
    /// </summary>
    private bool isMapLoad=false;
    /// <summary>
    /// Dot sprites from the last updateMapPoint run, destroyed and rebuilt on every refresh.
    /// </summary>
    private List<UISprite> lsPoint = new List<UISprite>();
    /// <summary>
    /// Halves the minimap, both as the image's transform scale and in the width and height used for
    /// the coordinate ratios.
    /// </summary>
    private const float scale=0.5f;

    private GameObject objParent;
    private UISprite btnExpand;
    private UILabel lblInfo;
    private string strTips;

    private Image radarMap;
    private GameObject objMap;

    /// <summary>
    /// Flag object id to its instantiated effect; dictFalgEffSrcs holds the effect name of that
    /// same object, and dictFalgEffLoading holds the name requested but not yet loaded.
    /// </summary>
    private Dictionary<long,GameObject> dictFalgEffs=new Dictionary<long, GameObject>();  
    private Dictionary<long,string> dictFalgEffSrcs=new Dictionary<long, string>();  
    private Dictionary<long,string> dictFalgEffLoading=new Dictionary<long, string>();
    protected override void registerMediator()
    {
        AppFacade.getInstance().RegisterMediator(new FactionBattleInfoMediator(this));
    }

    protected override void removeMediator()
    {
        // Removal is by name, so this string has to match the name the mediator registers under.
        AppFacade.getInstance().RemoveMediator("FactionBattleInfoMediator");
    }

    protected override void initUI()
    {
        base.initUI();

        // Container that onArrowChange slides sideways, so the title, tracking box and arrow move
        // together.
        objParent=new GameObject();
        objParent.name="infoParent";
        objParent.transform.parent=gameObject.transform;
        objParent.transform.localPosition=Vector3.zero;
        objParent.transform.localScale=Vector3.one;

        spTitleBg = UICreate.createUISprite(objParent, "renwulan_Btn4", MainPanel.bottomLeft.transform.localPosition.x+15, 34, null, MyUISettings.atlas2);
        spTitleBg.SetDimensions(40, 237);
        UICreate.createLabelType(spTitleBg.gameObject, JsonUtil.getString(data,"name"), 107, -13, 0, 40, 200, 24);

        //任务追踪
        UISprite spTaskInfo = UICreate.createUISprite(spTitleBg.gameObject, "renwuzhuizong", 150, 7, null, null);
        spTaskInfo.SetDimensions(260,218);
        spTaskInfo.depth = 1;


        // Collider gives the tracking box a surface that catches clicks.
        spTaskInfo.gameObject.AddComponent<BoxCollider>().size=new Vector3(260f,218f);
        //任务描述
        strTips=data["tips"].ToString();
        lblInfo= UICreate.createLabelType(spTaskInfo.gameObject, "", 101, 0, 0, 1, 1, 20);
        lblInfo.pivot=UIWidget.Pivot.TopLeft;
        lblInfo.transform.localPosition=new Vector3(-123,89);
        lblInfo.depth=2;
        lblInfo.spacingY=4;
        lblInfo.text=strTips;

        btnExpand=UICreate.createUISprite(spTitleBg.gameObject, "renwulan_Btn1", 0, 100,onArrowChange, MyUISettings.atlas2);
        btnExpand.depth=2;
        btnExpand.SetDimensions(40, 57);
        // The updateMapPoint call inside returns at once here, because the map image has not
        // loaded yet.
        rUpdateInfo();


        objMap = UICreate.createGameObject(objBtns, 0, 0, 0);
        // Width and height start at 1; setRadarData reads radarMap.w and radarMap.h only after the
        // load has completed.
        radarMap = UICreate.create<Image>(objMap, 0, 0, 0);
        radarMap.onClick = onMapClick;
        radarMap.setDepth(4);
        radarMap.w=1;
        radarMap.h=1;
        int sceneSrc=MapUtil.getSceneSrc(MapConfig.currSceneId);
        // For a scene source of 12, this builds folder "s12" and file "s12_t.jpg".
        radarMap.Url=UrlManager.GetMapPath("s"+sceneSrc, "s"+sceneSrc+"_t.jpg", false);
        radarMap.onLoadComplete = onMapLoadFinish;
    }

    private void onMapLoadFinish(GameObject go)
    {
        // The flag is set before the ratios and dots are built, because updateMapPoint returns
        // early while it is false.
        isMapLoad=true;
        setRadarData();
        updateMapPoint();
    }

    private float mutiX ;
    private float mutiY ;
    private void setRadarData ()
    {
        // For example, an image 400 wide and 300 high gives w 200 and h 150.
        float w = radarMap.w * scale;
        float h = radarMap.h * scale;
        radarMap.transform.localScale = new Vector3 (scale, scale, scale);
        // Centers the image at (w/2, -h/2) so that objMap's origin is the map's top-left corner,
        // then shifts the whole map left by its full width.
        radarMap.setLocation (w /2, -h / 2, 0);
        objMap.transform.localPosition = new Vector3 (-w, -102);

        Dictionary<string, object> sceneData=MapUtil.getSceneConfig(MapConfig.currSceneId);
        float sceneW=JsonUtil.getInt(sceneData, "size.width");
        float sceneH=JsonUtil.getInt(sceneData, "size.height");
        // Scene pixels per minimap unit: a scene width of 4000 with w 200 gives 20, so scene x
        // 1000 lands at minimap x 50.
        mutiX = JsonUtil.getInt(sceneData, "size.width")/w;
        mutiY = JsonUtil.getInt(sceneData, "size.height")/h;

        // The border is 4 units larger than the map, leaving a 2-unit margin on each side.
        UISprite footBg=UICreate.createUISprite(objMap,"board2",w/2,-h/2,null,null);
        footBg.SetDimensions((int)w+4,(int)h+4);
        footBg.depth=2;


        List<object> retPtA = FactionBattleConfig.getInstance ().getConfigDataByKey ("greenCampPos");
        // Camp positions come from config as an [x, y] list of strings; y is negated when placed,
        // because the map extends downward from objMap's origin.
        Vector2 monsterPosA = getRadarPosByWorldPoint (float.Parse (retPtA [0].ToString ()), float.Parse (retPtA [1].ToString ()));
        // The sprite choice swaps with the player's camp, so the two camp markers always use
        // different sprites.
        UISprite mapPointA=UICreate.createUISprite(objMap,PlayerData.getInstance().data.camp==2 ? "zhenying2" : "zhenying1", monsterPosA.x, -monsterPosA.y, null,atlas);
        mapPointA.depth=5;

        List<object> retPtB = FactionBattleConfig.getInstance ().getConfigDataByKey ("redCampPos");
        Vector2 monsterPosB = getRadarPosByWorldPoint (float.Parse (retPtB [0].ToString ()), float.Parse (retPtB [1].ToString ()));
        UISprite mapPointB=UICreate.createUISprite(objMap,PlayerData.getInstance().data.camp==2 ? "zhenying1" : "zhenying2", monsterPosB.x, -monsterPosB.y, null,atlas);
        mapPointB.depth=5;
    }

    private void onMapClick(GameObject go)
    {

        // The click is taken in objMap's local space, where y is negative below the origin, so
        // Math.Abs turns it into a downward distance before it is scaled back to scene units.
        Vector3 pos=mousePointToRadarPoint();
        Vector2 vec=getMapPointByRadarPoint(pos.x,Math.Abs(pos.y));
        WorldMapUtil.endVo=new BaseVo(){posX=(int)vec.x,posY=(int)vec.y,sceneId=MapConfig.currSceneId};
        WorldMapUtil.move(WorldMapUtil.endVo);
    }

    //创建特效
    private void createFlagEffect(string src,long id)
    {
        // The same effect is already loading for this flag, so a second request is skipped.
        if (dictFalgEffLoading.ContainsKey(id) && dictFalgEffLoading[id]==src)
        {
            return;
        }
        // Any placed effect and its recorded name are dropped before the new one is requested.
        if (dictFalgEffs.ContainsKey(id)) 
        {
            if(dictFalgEffs[id]!=null)
            {
                GameObject.Destroy(dictFalgEffs[id]);
            }
            dictFalgEffs.Remove(id);
        }
        if(dictFalgEffSrcs.ContainsKey(id))
        {
            dictFalgEffSrcs.Remove(id);
        }
        ThingPlayer thing = ThingUtil.getThingById (id);
        if (thing != null) 
        {
            // Overwriting the pending name makes loadBodyComplete ignore an earlier load for a
            // different effect.
            dictFalgEffLoading[id]=src;
            // The custom parameter packs id and name, e.g. "1024|xianmengzhangba_1", and
            // loadBodyComplete splits them back apart.
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(src,"effects/modelEffect"), loadBodyComplete,id+"|"+src, null, null, 2);
        }
    }

    public void loadBodyComplete (LoadParam param) {
        string[] strParam = param.customParam.ToString ().Split ('|');
        long loadId = long.Parse(strParam[0]);
        // Discards a callback whose id and effect name are no longer the pending request.
        if (!dictFalgEffLoading.ContainsKey(loadId) || dictFalgEffLoading[loadId]!=strParam[1])
        {
            return;
        }
        // The pending entry is cleared even if the avatar is gone; dictFalgEffs then has no entry,
        // so the next updateMapPoint requests the effect again.
        dictFalgEffLoading.Remove(loadId);
        ThingPlayer thing = ThingUtil.getThingById (long.Parse(strParam[0]));
        if (thing != null && thing.avatar !=null) {
            GameObject go = UnityEngine.Object.Instantiate (param.assetbundle.Load (strParam[1], typeof(GameObject))) as GameObject;
            go.transform.parent =thing.avatar.transform;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            // The effect sits at the avatar's origin with a fixed yaw of -135 degrees.
            go.transform.localEulerAngles=new Vector3(0,-135f,0);
            dictFalgEffs[long.Parse(strParam[0])] =  go;
            dictFalgEffSrcs[long.Parse(strParam[0])]=strParam[1];
        }
    }
    private void updateMapPoint()
    {
        if (isMapLoad == false)
        {
            return;
        }
        int i;
        for(i=0;i<lsPoint.Count;i++)
        {
            GameObject.Destroy(lsPoint[i].gameObject);
        }
        lsPoint.Clear();

        List<FactionBattleFlag> lsFlag=FactionBattleMgr.getInstance().getFactionBattleFlags();
        // Neutral dot sprite, used for flags with camp 0.
        string spFlag="zqxm_dian3";

        if (lsFlag != null && lsFlag.Count > 0) 
        {
            for(i=0;i<lsFlag.Count;i++)
            {
                Vector2 vec = getRadarPosByWorldPoint(MapUtil.getPixelPointX(lsFlag[i].posX), MapUtil.getPixelPointY(lsFlag[i].posY));
                long flagId = (long)lsFlag[i].flagObjId;
                // Own-camp flags use effect _1 and other non-zero camps use _2; a load is
                // requested only when no live effect exists or the recorded effect has a different
                // name.
                if (lsFlag[i].camp == PlayerData.getInstance().data.camp) 
                {
                    spFlag = "zqxm_dian2";
                    if (dictFalgEffs.ContainsKey(flagId) && dictFalgEffs[flagId] !=null)
                    {
                        if (dictFalgEffSrcs.ContainsKey(flagId) && dictFalgEffSrcs[flagId] !="xianmengzhangba_1") 
                        {
                            createFlagEffect("xianmengzhangba_1",flagId);
                        }
                    }
                    else
                    {
                        createFlagEffect("xianmengzhangba_1",flagId);
                    }
                }
                else if (lsFlag[i].camp != 0) 
                {
                    spFlag = "zqxm_dian1";
                    if (dictFalgEffs.ContainsKey(flagId) && dictFalgEffs[flagId] !=null)
                    {
                        if (dictFalgEffSrcs.ContainsKey(flagId) && dictFalgEffSrcs[flagId] !="xianmengzhangba_2") 
                        {
                            createFlagEffect("xianmengzhangba_2",flagId);
                        }
                    }
                    else
                    {
                        createFlagEffect("xianmengzhangba_2",flagId);
                    }
                }
                else
                {
                    spFlag = "zqxm_dian3";
                }

                // Depth 6 puts flag dots above the camp markers (5) and below role dots (7).
                lsPoint.Add(UICreate.createUISprite(objMap, spFlag, vec.x, -vec.y, null, atlas));
                lsPoint[lsPoint.Count-1].depth=6;
            } 
        }

        List<FactionBattleObj> lsObj=FactionBattleMgr.getInstance().getFactionBattleRoles();
        if (lsObj != null && lsObj.Count > 0) 
        {
            for(i=0;i<lsObj.Count;i++)
            {
                Vector2 vec = getRadarPosByWorldPoint(MapUtil.getPixelPointX(lsObj[i].posX), MapUtil.getPixelPointY(lsObj[i].posY));
                // Roles in the player's camp get a green dot; all others get a red one.
                lsPoint.Add(UICreate.createUISprite(objMap, lsObj[i].camp == PlayerData.getInstance().data.camp ? "lvdian" : "hongdian", vec.x, -vec.y, null, atlas));
                lsPoint[lsPoint.Count-1].depth=7;
            } 
        }
    }
    /// <summary>
    /// 获取当前小地图点击的点
    /// </summary>
    /// <returns>The radar point.</returns>
    private Vector3 mousePointToRadarPoint(){
        // UICamera.currentCamera is the camera that handled the current click, so the screen point
        // is unprojected through it.
        return objMap.transform.InverseTransformPoint(UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition));
    }
    /// <summary>
    /// 返回小地图的位置
    /// </summary>
    /// <returns>The radar position by world point.</returns>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    private Vector2 getRadarPosByWorldPoint (float x, float y) {
        // Divides by the scene-to-minimap ratios that setRadarData computes;
        // getMapPointByRadarPoint multiplies by them to go the other way.
        return new Vector2 (x / mutiX, y / mutiY);
    }

    private Vector2 getMapPointByRadarPoint(float x,float y)
    {
        return new Vector2 (x * mutiX, y * mutiY);
    }
    private void onArrowChange (GameObject go) {
        UISprite spArrow=go.GetComponent<UISprite>();
        // The sprite name doubles as the expanded or collapsed state.
        if(spArrow.spriteName=="renwulan_Btn1")
        {
            spArrow.spriteName="renwulan_Btn4right";
            // The box slides 300 left while the arrow moves to local x 294, so the arrow ends
            // about 6 units left of its start and stays visible.
            TweenPosition.Begin(objParent,0.1f,new Vector3(-300,0)).method=UITweener.Method.EaseOut;
            TweenPosition.Begin(spArrow.gameObject,0.1f,new Vector3(294,100,0)).method=UITweener.Method.EaseOut;
        }
        else
        {
            spArrow.spriteName="renwulan_Btn1";
            TweenPosition.Begin(objParent,0.1f,new Vector3(0,0)).method=UITweener.Method.EaseOut;
            TweenPosition.Begin(spArrow.gameObject,0.1f,new Vector3(0, 100)).method=UITweener.Method.EaseOut;
        }
    }

    internal void rUpdateInfo ()
    {
        // Camp 1 sees side A first and other camps see side B first; each side fills four slots:
        // resources, 5, score and 3000.
        if ( PlayerData.getInstance().data.camp == 1)
        {
            lblInfo.text =string.Format(strTips,FactionBattleMgr.getInstance().getFactionBattleFightARes(),5,FactionBattleMgr.getInstance().getFactionBattleFightAScore(),3000,
                FactionBattleMgr.getInstance().getFactionBattleFightBRes(),5,FactionBattleMgr.getInstance().getFactionBattleFightBScore(),3000);
        }
        else
        {
            lblInfo.text =string.Format(strTips,FactionBattleMgr.getInstance().getFactionBattleFightBRes(),5,FactionBattleMgr.getInstance().getFactionBattleFightBScore(),3000,
                FactionBattleMgr.getInstance().getFactionBattleFightARes(),5,FactionBattleMgr.getInstance().getFactionBattleFightAScore(),3000);

        }
        // The map dots are refreshed along with the text.
        updateMapPoint();
    }
}
