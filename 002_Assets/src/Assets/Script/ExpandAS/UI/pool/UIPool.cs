/*
 * Static pools that hand out NGUI labels, sprites, buttons and arbitrary MonoBehaviours. When an
 * instance is pooled it is reparented under the caller's object; otherwise a new one is created
 * through UICreate. Pooled objects are stored inactive and are reactivated, moved to the parent's
 * layer and reset on the way out. MonoBehaviours are grouped by the full name of their runtime
 * type, so a returned object is only handed back to a getMono call for that exact type. Clear
 * drops the references without destroying the objects.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 缓存池子，取出和回收UI、特效对象的功能
/// </summary>
public class UIPool
{
    private static List<UILabel> labelPool = new List<UILabel>();
    private static List<UISprite> spritePool = new List<UISprite>();
    private static List<Button> btnPool = new List<Button>();
    private static Dictionary<string, List<MonoBehaviour>> monoPool = new Dictionary<string, List<MonoBehaviour>>();
    /// <summary>
    /// Scratch slots shared by all getters; each holds only the item being handed out in the
    /// current call.
    /// </summary>
    private static UILabel tempLabel;
    private static UISprite tempSprite;
    private static Button tempBtn;
    private static BoxCollider tempBc;
    private static MonoBehaviour tempMono;
    private static UIEventListener tempEvent;
    /// <summary>
    /// Root object for the pool; init creates it only if it does not exist yet.
    /// </summary>
    private static GameObject parert;
    /// <summary>
    /// 初始化UIpool
    /// </summary>
    public static void init() { 
        if (parert == null)
        {
            parert = new GameObject("uiPool");
        }
    }
    /// <summary>
    /// 回收一个label对象
    /// </summary>
    /// <param name="newLabel"></param>
    public static void retrunUILabel(UILabel label) { 
    }
    /// <summary>
    /// 得到一个Label
    /// </summary>
    /// <returns></returns>
    public static UILabel getUILabel(GameObject p,int x =0,int y=0) {
        if (labelPool.Count > 0)
        {
            // Items are taken from the front of the list, so the oldest pooled label is reused
            // first.
            tempLabel = labelPool[0];
            labelPool.RemoveAt(0);
            tempLabel.transform.parent = p.transform;
            tempLabel.alignment = NGUIText.Alignment.Left;
            tempLabel.gameObject.layer = p.layer;
            tempLabel.gameObject.SetActive(true);
            return tempLabel;
        }
        else
        {
            return UICreate.createGameObject(p, x, y).AddComponent<UILabel>();
        }
    }
    /// <summary>
    /// 回收
    /// </summary>
    /// <param name="p"></param>
    public static void retrunUISprite(UISprite sprite) {
    }
    /// <summary>
    /// 得到一个UISprite
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    public static UISprite getUISprite(GameObject p, float x = 0, float y = 0)
    {
        if (spritePool.Count > 0)
        {
            tempSprite = spritePool[0];
            spritePool.RemoveAt(0);
            tempSprite.transform.parent = p.transform;
            tempSprite.gameObject.layer = p.layer;
            tempSprite.gameObject.SetActive(true);
            tempSprite.gameObject.transform.localPosition = new Vector3(x, y, 0);
            return tempSprite;
        }
        else
        {
            return UICreate.createGameObject(p,x,y).AddComponent<UISprite>();
        }
    }


    /// <summary>
    /// 回收
    /// </summary>
    /// <param name="p"></param>
    public static void retrunButton(Button btn) {
    }
    /// <summary>
    /// 得到一个Btn
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    public static Button getButton(GameObject p, float x = 0, float y = 0)
    {
        if (btnPool.Count > 0)
        {
            tempBtn = btnPool[0];
            btnPool.RemoveAt(0);
            tempBtn.transform.parent = p.transform;
            tempBtn.gameObject.layer = p.layer;
            tempBtn.gameObject.transform.localScale = Vector3.one;
            tempBtn.gameObject.SetActive(true);
            return tempBtn;
        }
        else
        {
            return UICreate.createGameObject(p, x, y).AddComponent<Button>();
        }
    }
    /// <summary>
    /// 回收
    /// </summary>
    /// <param name="p"></param>
    public static void returnMono(MonoBehaviour mono) {
        // The lock serialises changes to monoPool with getMono; a null argument is ignored.
        lock (monoPool)
        {
            if (mono == null) return;

            // The runtime type's full name is the key, so a returned subclass goes under its own
            // name, not under a base class name.
            string key = mono.GetType().ToString();
            if (!monoPool.ContainsKey(key)) monoPool[key] = new List<MonoBehaviour>();
            // Deactivated here and reactivated in getMono; the object stays under its old parent
            // until it is handed out.
            mono.gameObject.SetActive(false);
            monoPool[key].Add(mono);
        }
    }
    /// <summary>
    /// 得到一个Mono
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    public static T getMono<T>(GameObject p, float x = 0, float y = 0) where T : MonoBehaviour
    {
        lock (monoPool)
        {
            // typeof(T) must equal the runtime type used in returnMono, otherwise the pooled list
            // is not found and a fresh instance is created.
            string key = typeof(T).ToString();
            if (monoPool.ContainsKey(key) && monoPool[key].Count > 0)
            {
                tempMono = monoPool[key][0];
                monoPool[key].RemoveAt(0);
                //在NGUI中, iTweener直接绑定在作为widget的gameobject上面的, ngui将整合这个组件，
                //可以通过 RemoveChildren 方法获取到iTweener组件,但是不能直接destroy,否则会报错
                //通过代码往gameobject上面添加绑定一个iTweener组件的方式结果是一样的, 虽然能看到iTweener组件, 但是不能实际效果
                //所以目前 如果需要绑定那些动画, 必须在prefab上面设定执行
                iTween.Stop(tempMono.gameObject);
                // Scale and position are reset because the pooled object keeps whatever transform
                // it had when returned; x and y are local to p.
                tempMono.transform.parent = p.transform;
                tempMono.gameObject.layer = p.layer;
                tempMono.gameObject.transform.localScale = Vector3.one;
                tempMono.gameObject.transform.localPosition = new Vector3(x, y, 0);
                tempMono.gameObject.SetActive(true);
                return (T)tempMono;
            }
            else
            {
                return UICreate.create<T>(p, x, y);
            }
        }
    }

    /// <summary>
    /// Only forgets the pooled references; the GameObjects themselves are not destroyed and stay
    /// inactive in the scene.
    /// </summary>
    public static void Clear() {
        labelPool.Clear();
        spritePool.Clear();
        btnPool.Clear();
        monoPool.Clear();
    }
}
