/*
 * Shows one cloud cell: a count label plus a loaded particle effect whose asset tier follows the
 * count. Refresh stores the old and new counts and starts SetEffect, which picks an effect name
 * from count and type, updates the label and asks LoadManager to load the asset.
 * loadEffectComplete then swaps the old effect for the new one. absorb zeroes the count and flies
 * the current effect toward a point set by type, and its lateMove flag makes the next loaded
 * effect fly off the same way. lastcc, isabsorb and lateMove carry state between these calls.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

public class Cloud : MonoBehaviour
{
    public int cloudCount = 0;
    public int type;//0-lingqi;1-xianqi
    string effectUrl;

    /// <summary>
    /// Shared by all clouds to number them; Init wraps it so names run cloud00 to cloud08, and
    /// SetEffect reads those two digits back.
    /// </summary>
    static int count = 0;
    void Start()
    {
        Init();
    }

    UILabel lblCloudCount;
    GameObject effectContain;
    GameObject effect;

    /// <summary>
    /// Count before the latest change; -1 until Refresh or absorb sets it.
    /// </summary>
    int lastcc = -1;
    /// <summary>
    /// Set by absorb and cleared when the next effect finishes loading, so that load keeps the old
    /// effect alive for 1.2 seconds.
    /// </summary>
    bool isabsorb = false;
    bool lateMove = false;

    Vector3 origionPosition;
    void Init()
    {
        name = "cloud" + count++.ToString("D2");
        if (count == 9) count = 0;

        lblCloudCount = UICreate.createLabel(gameObject, cloudCount.ToString(), 0, 0, 100, 30, 20);
        lblCloudCount.pivot = UIWidget.Pivot.Center;
        lblCloudCount.font = MyUISettings.font;
        lblCloudCount.transform.localPosition = new Vector3(0, -20);
        lblCloudCount.applyGradient = true;
        lblCloudCount.gradientBottom = new Color32(221, 169, 0, 255);
        lblCloudCount.effectStyle = UILabel.Effect.Outline;
        lblCloudCount.effectColor = Color.black;
        lblCloudCount.name = "lblCloudCount";
        lblCloudCount.gameObject.SetActive(false);

        origionPosition = lblCloudCount.transform.localPosition;
    }

    public void absorb()
    {
        lateMove = true;
        isabsorb = true;

        lblCloudCount.text = cloudCount.ToString();
        lastcc = cloudCount;
        cloudCount = 0;

        if (effectContain != null && effect != null)
        {
            effectContain.transform.parent = transform.parent.transform;
            effect.transform.parent = effectContain.transform;

            // Reparents the container under the cloud's parent and flies it to a local point that
            // sits lower for type 1; effectDestroy runs on this cloud when it arrives.
            iTween.MoveTo(effectContain.gameObject, iTween.Hash("position", new Vector3(-31, -317-type*33), "speed", 600, "islocal", true, "easeType", iTween.EaseType.easeInQuad, "onComplete", "effectDestroy", "oncompletetarget", gameObject));
            temp[0] = effectContain;
            temp[1] = effect;

        }

        type = 0;

        lblCloudCount.gameObject.SetActive(false);
    }

    /// <summary>
    /// Holds the container and effect sent off by absorb until effectDestroy, the tween's
    /// completion callback, removes them.
    /// </summary>
    GameObject[] temp = new GameObject[2];
    
   public  void effectDestroy() {
       Destroy(temp[0], 0.5f);
       Destroy(temp[1], 0.5f);
    }
   



    public void Refresh(int _cloudCount = 0, int _type = 0)
    {
        lateMove = false;
        lastcc = cloudCount;
        cloudCount = _cloudCount;
        type = _type;
        StartCoroutine(SetEffect());
    }


    IEnumerator SetEffect()
    {

        if ((cloudCount == 0 && lastcc == 0))//物品为零
        {
            Destroy(effect);
            yield break;
           
        }
        else if (cloudCount == 0 && lastcc != 0)//现在为零
        {
            // The boom effect plays once when the count drops to zero; the label hides after 0.4
            // seconds.
            effectUrl = "_boom";
            yield return new WaitForSeconds(0.4f);
            lblCloudCount.gameObject.SetActive(false);
        }
        else
        {
            if (cloudCount <= 21 )
            {
                // The ceiling of count/5 picks the tier: 7 gives 11/5 = 2, name "02", and 21 gives
                // "05". Above 21, effectUrl keeps its previous value.
                int index = (cloudCount + 4) / 5;
                effectUrl = index.ToString("D2");
                // The label tween runs only when the tier changes.
                if((lastcc+4)/5 != index)
                StartCoroutine(tweenLblCount(index - 1));
                lblCloudCount.gameObject.SetActive(true);
            }
        }

        string loadUrl = effectUrl;
        if (type == 0)
            loadUrl = "GUI_lingQi" + effectUrl;
        else if (type == 1)
            loadUrl = "GUI_xianQi" + effectUrl;


        if (effect != null)
        {
            // When an effect already exists, waits as many frames as the cloud's two-digit name
            // number, so loads are staggered across clouds.
            for (int i = 0; i < int.Parse(name.Substring(5)); i++ )
            {
                yield return 0;
            }
            
           
        }

        lblCloudCount.text = cloudCount.ToString();



        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(loadUrl, "effects/trainingEffect"), loadEffectComplete, loadUrl);

        
    }


    IEnumerator tweenLblCount(int index)
    {
        // Starts the label 4*index+4 below its rest point and slides it 0.2 lower each frame for
        // 20 frames; index 1 moves from -28 to -32.
        lblCloudCount.transform.localPosition = new Vector3(origionPosition.x,origionPosition.y-  4*index-4);
        for (int i = 0; i < 20f; i++) 
        {
            yield return 0;
            lblCloudCount.transform.localPosition = new Vector3(origionPosition.x, lblCloudCount.transform.localPosition.y - 0.2f);
        } 
    }


    void loadEffectComplete(LoadParam param)
    { 
        // A drop to zero outside absorb removes the old effect at once; otherwise it lingers,
        // longer after absorb, so it overlaps the new one.
        if(cloudCount==0&&lastcc!=0&&!isabsorb)
        {
            Destroy(effect);
        }
        else
        {
           if(isabsorb)
                Destroy(effect,1.2f);
           else
               Destroy(effect, 0.3f);
        }


        isabsorb = false;
        Destroy(effectContain, 1.2f);

        effectContain = UICreate.createGameObject(gameObject, 0, 0, 0);
        effectContain.name ="effectContain"+cloudCount.ToString();
        effectContain.transform.parent = transform;
        effectContain.transform.localPosition = Vector3.zero;

        // customParam is the loadUrl passed by SetEffect, so the loaded asset name matches the
        // requested bundle.
        effect = Instantiate(param.assetbundle.Load(param.customParam.ToString(), typeof(GameObject))) as GameObject;

        effect.name = "effect";
        effect.transform.parent = transform;
        effect.transform.localScale = Vector3.one;
        effect.transform.localPosition = Vector3.zero;
        EffectUtil.resetShader(effect.transform, false, true);







        // After absorb, the fresh effect is also moved under the parent and flown off.
        if (lateMove)
        {
            effectContain.transform.parent = transform.parent.transform;
            effect.transform.parent = effectContain.transform;

            iTween.MoveTo(effectContain.gameObject, iTween.Hash("position", new Vector3(63, -313-type*28), "speed", 600, "islocal", true, "easeType", iTween.EaseType.easeInQuad));
           
        }


    }

}
