/*
 * Plays a scripted effect sequence around the player, then uses the held item. Start loads three
 * effect bundles, dims the screen with a mask, freezes movement and hides the main panels. Once
 * the gender-specific cloth effect loads, it is shown and generateEffect starts repeating.
 * generateEffect swaps the cloth out on its first tick, spawns a ball at each of the seven
 * pointList entries, and after the last one schedules showEffect. showEffect places the power
 * effect on the avatar, and onOver then restores movement, panels and clothing and calls useThing
 * on data.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class WeaponEffectPanel : MonoBehaviour
{

    UISprite bg;
    UISprite mask;
    public ToolVO data;
    GameObject container;
    Object power;
    Object ballAni;
    Object cloth;
    GameObject effect;
    private EquipVO clothVO;
    private EquipVO weaponVO;
    /// <summary>
    /// Each entry is six comma-separated integers: x, y and z added to the avatar-relative offset,
    /// then the x, y and z rotation applied to one spawned ball.
    /// </summary>
    List<string> pointList = new List<string>() { "1329,2585,200,-1,8,-36", "3216,1119,200,-1,2,167", "952,1166,237,0,0,35", "1639,495,237,0,0,80", "1745,2702,200,-5,45,-51", "2389,2809,200,-1,4,-90", "2020,335,200,2,-11,100" };

    /// <summary>
    /// Counts generateEffect ticks: 1 to 7 spawn balls, 8 ends the sequence.
    /// </summary>
    int count = 0;

    /// <summary>
    /// Tells changeCloth whether its next call takes the cloth off or puts it back.
    /// </summary>
    bool isChange = false;


    void Start()
    {
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("bodyPower", "effects"), loadBodyComplete, null, null, null, 2);
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("dragonBallAni", "effects"), loadBodyComplete, null, null, null, 2);
        // A gender of 1 picks the nan_ cloth bundle; any other value picks nv_.
        if (PlayerData.getInstance().data.gender == 1)
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("nan_YF_HD", "effects"), loadBodyComplete, null, null, null, 2);
        else
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("nv_YF_HD", "effects"), loadBodyComplete, null, null, null, 2);
        mask = UICreate.createUISprite(DataUtils.getThingGo, "black_bg", 0, 0);
        mask.gameObject.AddComponent<UIPanel>();
        mask.transform.localPosition = GlobalVar.player.avatar.transform.localPosition;
        mask.SetDimensions(2000, 2000);
        mask.alpha = 0.5f;
        container = UICreate.createGameObject(DataUtils.getThingGo, 0, 0, 0);
        //停止人物移动
        DramaControl.getInstance().canMove = false;
        AppFacade.getInstance().SendNotification("hideAllMainPanel", 2);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("LoginGiftWindow"));
        // The filter list is replaced with one holding just the player's role id; onOver sets it
        // back to null.
        ThingUtil.filterList = new ArrayList();
        ThingUtil.filterList.Add(GlobalVar.player.data.roleId);
    }
    void loadBodyComplete(LoadParam param)
    {
        // Load callback for all three bundles. IndexOf must be greater than 0, so a name at the
        // very start of the url would not match.
        if (param.url.IndexOf("bodyPower") > 0)
        {
            power = param.assetbundle.Load("bodyPower", typeof(GameObject));
        }
        else if (param.url.IndexOf("dragonBallAni") > 0)
        {
            ballAni = param.assetbundle.Load("dragonBallAni", typeof(GameObject));
        }
        else
        {
            if (param.url.IndexOf("nan_YF_HD") > 0)
            {
                cloth = param.assetbundle.Load("nan_YF_HD", typeof(GameObject));
            }
            if (param.url.IndexOf("nv_YF_HD") > 0)
            {
                cloth = param.assetbundle.Load("nv_YF_HD", typeof(GameObject));
            }
            // Only the cloth bundles contain "YF". The repeating ticks start 6 seconds after the
            // cloth appears and then run every 0.5 seconds.
            if (param.url.IndexOf("YF") > 0)
            {
                effect = (GameObject)GameObject.Instantiate(cloth);
                effect.transform.parent = container.transform;
                effect.transform.localScale = Vector3.one;
                effect.transform.Rotate(new Vector3(0, 0, 180));
                effect.transform.localPosition = GlobalVar.player.avatar.transform.localPosition;
                EffectUtil.resetShader(effect.transform);
                InvokeRepeating("generateEffect", 6f, 0.5f);
            }
            // Only cloth bundles are released here; the power and ball prefabs stay loaded for
            // later instantiation.
            LoadManager.getInstance().removeResource(param.url);
        }
    }

    void generateEffect()
    {
        count++;
        // The first tick removes the cloth effect, moves the container to z 500 and takes the
        // cloth off before the balls appear.
        if (count == 1)
        {
            GameObject.Destroy(effect);
            container.transform.localPosition = new Vector3(0, 0, 500);
            changeCloth();
        }
        // On the eighth tick, about 9.5 seconds after the cloth appeared, repeating stops and the
        // power effect follows 3 seconds later.
        if (count > 7)
        {
            this.CancelInvoke();
            this.Invoke("showEffect", 3);
        }
        else
        {
            // Point coordinates are relative to (2104, 1703, 200). With the avatar there, tick 1
            // spawns at (1329, 2585, 200) rotated by (-1, 8, -36).
            Vector3 offset = GlobalVar.player.avatar.transform.localPosition - new Vector3(2104, 1703, 200);
            string[] vecstr = pointList[count - 1].Split(',');
            effect = (GameObject)GameObject.Instantiate(ballAni);
            effect.transform.parent = container.transform;
            effect.transform.localScale = Vector3.one;
            effect.transform.eulerAngles = Vector3.zero;
            effect.transform.Rotate(new Vector3(int.Parse(vecstr[3]), int.Parse(vecstr[4]), int.Parse(vecstr[5])));
            effect.transform.localPosition = new Vector3(int.Parse(vecstr[0]), int.Parse(vecstr[1]), int.Parse(vecstr[2])) + offset;
            EffectUtil.resetShader(effect.transform);
        }
    }

    void showEffect()
    {
        effect = (GameObject)GameObject.Instantiate(power);
        effect.transform.parent = container.transform;
        effect.transform.localScale = Vector3.one;
        effect.transform.eulerAngles = Vector3.zero;
        effect.transform.rotation = GlobalVar.player.avatar.transform.rotation;
        effect.transform.localPosition = GlobalVar.player.avatar.transform.localPosition;
        EffectUtil.resetShader(effect.transform);
        // The ending runs 1.5 seconds after the power effect appears.
        this.Invoke("onOver", 1.5f);
    }
    void onOver()
    {
        //恢复人物移动
        DramaControl.getInstance().canMove = true;
        AppFacade.getInstance().SendNotification("hideAllMainPanel", 1);
        ThingUtil.filterList = null;
        GameObject.Destroy(mask);
        GameObject.Destroy(container);
        changeCloth();
        PackUtil.getInstance().useThing(this.data);
    }
    void changeCloth()
    {
        // The first call stores the worn cloth, removes it from equipList and refreshes the body.
        // The second call puts the stored cloth back, or removes the slot if none was stored.
        if (!isChange)
        {
            int part = ToolUtil.getEquipsPart(data.id);
            if (PlayerData.getInstance().data.equipList.ContainsKey(part))
            {
            }
            if (PlayerData.getInstance().data.equipList.ContainsKey(ToolUtil.PART_CLOTH))
            {
                clothVO = PlayerData.getInstance().data.equipList[ToolUtil.PART_CLOTH];
                PlayerData.getInstance().data.equipList.Remove(ToolUtil.PART_CLOTH);
                GlobalVar.player.changeBody();
            }

            isChange = true;
        }
        else
        {
            if (clothVO == null)
                PlayerData.getInstance().data.equipList.Remove(ToolUtil.PART_CLOTH);
            else
                PlayerData.getInstance().data.equipList[ToolUtil.PART_CLOTH] = clothVO;
        }
    }
}
