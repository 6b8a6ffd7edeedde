/*
 * A clickable image tile for one extractable item, with a hidden selection frame and two labels
 * colored by the item's color. SetUI must be called once with a PropsVO. It names the GameObject
 * after the item's uuid, which the single-selection logic compares, and starts a coroutine that
 * loads the icon once the sprite exists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class ExtractVo : UIAtlasImage
{

    private UISprite selectedIcon;//选中状态




	public PropsVO data;
	
	
	protected override void createChildren () {
		
		base.createChildren();
		
		
	}
	
	public void SetUI(ToolVO _data){
        data = _data as PropsVO;
        this.name = data.uuid;

        selectedIcon = UICreate.createUISprite(gameObject, "frame_xuanzhong", 0, -20, null, null);
        selectedIcon.SetDimensions(120, 130);
        selectedIcon.gameObject.SetActive(false);
        selectedIcon.depth = 2;

        // The icon URL is loaded only after the sprite exists; LoadIcon polls every 0.01 seconds
        // until then.
        StartCoroutine("LoadIcon");
        
		UILabel qualityLabel = UICreate.createLabel(gameObject, FontConfig.makeColorStr(data.extractData.name,ToolUtil.QuasInt[data.extractData.color]), 0, -50, 100, 30, 17);
		qualityLabel.pivot = UIWidget.Pivot.Center;
		qualityLabel.transform.localPosition = new Vector2(0, -40);
		qualityLabel.depth = 1;
		UILabel valueLabel = UICreate.createLabel(gameObject, FontConfig.makeColorStr("+"+data.extractData.value,ToolUtil.QuasInt[data.extractData.color]), 0, -70, 100, 30, 17);
		valueLabel.pivot = UIWidget.Pivot.Center;
		valueLabel.transform.localPosition = new Vector3(0, -60);
		valueLabel.depth = 1;
		
		onClick = SelectedClick;
	}

    /// <summary>
    /// 设置选中状态
    /// </summary>
    public void SetSelectedState(bool state)
    {
        selectedIcon.gameObject.SetActive(state);
    }


    /// <summary>
    /// Keeps one selection at a time across tiles through
    /// ExtractInlayWindow.instance.nowSelectedGo: the previous tile is unmarked and this one
    /// marked. Tiles are compared by name, so clicking the tile that is already selected changes
    /// nothing and cannot deselect it.
    /// </summary>
    public void SelectedClick(GameObject go)
    {
        if (ExtractInlayWindow.instance.nowSelectedGo == null)
        {
            ExtractInlayWindow.instance.nowSelectedGo = gameObject;
            SetSelectedState(true);
        }
        else
        {
            if (ExtractInlayWindow.instance.nowSelectedGo.name != gameObject.name)
            {

                ExtractInlayWindow.instance.nowSelectedGo.GetComponent<ExtractVo>().SetSelectedState(false);
                ExtractInlayWindow.instance.nowSelectedGo = gameObject;
                SetSelectedState(true);
            }
        }
    }

    IEnumerator LoadIcon()
    {
        while (sprite == null)
        {
            yield return new WaitForSeconds(0.01f);
        }

        LoadUrl(data.url);
    }

	
}
