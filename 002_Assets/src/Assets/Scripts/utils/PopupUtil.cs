/*
 * Hosts popup windows under the window UI root. show takes a pooled UIPanel, parents the window to
 * it, gives the panel the current depth z and raises z by 5; close deactivates that panel so
 * getPanel can reuse it. Opened windows are tracked in openWinNameList and hint windows in
 * openHintNameList. A single shared, half-transparent black sprite is kept one depth below the
 * topmost tracked window and is hidden when that list empties. All state is static, so show and
 * close must be paired for openNum, z and the lists to stay in step.
 */
using AssemblyCSharp;
using System;
using System.Collections.Generic;
using UnityEngine;

public class PopupUtil
{
	/// <summary>
	/// Pool of host panels; an inactive panel is free for reuse by getPanel.
	/// </summary>
	private static List<UIPanel> panels = new List<UIPanel>();
	
	/// <summary>
	/// Depth given to the next shown panel; it starts at 5, and close sets it to 15 once openNum
	/// reaches 0.
	/// </summary>
	public static int z = 5;

	public static int openNum = 0;

	/// <summary>
	/// zNum, ZGap and their increments feed getNewZ and subZ, and zNum is reloaded from
	/// ModuleConfig's open count on each show and close.
	/// </summary>
	private static int zNum = 0;
	
    private static int ZGap = 70;

    private static int zNumAdd = 2;

    private static int ZGapAdd = 1;
	
     private static UISprite transparentBg = null;

     static private UIPanel transparentUIPanel;

     static private float transparentBgWidth;

     static private float transparentBgHeight;
	
	private static int beginZ = -5;

    /// <summary>
    /// Holds the window GameObjects themselves, stored as object, in opening order; the last one is
    /// treated as topmost.
    /// </summary>
    public static  List<object> openWinNameList = new List<object>();

    public static List<object> openHintNameList = new List<object>();


    /// <summary>
    /// True while the background is shown, so the open sound plays only when the background goes
    /// from hidden to shown.
    /// </summary>
    public static bool isOpeningWin = false;


	private static UIPanel panel;
	
	public PopupUtil() {
    }
	
	public static void show(GameObject g) {
        zNum = ModuleConfig.getInstance().theTotelOpenNumber();
        // Windows listed in ModuleConfig.otherOpenModule advance the z step; show ignores the
        // returned value, so only the ZGap increase lasts, and close undoes it with subZ.
        if (ModuleConfig.otherOpenModule.IndexOf(g.name) != -1)
        {
            getNewZ();
        }
		var t = getPanel().transform;
		g.SetActive(true);
		g.transform.parent = t;		
		g.transform.localPosition = Vector3.zero;
		t.localPosition = Vector3.zero;

		// With z at 15 the panel gets depth 15, the background gets 14, and the next window gets
		// 20.
		t.GetComponent<UIPanel>().depth = z;
		t.GetComponent<UIPanel>().alpha = 1;
		var c = t.GetComponent<BoxCollider>();
		if (c == null)
            c = t.gameObject.AddComponent<BoxCollider>();
        // The collider covers a fixed 1136 by 640 area around the panel centre, so clicks outside
        // the window hit it instead of what lies behind.
        c.center = new Vector3(0, 0, 0);
        c.size = new Vector3(1136, 640, 0);
		c.enabled = true;

		// For a window whose Popup is not modal the collider stays disabled; g must carry a Popup
		// component.
		if (!g.GetComponent<Popup>().isModel) {
			c.enabled = false;
		}

		openNum++;
        // The background goes one depth under the window, at z - 1.
        addOrRemoveNewPanel(g,z - 1 ,true);
        z += 5;
	}

    private static void addOrRemoveNewPanel(GameObject g, float zPos = 0, bool isAdd = true)
    {
        if (isAdd)
        {
            // Ordinary windows are added once and raise the background, while windows that
            // MainWinUtil.isContainAlplaBgPanel accepts go to the hint list and leave the
            // background alone.
            if (!MainWinUtil.isContainAlplaBgPanel(g.name) && openWinNameList.IndexOf(g) < 0)
            {
                openWinNameList.Add(g);
                showTransparentBg(zPos);
            }
            else if (MainWinUtil.isContainAlplaBgPanel(g.name))
			{
				openHintNameList.Add(g);
			}
        }
        else
        {
            // On removal the background follows the new topmost window, so a remaining top panel
            // at depth 20 puts the background at 19; with no window left, the background is
            // hidden.
            if (openWinNameList.IndexOf(g) >= 0)
            {
                openWinNameList.RemoveAt(openWinNameList.IndexOf(g));
                GameObject tgGameObject = null;
                if (openWinNameList.Count == 0)
                {
                    showTransparentBg(0, false);
                }
                else
                {
                    tgGameObject = openWinNameList[openWinNameList.Count - 1] as GameObject;
                    if (tgGameObject != null)
                    {
                        if (tgGameObject.transform.parent != null)
                        {
                            // If the new top window has no parent, zPos keeps the 0 that close
                            // passes, so the background lands at depth -1.
                            zPos = tgGameObject.transform.parent.GetComponent<UIPanel>().depth;
                        }

                        showTransparentBg(zPos - 1);
                    }
                }                
            }
            else if (openHintNameList.IndexOf(g) >= 0)
                openHintNameList.Remove(g);
        }
    }

    public static void showTransparentBg(float zPos = 0, bool isShowTransparentBg = true) 
    {
        if (isShowTransparentBg)
        {
            // The sprite is created on the first show only, and its size stays fixed to the
            // full-screen size read at that moment until reset forces a new sprite.
            if (transparentBg == null)
            {
                transparentBg = UICreate.createUISprite(DataUtils.getWindowUIGo, "black_bg", 480f, -320f, null, null);
                transparentBg.type = UISprite.Type.Sliced;
                transparentBg.name = "transparentBg_Window";
                transparentBg.spriteName = "black_bg";
                transparentBg.pivot = UIWidget.Pivot.TopLeft;
                transparentUIPanel = transparentBg.gameObject.AddComponent<UIPanel>();
                transparentBgWidth = MainWinUtil.fullScreenWidth;
                transparentBgHeight = MainWinUtil.fullScreenHeight;
            }
            // Colour and alpha 0.5 are reapplied on every show, overriding an earlier
            // SetTransparentBgAlpha.
            transparentBg.color = new Color(0.01f, 0.01f, 0.01f, 0.5f);
            transparentUIPanel.depth = (int)zPos;
            transparentBg.SetDimensions((int)(transparentBgWidth), (int)(transparentBgHeight));
            // With a top-left pivot, placing that corner at (-w/2, h/2) centres the sprite on the
            // root; its z sits 2 above zPos.
            transparentBg.transform.localPosition = new Vector3(-(transparentBgWidth / 2), (transparentBgHeight / 2), zPos + 2);
            transparentBg.gameObject.SetActive(true);

            if (!isOpeningWin) 
            {
                AudioUtil.updateOpenUIBgSound();
            }
            isOpeningWin = true;

           

        }
        else 
        {
            // Hiding assumes the sprite already exists, and the close sound plays on every hide.
            transparentBg.gameObject.SetActive(false);
            isOpeningWin = false;

            AudioUtil.updateCloseUIBgSound();
        }
    }

    public static void setBgShow(bool b = false) {
        if (transparentBg != null)
            transparentBg.gameObject.SetActive(b);
    }

    public static void SetTransparentBgAlpha(float alpha)
    {
        if (transparentBg != null)
            transparentBg.alpha = alpha;
    }

    public static float GetTransparentBgAlpha()
    {
        if (transparentBg != null)
            return transparentBg.alpha;
        // 0.5 matches the alpha that show applies.
        return 0.5f;
    }

    public static void SetTransparentBgZ(int z)
    {
        if (transparentBg != null)
            transparentBg.transform.localPosition = new Vector3(transparentBg.transform.localPosition.x, transparentBg.transform.localPosition.y, z);
    }

    public static void updateTransparentBgDepth(int depth)
    {
        if (transparentUIPanel != null)
        {
            transparentUIPanel.depth = depth;
        }
    }
    /// <summary>
    /// 获取全屏透明背景
    /// </summary>
    /// <returns></returns>
	public static UISprite GetTransparent() {
		if (transparentBg != null)
		{
			return transparentBg;
		}
		return null;
	}
	
	
	public static UIPanel getPanel() {		
		panel = null;
		UIPanel p;
		var c = panels.Count;
		// Takes the first inactive pooled panel and reactivates it; only when every pooled panel
		// is active is a new child panel created under the window root and pooled.
		for (var i = 0; i < c; i ++) {
			p = panels[i];
			if (!p.gameObject.activeSelf) {
				panel = p;
				panel.gameObject.SetActive(true);
				break;
			}
		}
		
		if (panel == null) {
			panel = NGUITools.AddChild<UIPanel>(DataUtils.getWindowUIGo);
			panels.Add(panel);
		}
		
		return panel;
	}



	public static void close(GameObject g, bool dispose = false) {
		// g's parent must be the host panel from show, and deactivating it returns the panel to
		// the pool.
		g.transform.parent.gameObject.SetActive(false);
		if (dispose) {
            ModuleConfig.getInstance().removeModule(g.name);
			UnityEngine.Object.Destroy(g);
		} else
			g.SetActive(false);

        // Mirrors the getNewZ call that show made for the same window name.
        if (ModuleConfig.otherOpenModule.IndexOf(g.name) != -1)
        {
            subZ();
        }

        zNum = ModuleConfig.getInstance().theTotelOpenNumber();

        if (zNum == 0)
        {
            //退回到最初值
           ZGap = 70;
        }

        addOrRemoveNewPanel(g,0 ,false);
        openNum--;

        // Once no window is counted as open, z restarts at 15 and openNum is clamped to 0.
        if (openNum <= 0)
        {
            z = 15; openNum = 0;
        }
	}

    public static float lastGayZ()
    {
        return 0;
    }

	//每次level加5
    public static int getNewDepth() 
    {
		// Hands out the current z and moves it on by 5, so with z at 20 this returns 20 and leaves
		// 25.
		z += 5;
		return z - 5;
	}

    public static float getNewZ()
    {
		// With zNum 3 and ZGap 70 this makes ZGap 71 and zNum 5, and returns -5 * 71 - 5 = -360.
		ZGap += ZGapAdd;
		zNum += zNumAdd;
		return - zNum * ZGap + beginZ;
	}

    public static  void subZ()
    {
        // Undoes one getNewZ step on both ZGap and zNum.
        ZGap -= ZGapAdd;
        zNum -= zNumAdd;
    }

    /**
     * <summary>
     * 关闭所有打开的窗口
     * <para />用于处理切换场景时，关掉打开的窗口
     * </summary>
     */
    public static void closeAllWin()
    {
		ExpPanel.isCallBackShow = false;
		MainPanel.isShowIconState = false;

        if (openWinNameList != null) 
        {
            Popup popInfo;
            // Walks from the last entry so indices stay valid if destroy removes windows from the
            // list; null entries are skipped.
            for(int i = openWinNameList.Count-1;i>=0;i--) 
            {
               if(openWinNameList[i] == null) 
                {
               }else
                {
                  popInfo = (openWinNameList[i] as GameObject).GetComponent<Popup>();

                  if (popInfo != null)
                  {
                      popInfo.destroy();
                  }
               }
            }

            openWinNameList.Clear();

            // The background is hidden directly here, so the close sound in showTransparentBg does
            // not play; z and openNum are left as they are.
            if (transparentBg != null)
            {
                transparentBg.gameObject.SetActive(false);
            }
            isOpeningWin = false;
        }


        if (openHintNameList != null)
        {
            Popup popInfo;
            for (int i = openHintNameList.Count - 1; i >= 0; i--)
            {
                if (openHintNameList[i] == null)
                {
                }
                else
                {
                    popInfo = (openHintNameList[i] as GameObject).GetComponent<Popup>();
                    if (popInfo != null)
                    {
                        popInfo.destroy();
                    }
                }
            }
            openHintNameList.Clear();
        }


    }
    /// <summary>
    /// 关掉除主界面之外的所有界面，包括战斗准备UI
    /// 方法目的是为了处理sdk中onDestroy时调用父类统计会调接口崩溃
    /// </summary>
    public static void closeEveryThing() 
    {
        // The chat UI is closed first, then all tracked windows and hints.
        ChatManager.GetInstance().CloseChatUI();
        closeAllWin();
    }

    public static void reset()
    {
        // Only the lists, the pool and the background references are cleared; z, openNum and
        // isOpeningWin keep their values, and the next show builds a new background sprite.
        openHintNameList.Clear();
        panels.Clear();
        openWinNameList.Clear();
        transparentBg = null;
        transparentUIPanel = null;
    }
}
