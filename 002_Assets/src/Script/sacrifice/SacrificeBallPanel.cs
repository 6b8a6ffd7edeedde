/*
 * Drives the ball-selection part of the sacrifice screen. CreateSubviews builds five clickable
 * ball images with name plates and selects index 0. The currentIndex setter is the one place that
 * sends the ball-info request. Each selection path (ball click, avatar click, left and right
 * buttons) sets currentIndex and then asks for the background effect of the new ball type.
 * CreateAvatarList builds a second layout that shows the four unselected avatars in fixed slots
 * and hides the selected one, and DestroySubviews releases the sprites and the smoke effect
 * resource.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class SacrificeBallPanel : MonoBehaviour {

    /// <summary>
    /// Four avatar slots stored as flat x,y pairs, so slot k reads [2k] and [2k+1]. There are only
    /// four slots for five avatars, so SortAvatarList depends on exactly one avatar being the
    /// current one and hidden.
    /// </summary>
    float[] positionArray = new float[]{
        340,-90,
        670,-90,
        243,-285,
        768,-285
    };
    Vector3 CenterPosition = new Vector3(410, -133,0);
    private const int AvatarCount = 5;

    private const int WidthOfSprite = 138;

    private const int BaseDepth = 5;

    private const float TweenDuration = 0.3f;

    private UIAtlasSimpleBg fireSpirit1;
    private UIAtlasSimpleBg fireSpirit2;
    
    private UIAtlasSimpleBg iceSpirit1;
    private UIAtlasSimpleBg iceSpirit2;
    
    private UIAtlasSimpleBg waterSoul1;
    private UIAtlasSimpleBg waterSoul2;
    
    private UIAtlasSimpleBg andrew1;
    private UIAtlasSimpleBg andrew2;
    
    private UIAtlasSimpleBg thunderSoul1;
    private UIAtlasSimpleBg thunderSoul2;
    
    /// <summary>
    /// Avatar objects from CreateAvatarList, in type order 0 to 4. The list stays null if that
    /// method never ran, which DestroySubviews checks for.
    /// </summary>
    private List<GameObject> arrList;

    /// <summary>
    /// Starts at -1, outside 0..4, so the first assignment through currentIndex always counts as a
    /// change and sends the ball-info request.
    /// </summary>
    private int _currentIndex = -1;

    private GameObject smokeGO;

    /// <summary>
    /// Reused while the avatars are created, so after CreateAvatarList it holds the last one, type
    /// 4.
    /// </summary>
    private UIAtlasSimpleBg tempSprite;

    /// <summary>
    /// Holds the last sprite passed through SetSpriteScale; DestroySubviews cleans it separately.
    /// </summary>
    private UIAtlasSimpleBg temp;

    public void CreateSubviews()
    {
        // Each ball is a 154x154 image with a 132x44 name plate placed about 80 units below it.
        // Fire starts on its 01 image and the others on 02. OnSelected sets a ball to 01 and
        // OnUnSelect sets it back to 02, so 01 marks the selected ball.
        fireSpirit1 = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sacrificeAtlas", "firespirit01"),
                                                                                                155, -300, 154, 154, 0f);
        fireSpirit2 = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sacrificeAtlas", "firespirit"),
                                                                                                160, -380, 132, 44, 0f);
       
        iceSpirit1 = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sacrificeAtlas", "icespirit02"),
                                                                                                355, -205, 154, 154, 0f);
        iceSpirit2 =  UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sacrificeAtlas", "icespirit"),
                                                                                                360, -285, 132, 44, 0f);
       
        waterSoul1 = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sacrificeAtlas", "watersoul02"),
                                                                                                545, -120, 154, 154, 0f);
        waterSoul2 = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sacrificeAtlas", "watersoul"),
                                                                                                550, -200, 132, 44, 0f);
       
        andrew1 = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sacrificeAtlas", "andrew02"),
                                                                                                730, -167, 154, 154, 0f);
        andrew2 = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sacrificeAtlas", "andrew"),
                                                                                                733, -245, 132, 44, 0f);
       
        thunderSoul1 = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sacrificeAtlas", "thundersoul02"),
                                                                                                845, -300, 154, 154, 0f);
        thunderSoul2 = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sacrificeAtlas", "thundersoul"),
                                                                                                850, -380, 132, 44, 0f);
       

        fireSpirit1.setDepth(1);
        fireSpirit2.setDepth(1);
        iceSpirit1.setDepth(1);
        iceSpirit2.setDepth(1);
        waterSoul1.setDepth(1);
        waterSoul2.setDepth(1);
        andrew1.setDepth(1);
        andrew2.setDepth(1);
        thunderSoul1.setDepth(1);
        thunderSoul2.setDepth(1);

        // Only the five large ball images become clickable; the name plates get no collider.
        AddEventListen(fireSpirit1.gameObject);
        AddEventListen(iceSpirit1.gameObject);
        AddEventListen(waterSoul1.gameObject);
        AddEventListen(andrew1.gameObject);
        AddEventListen(thunderSoul1.gameObject);

        // Goes through the setter, so moving from the initial -1 to 0 sends the ball-info request
        // for ball 0.
        currentIndex = 0;

        //加载背景特效
        Invoke("LoadEffect", 0.5f);
    }
    /// <summary>
    /// 加载背景特效
    /// </summary>
    private void LoadEffect()
    {
        // CreateSubviews calls this by name through Invoke half a second after setup, so renaming
        // the method also means changing that string.
        AppFacade.getInstance().SendNotification("lSacrificeShowUIEffect", SacrificeUtil.GetEffectKeyStringWithType((SacrificeBallType)currentIndex));
    }

    /// <summary>
    /// 加载背景特效完成
    /// </summary>
    /// <param name="param"></param>
    private void LoadEffectComplete(LoadParam param)
    {
        // Instantiates the bundle's Jisi_smoke asset, parents it under this panel with unit scale
        // at a fixed local position, and then resets its shaders.
        smokeGO = Instantiate(param.assetbundle.Load("Jisi_smoke")) as GameObject;
        smokeGO.transform.parent = gameObject.transform;
        smokeGO.transform.localScale = Vector3.one;
        smokeGO.transform.localPosition = new Vector3(502, -188, 0);
        smokeGO.name = "SmokeEffect";
        EffectUtil.resetShader(smokeGO.transform, false, true);
    }

    /// <summary>
    /// 添加事件监听
    /// </summary>
    /// <param name="go"></param>
    private void AddEventListen(GameObject go)
    {
        // The Vector2 converts to a Vector3 with z 0, which gives a flat 120x120 hit area inside
        // the 154-unit image.
        go.AddComponent<BoxCollider>().size = new Vector2(120, 120);
        UIEventListener.Get(go).onClick = OnSelected;
    }

    /// <summary>
    /// 选中亮球
    /// </summary>
    /// <param name="go"></param>
    private void OnSelected(GameObject go)
    {
        // Captures the previous index before a branch changes currentIndex, so OnUnSelect can
        // restore that ball's image afterwards.
        int unSelectBallIndex = currentIndex;
        string goName = go.name;
        // The branch is picked from a substring of the clicked object's name, so the ball objects'
        // names must contain these keys. Clicking the ball that is already selected returns early
        // and sends nothing. For example, with 0 selected, a click on the ice ball sets
        // icespirit01, changes currentIndex to 1 (sending the info request), reverts fire to
        // firespirit02 and then requests the type-1 effect.
        if(goName.Contains("firespirit"))
        {
            if(unSelectBallIndex == 0)
                return;
            fireSpirit1.Url = UrlManager.ModuleAtlasPath("sacrificeAtlas", "firespirit01");
            currentIndex = 0;
        }
        else if(goName.Contains("icespirit"))
        {
            if(unSelectBallIndex == 1)
                return;
            iceSpirit1.Url = UrlManager.ModuleAtlasPath("sacrificeAtlas", "icespirit01");

            currentIndex = 1;
        }
        else if(goName.Contains("watersoul"))
        {
            if(unSelectBallIndex == 2)
                return;
            waterSoul1.Url = UrlManager.ModuleAtlasPath("sacrificeAtlas", "watersoul01");

            currentIndex = 2;
        }
        else if(goName.Contains("andrew"))
        {
            if(unSelectBallIndex == 3)
                return;
            andrew1.Url = UrlManager.ModuleAtlasPath("sacrificeAtlas", "andrew01");

            currentIndex = 3;
        }
        else if(goName.Contains("thundersoul"))
        {
            if(unSelectBallIndex == 4)
                return;
            
            thunderSoul1.Url = UrlManager.ModuleAtlasPath("sacrificeAtlas", "thundersoul01");

            currentIndex = 4;
        }

        OnUnSelect(unSelectBallIndex);

        AppFacade.getInstance().SendNotification("lSacrificeShowUIEffect", SacrificeUtil.GetEffectKeyStringWithType((SacrificeBallType)currentIndex));
    }

    /// <summary>
    /// Returns the ball at the given index to its 02 image. Indices outside 0..4, such as -1,
    /// change nothing.
    /// </summary>
    private void OnUnSelect(int index)
    {
        switch (index) {
            case 0:
                fireSpirit1.Url = UrlManager.ModuleAtlasPath("sacrificeAtlas", "firespirit02");
                break;
            case 1:
                iceSpirit1.Url = UrlManager.ModuleAtlasPath("sacrificeAtlas", "icespirit02");
                break;
            case 2:
                waterSoul1.Url = UrlManager.ModuleAtlasPath("sacrificeAtlas", "watersoul02");
                break;
            case 3:
                andrew1.Url = UrlManager.ModuleAtlasPath("sacrificeAtlas", "andrew02");
                break;
            case 4:
                thunderSoul1.Url = UrlManager.ModuleAtlasPath("sacrificeAtlas", "thundersoul02");
                break;
        }
    }

    public void DestroySubviews()
    {
        if(arrList != null)
        {
            int count = arrList.Count;
            for (int i = 0; i < count; i++) {
                // This local temp shadows the temp field, so setting it to null leaves the field
                // alone; the field is cleaned further down.
                UIAtlasSimpleBg temp = arrList[i].GetComponent<UIAtlasSimpleBg>();
                temp.Clean();
                temp = null;
            }
        }

        if(fireSpirit1 != null) { fireSpirit1.Clean(); fireSpirit1 = null; }
        if(fireSpirit2 != null) { fireSpirit2.Clean(); fireSpirit2 = null; }
        if(waterSoul1 != null) { waterSoul1.Clean(); waterSoul1 = null; }
        if(waterSoul2 != null) { waterSoul2.Clean(); waterSoul2 = null; }
        if(andrew1 != null) { andrew1.Clean(); andrew1 = null; }
        if(andrew2 != null) { andrew2.Clean(); andrew2 = null; }
        if(thunderSoul1 != null) { thunderSoul1.Clean(); thunderSoul1 = null; }
        if(thunderSoul2 != null) { thunderSoul2.Clean(); thunderSoul2 = null; }
        if(iceSpirit1 != null) { iceSpirit1.Clean(); iceSpirit1 = null; }
        if(iceSpirit2 != null) { iceSpirit2.Clean(); iceSpirit2 = null; }
        if(tempSprite != null) { tempSprite.Clean(); tempSprite = null; }
        if(temp != null) { temp.Clean(); temp = null; }
        // Releases the loaded smoke effect resource by its model path.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("Jisi_smoke", "effects/Sacrifice"));
    }

    private void CreateAvatarList()
    {
        arrList = new List<GameObject>();

        // Each avatar is named with the sprite name for its type. OnAvatarDidClick and
        // SortAvatarList map that name back to the index, so the name must not change. Depth is
        // BaseDepth plus the next free depth under this panel.
        for (int i = 0; i < AvatarCount; i++) {
            tempSprite =  UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sacrificeAtlas", SacrificeUtil.GetSpriteNameWithType((SacrificeBallType)i)), 
                                                                                                 0, 0, 1, 1, 0f);
            tempSprite.name = SacrificeUtil.GetSpriteNameWithType((SacrificeBallType)i);
            tempSprite.depth = BaseDepth + NGUITools.CalculateNextDepth(gameObject);
            arrList.Add(tempSprite.gameObject);

            BoxCollider bc = tempSprite.gameObject.AddComponent<BoxCollider>();
            bc.size = new Vector2(WidthOfSprite, WidthOfSprite);

            UIEventListener.Get(tempSprite.gameObject).onClick = OnAvatarDidClick;
        }   

        // Writes the field directly and bypasses the setter, so no ball-info request is sent here.
        _currentIndex = SacrificeUtil.GetIndexWithOpenType();

        SortAvatarList();
    }
    private void BeginTweenAlpha()
    {
    }

    private void ResetAlpha()
    {
    }

    private void SortAvatarList()
    {
        int arrayIndex = 0;
        // Places the non-current avatars into consecutive slots in type order and hides the
        // current one. For example, with _currentIndex 2, types 0 and 1 go to (340,-90) and
        // (670,-90), type 2 is hidden, and types 3 and 4 go to (243,-285) and (768,-285).
        for(int i=0;i<AvatarCount;i++) {
            GameObject temp = arrList[i];
            if(SacrificeUtil.GetIndexWithSpriteName(temp.name) == _currentIndex)
            {
                temp.gameObject.SetActive(false);
            } else {
                temp.transform.localPosition =new Vector3(positionArray[arrayIndex*2],positionArray[arrayIndex*2+1],0);
                SetSpriteScale(temp,true);
                temp.gameObject.SetActive(true);

                arrayIndex ++;
            }
        }
    }

    private void UpdateBallBgSprite()
    {
    }

    private void SetSpriteScale(GameObject obj,bool scale)
    {
        // Stores the component in the temp field. An object without UIAtlasSimpleBg is left as it
        // is; true halves the scale and false restores it to 1.
        temp = obj.GetComponent<UIAtlasSimpleBg>();
        if(temp == null)
            return;

        BoxCollider bc = temp.GetComponent<BoxCollider>();

        if(scale)
        {
            temp.SetLocScale(0.5f,0.5f,0);
        }
        else
        {
            temp.SetLocScale(1,1,0);
        }
    }

    private void OnLeftButtonDidClick(GameObject obj)
    {
        // Steps back one ball with wrap-around, so 0 becomes -1 and then 4. Setting currentIndex
        // sends the ball-info request before the effect request.
        int _tempIndex = currentIndex;
        _tempIndex--;
        if(_tempIndex < 0)
            _tempIndex = 4;

        currentIndex = _tempIndex;

        //加载背景特效
        AppFacade.getInstance().SendNotification("lSacrificeShowUIEffect",
                                                 SacrificeUtil.GetEffectKeyStringWithType((SacrificeBallType)currentIndex));
    }

    private void OnRightButtonDidClick(GameObject obj)
    {
        // Steps forward with wrap-around: from 4 the value becomes 5, which reaches AvatarCount
        // and wraps to 0.
        int _tempIndex = currentIndex;
        _tempIndex ++;
        if(_tempIndex >= AvatarCount )
            _tempIndex = 0;
        
        currentIndex = _tempIndex;

        //加载背景特效
        AppFacade.getInstance().SendNotification("lSacrificeShowUIEffect",
                                                 SacrificeUtil.GetEffectKeyStringWithType((SacrificeBallType)currentIndex));
    }

    private void OnAvatarDidClick(GameObject obj)
    {
        // Maps the avatar's name back to its index. Clicking the current avatar leaves the setter
        // silent, but the effect is still requested again.
        currentIndex = SacrificeUtil.GetIndexWithSpriteName(obj.name);

        //加载背景特效
        AppFacade.getInstance().SendNotification("lSacrificeShowUIEffect",
                                                 SacrificeUtil.GetEffectKeyStringWithType((SacrificeBallType)currentIndex));
    }

    public int currentIndex {

        get {
            return _currentIndex;
        }

        set {
            // Acts only on a change. It stores the index and sends sSacrificeBallInfoReq, which
            // SacrificeCommand passes to the proxy's sBallInfo. It then calls BeginTweenAlpha,
            // whose body is empty.
            if (_currentIndex != value) {

                _currentIndex = value;

                AppFacade.getInstance().SendNotification("sSacrificeBallInfoReq", _currentIndex);

                BeginTweenAlpha();
            }
        }
    }
}
