/*
 * Shows a large backing board with a slide-to-unlock control and destroys itself once the thumb is
 * released near the far end. A release short of 0.9 makes Update ease the slider back to zero, and
 * any new value change stops that easing through the onChange handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LockScene : MonoBehaviour
{
    private UISlider slider;

    private bool isBack = false;

    /// <summary>
    /// Builds a slider from a sliced background sprite, an invisible foreground widget 230 wide and
    /// an 80 by 80 thumb with a collider; depths 20010 to 20012 stack them in that order.
    /// </summary>
    private UISlider createSlider()
    {
        UISlider uiTemp = UICreate.create<UISlider>(gameObject,0,0,0);
        uiTemp.gameObject.layer = gameObject.layer;
        uiTemp.name = "slider";

        UISprite uiSprite = uiTemp.gameObject.AddComponent<UISprite>();
        uiSprite.atlas = MyUISettings.atlas2;
        uiSprite.spriteName = "s_anniu2";
        uiSprite.type = UISprite.Type.Sliced;
        uiSprite.SetDimensions(300, 80);
        uiSprite.depth = 20010;

        uiTemp.foregroundWidget = UICreate.create<UIWidget>(uiTemp.gameObject,0,0,0);
        uiTemp.foregroundWidget.SetDimensions(230, 80);
        uiTemp.foregroundWidget.depth = 20011;
        UISprite uiThumb = UICreate.createUISprite(uiTemp.gameObject, "s_anniu",0,0);
        uiThumb.depth = 20012;
        uiThumb.SetDimensions(80, 80);
        NGUITools.AddWidgetCollider(uiThumb.gameObject);

        uiTemp.backgroundWidget = uiSprite;
        uiTemp.thumb = uiThumb.transform;

        return uiTemp;
    }

    private void Start()
    {
        UISprite uiBG = UICreate.createUISprite(gameObject, "board10");
        uiBG.SetDimensions(1500, 760);

        slider = createSlider();
        slider.backgroundWidget.GetComponent<UISprite>().atlas = MyUISettings.atlas2;
        UILabel tittle = UICreate.createLabel(gameObject, LanUtil.getValue(LanUtil.getValue(310731)),-68,0,100,30,26);
        slider.onDragFinished = CanelLockScene;
        tittle.depth = 20011;

        slider.onChange = DragThump();
        // Starts the thumb at the left end; onChange is already wired, so this change can only
        // clear isBack.
        slider.value = 0;

    }

    private List<EventDelegate> DragThump()
    {
        List<EventDelegate> listEe = new List<EventDelegate>();
        listEe.Add(new EventDelegate(() => StartDrag()));
        return listEe;
    }
    private int StartDrag()
    {
        isBack = false;
        return 0;
    }

    /// <summary>
    /// A release at 0.9 or more destroys the whole lock object; anything lower, for example 0.6,
    /// sets isBack so Update slides it back.
    /// </summary>
    private void CanelLockScene()
    {
        if (slider.value >= 0.9f)
        {
            Destroy(gameObject);
        }
        else
        {
            isBack = true;
        }
    }

    private void Update()
    {
        if (isBack)
        {
            if(slider.value <= 0.0001f)
            {
                slider.value = 0;
                isBack = false;
            }
            else if (slider.value > 0)
            {
                // Each frame covers 20% of the remaining distance, for example 0.6, 0.48, 0.384,
                // until the value is at or below 0.0001 and snaps to 0. Setting isBack again keeps
                // the easing going even if this change runs StartDrag.
                slider.value = Mathf.Lerp(slider.value,0f, 0.2f);
                isBack = true;
            }
        }
    }
}
