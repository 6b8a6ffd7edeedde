/*
 * Shows a timed popup of unlocked Fayin entries. Start loads the fayin atlas, and initUI, its
 * callback, lays out one clickable icon for each id from GameCopyManager, with a name label and a
 * property label, plus an exit button. A one-second countdown on the button calls onExit when it
 * reaches zero. onExit, which is also the button's click handler, sends menuOpen for the
 * FayinTower module and destroys the popup.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class FayinTowerUnLockPopUp : Popup
{
    private UIAtlas atlas;
    private int timeLeft = 15;
    private Button btn;

    void Start()
    {
        PopupUtil.SetTransparentBgAlpha(185f / 255f);
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("fayin", "").Replace("?", ""), initUI, null, null, null, 2);

        gameObject.transform.localScale = Vector3.one;
        w = 1136;
        h = 640;
        OnLaterStart();
        BoxCollider bc = this.transform.parent.GetComponent<BoxCollider> ();
		if (bc != null) {
			bc.size = new Vector3 (MainWinUtil.fullScreenWidth, MainWinUtil.fullScreenHeight);
		}
    }

    private void initUI(LoadParam param)
    {
        atlas = param.uiatlas;
        var bg = UICreate.createUISprite(gameObject, "board_fuben", 0 ,45);
        bg.SetDimensions(1140, 256);
        bg.depth = -1;

        var wenzi = UICreate.createUISprite(gameObject, "fayinta_wenzi", 0 , 164, null, atlas);

        List<object> idList = GameCopyManager.getInstance().getFayinUnLockData(0);
        FayinConfVO fayinVo;
        int index = UnityEngine.Mathf.FloorToInt( idList.Count / 2 );
        // Centers the icons 166 apart around x 0: three ids give -166, 0, 166, and four give -249,
        // -83, 83, 249.
        float sPos = idList.Count % 2 == 0 ? (1 - index) * 166 - 83 : - 166 * index;
        for (int i = 0; i < idList.Count; i++)
        {
            var sp = UICreate.createUISprite(gameObject, idList[i].ToString(), sPos + i * 166 , 54, null, atlas);
            sp.depth = 2;
            BoxCollider bCol = sp.gameObject.AddComponent<BoxCollider>();
            // The collider matches the sprite size so that clicks reach toViewInfo.
            bCol.size = new Vector3(sp.width, sp.height);
            UIEventListener.Get(sp.gameObject).onClick = toViewInfo;
            UICreate.createEffect(sp.gameObject, UrlManager.ModelPath("fayinta_fayinjiesuobaokai", "effects/mainUI"));
            // The null check skips the delayed effect when the sprite is destroyed before the
            // timer fires.
            FrameTimerManager.getTimer("default").add(1, 1 , delegate() { if (sp != null && sp.gameObject != null) { UICreate.createEffect (sp.gameObject, UrlManager.ModelPath ("fayinta_fayinjiesuobeijing", "effects/mainUI")); } 
				}, null);
            fayinVo = FayinManager.GetInstance ().GetFayinConfVO (int.Parse(idList [i].ToString ()));
            UICreate.createLabelType(sp.gameObject, fayinVo.name.Replace(LanUtil.getValue(151026), ""), 105, 0, -58, 1, 1, 20);
            // Each config needs at least two property groups, the second holding at least one
            // entry, or this indexing throws.
            UICreate.createLabelType(sp.gameObject, "+" +fayinVo.propertys [1] [0].name, 101, 0, -86, 1, 1, 20);
        }

        btn = UICreate.createButton(gameObject, "", 0, 0, 154, 56, 28);
        btn.styleName = "Button";
        btn.transform.localPosition = new Vector3(0f, -165f);
        btn.onClick = onExit;
        btn.setText(string.Format(LanUtil.getValue(181127), timeLeft));
        btn.setDepth(2);
        // onLoop runs at once and then every second, so the first tick already shows 14 and the
        // exit comes on the fifteenth call, about 14 seconds in.
        InvokeRepeating("onLoop", 0.0f, 1.0f);
    }

    private void toViewInfo(GameObject obj)
    {
        // Any name other than suoyin_suo is parsed as an integer id, and a non-numeric name makes
        // int.Parse throw.
        if (obj.name != "suoyin_suo")
        {
            ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, FayinManager.GetInstance().getToolVOByID(int.Parse(obj.name)));
        }
    }

    private void onLoop()
    {
        timeLeft--;
        btn.setText(string.Format(LanUtil.getValue(181127), timeLeft));
        if (timeLeft == 0)
        {
            CancelInvoke("onLoop");
            onExit(null);
        }
    }

    private void onExit(GameObject obj)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FayinTower", 0, 0, null, null));
        destroy();
    }
}
