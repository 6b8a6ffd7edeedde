/*
 * Popup for a ride grade-up. It shows the current grade's name, an OK button that closes it, a
 * rank-up effect and a rotating model. When the model loads, SetRideEffect asks for each
 * configured UI effect, and loadMountEffect places each one using its RideEffectPointVO. The
 * transparent background alpha is saved on open, set to 0.8 and restored in destroy.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class RideGradeUpWindow : HintWindow
{

    private RotationModel rotationModel;
    /// <summary>
    /// Background alpha in effect before this popup changed it. destroy puts it back.
    /// </summary>
    private float alpha;

    protected override void OnStart()
    {
        z = -550;
        InitUI();
    }
    
    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        PopupUtil.SetTransparentBgAlpha(alpha);
        base.destroy();
        if (rotationModel != null)
        {
            GameObject.Destroy(rotationModel);
            rotationModel = null;
        }
    }

    private void InitUI()
    {
        hideBg = true;
        
        updateReaderQ(3405);
        
        // Read before SetTransparentBgAlpha(0.8f) below, so destroy restores the earlier value.
        alpha = PopupUtil.GetTransparentBgAlpha();
        RideGradeVO preGradeVO = RideManager.GetInstance().GetGradeVO(RideManager.GetInstance().grade - 1);
        RideGradeVO curGradeVO = RideManager.GetInstance().GetGradeVO(RideManager.GetInstance().grade);
        // bg 
        var bgImage = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/shengjiechenggong.png"), 0, 0, 456, 530);
        bgImage.setEnable(false);
        bgImage.setGray(false);

        Image textImage = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/shengjiechenggong_3.png"), 0, 215, 273, 60);
        textImage.setEnable(false);
        textImage.setGray(false);
        textImage.setDepth(1);
        
        PopupUtil.SetTransparentBgAlpha(0.8f);
        
        var levelUpLabel =  UICreate.createLabelType(gameObject, curGradeVO.gradeName, 101, 0, -200, 1, 1, 20);
        levelUpLabel.depth = 1;

        Button okBtn = UICreate.createButton(content, LanUtil.getValue(112008),  0, -256, 154, 56, 28);
        okBtn.name = "BtnOK";
        okBtn.setDepth(2);
        okBtn.onClick = OnBtnClick;
        okBtn.styleName = "ButtonOrange";

        UICreate.createEffect(gameObject,UrlManager.ModelPath("GUI_rankup", "effects/mainUI"), 10, -26, 0, (go) =>
        {
            EffectUtil.SetRenderQueue(go.transform, 3406);
        });
        
        string strPath = UrlManager.ModelMountsPath(curGradeVO.resName);
        // Always null here on the first run of InitUI, so the model is created with SetRideEffect
        // as its load callback.
        if (rotationModel == null)
        {
            rotationModel = UICreate.createRotationModel(content, strPath, 0, 0, 0, null);
            rotationModel.SetLocation(0, -85, -140);
            rotationModel.setColliderCenter(76, 140, 0);
            rotationModel.rotationY = 130;
            rotationModel.loadFinishCallback = SetRideEffect;
        }
        else
        {
            rotationModel.ChangeModel(strPath);
        }
    }
    
    private void OnBtnClick(GameObject go)
    {
        destroy();
    }

    /// <summary>
    /// Lists only the positive attack, defense and hp gains, joined by two spaces. Example: gains
    /// of 10, 0 and 50 give "&lt;attack&gt; :10  &lt;hp&gt; :50". No gains give an empty string.
    /// </summary>
    string GetPromoteProperty(RideGradeVO gradeVO,RideGradeVO preGradeVO)
    {
        string result = "";
        
        int gap = gradeVO.attack -preGradeVO.attack;
        if (gap > 0)
            result += LanUtil.getValue(112009) + " :" + gap;
        
        gap = gradeVO.defense -preGradeVO.defense;
        if (gap > 0)
        {
            if (!string.IsNullOrEmpty(result))
                result += "  ";
            result += LanUtil.getValue(112010) + " :" + gap;
        }
        
        gap = gradeVO.hp -preGradeVO.hp;
        if (gap > 0)
        {
            if (!string.IsNullOrEmpty(result))
                result += "  ";
            result += LanUtil.getValue(112011) + " :" + gap;
        }

        return result;
    }
    
    private GameObject _avatar;
    /// <summary>
    /// Only the resName and entry index travel with each load request. loadMountEffect looks up the
    /// full effect-point data again by that pair.
    /// </summary>
    private void SetRideEffect(GameObject go)
    {
        _avatar = go;
        EffectUtil.SetRenderQueue(_avatar.transform, 3406);
        
        RideGradeVO curGradeVO = RideManager.GetInstance().GetGradeVO(RideManager.GetInstance().grade);
        List<object> effectList = RideManager.GetInstance().GetEffectPoint(curGradeVO.resName);
        if (effectList != null)
        {
            int count = effectList.Count;

            List<object> curList;
            string uieffectName;
            
            for (int i = 0; i < count; i++)
            {
                curList = effectList[i] as List<object>;
                uieffectName = curList[2].ToString();

                if (uieffectName != "")
                {
                    Dictionary<string,string> cusParam = new Dictionary<string, string>();
                    cusParam["resName"] = curGradeVO.resName;
                    cusParam["index"] =  i.ToString();
                    
                    string uiEffectUrl = UrlManager.ModelPath(uieffectName, "effects/mainUI");
                    LoadManager.getInstance().LoadSceneUnity3d(uiEffectUrl, loadMountEffect, cusParam, null, null, 2);
                }
            }
        }
    }

    /// <summary>
    /// An empty hook attaches to the model root, and a hook that cannot be found is only logged.
    /// The instance takes its name, rotation and asset name from the looked-up VO.
    /// </summary>
    public void loadMountEffect(LoadParam param)
    {
        if (_avatar == null)
            return;
        Dictionary<string,string> cusParam = param.customParam as Dictionary<string,string>;
        string resName = cusParam["resName"];
        int index = int.Parse(cusParam["index"]);

        RideEffectPointVO vo = RideManager.GetInstance().GetEffectPointVO(resName, index);
        if (vo == null)
            return;
        
        Transform hookTransform = null;
        if (vo.hook == "")
        {
            hookTransform = _avatar.transform;
        }
        else
        {
            hookTransform = _avatar.transform.Find(vo.hook);
        }
        
        if(hookTransform == null)
        {
            Debug.Log("找到不坐骑特效挂点：" + vo.hook);
        }
        else
        {
            if (_avatar != null)
            {
                GameObject effGo = Instantiate(param.assetbundle.Load(vo.uiname, typeof(GameObject))) as GameObject;
                effGo.name = vo.name;
                effGo.transform.parent = hookTransform;
                effGo.transform.localScale = Vector3.one;
                effGo.transform.localPosition = Vector3.zero;
                effGo.transform.localEulerAngles = vo.rote;
    
                EffectUtil.resetShader(effGo.transform);
                EffectUtil.SetRenderQueue(effGo.transform, 3408);
            }
        }
    }
}
