/*
 * Runs a pet fusion tab in which a main pet and a sub pet are placed in two slots, and fusing the
 * sub pet into the main one fills the main pet's growth bar. init builds the UI once, and setData
 * routes each selected pet into slot 1 or slot 2; the fuse button is enabled only while both slots
 * hold a pet. Pressing it plays the button and bar effects and sends "sFusePet". playEffect,
 * setFuseData and resetFuseData then refresh the view. Effect prefabs load asynchronously, so
 * every effect field can still be null until its load callback has run; dispose tears all of them
 * down.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine;
using AssemblyCSharp;


public class PetFuse:MonoBehaviour,ITabbed
{
    /// <summary>
    /// Set at the end of createUI; init checks it so the UI tree and the effect loads happen only
    /// once.
    /// </summary>
    private bool isCreate=false;
    private GameObject content;
    private GameObject imgConteng;
    private PetFuseItem fuseItem1;
    private PetFuseItem fuseItem2;
    private CustomInlayButton fuseBtn;
    private GameObject fuseEffectAni;
    private GameObject fuse1EffectAni;
    private GameObject baoEffectAni;
    /// <summary>
    /// True from the moment the absorb effects appear until theSecondStep runs; while it is true,
    /// setData suppresses the "slots full" alert.
    /// </summary>
    private bool playingEffect=false;
    private UILabel destLabel;
	private ProgressBar growUpProgress;
    private GameObject rongHeEffectGo;
	private GameObject rongHeEffectMotionGo;
	private GameObject progressLoadingUpGo;
	private GameObject chengzhangEffectGo;
	/// <summary>
	/// Holds the loaded prefab asset itself, not a scene instance; it is the template that gets
	/// cloned once for every mover point.
	/// </summary>
	private UnityEngine.Object rongHeMoverEffectGo;
	/// <summary>
	/// Both load callbacks can build the mover clones, whichever finishes second; this flag makes
	/// sure they are built only once.
	/// </summary>
	private bool isCreateRongHeMovers = false;
	/// <summary>
	/// Placeholder images shown over empty slots: mainpet over slot 1 and fupet over slot 2.
	/// </summary>
	private UIAtlasSimpleBg mainpet;
	private UIAtlasSimpleBg fupet;

    void Start()
    {
        // The name matches getEnglishTitle.
        gameObject.name = "PetFuse";
        transform.localScale = Vector3.one;
    }

    private void createUI()
    {
        // Two panels are created: content holds the slots and controls at window depth + 1, and
        // imgConteng sits above it at depth + 4.
        content = UICreate.createGameObject(this.gameObject,0,0,0);
        content.AddComponent<UIPanel>();
        content.GetComponent<UIPanel>().depth = CutePetWindow.depth + 1;
        content.transform.localPosition = new Vector3(0, 10.6f, 0);
        content.name = "PetFuseUI";

        imgConteng = UICreate.createGameObject(this.gameObject, 0, 0, 0);
        imgConteng.AddComponent<UIPanel>();
        imgConteng.GetComponent<UIPanel>().depth = CutePetWindow.depth + 4;
        imgConteng.transform.localPosition = new Vector3(0, 0, 0.1f);
        imgConteng.name = "PetFuseBg";

        GameObject goItem1 = UICreate.createGameObject(content,0,0,0);
        fuseItem1 = goItem1.AddComponent<PetFuseItem>();
        fuseItem1.transform.localScale = Vector3.one;
        fuseItem1.transform.localPosition = new Vector3(50, -40, -1);
        fuseItem1.id = 1;
        // The slots report back through these callbacks with their id, which setCall and
        // removeCall use to pick the placeholder to hide or show.
        fuseItem1.setCall = setCall;
        fuseItem1.removeCall = removeCall;

        GameObject goItem2 = UICreate.createGameObject(content,0,0,0);
        fuseItem2 = goItem2.AddComponent<PetFuseItem>();
        fuseItem2.transform.localScale = Vector3.one;
        fuseItem2.transform.localPosition = new Vector3(470, -40, -1);
        fuseItem2.id = 2;
        fuseItem2.setCall = setCall;
        fuseItem2.removeCall = removeCall;

		mainpet = UICreate.createUIAtlasSimpleBg (content, UrlManager.ModuleAtlasPath("pet", "mainpet"), 0, 0, 176, 176);
		mainpet.setLocation (134, -204, 0);
		mainpet.setDepth (3);

		fupet = UICreate.createUIAtlasSimpleBg (content, UrlManager.ModuleAtlasPath("pet", "fupet"), 0, 0, 176, 176);
		fupet.setLocation (558, -204, 0);
		fupet.setDepth (3);

		growUpProgress = UICreate.createProgressBar(content);
		growUpProgress.setLocation(48, -370);
		growUpProgress.styleName = "ProgressBarGreen";
		growUpProgress.setSize(600, 26);
		// A max, value and text of 0/0/"" is the empty state; resetFuseData and setData restore
		// this same state when slot 1 is cleared.
		growUpProgress.setMax(0);
		growUpProgress.setValue(0);
		growUpProgress.setText("");
		growUpProgress.name = "growUpProgress";

        destLabel = UICreate.createBlackLabel(content, LanUtil.getValue("105422"), 0, 0, 100, 30, 20);
        destLabel.name = "destLabel";
        destLabel.depth = 1;
        destLabel.fontSize = 20;
        destLabel.transform.localPosition = new Vector3(30, -412, 0);
        destLabel.effectStyle = UILabel.Effect.None;
        
        fuseBtn = UICreate.createCustomInlayButton(content, "ronghe", "ronghe", "ronghe_gray", "ronghe_gray", 345, -160, fusehandler, "pet");
        fuseBtn.setSize(127, 128);
        // Starts disabled; only setData enables it, once both slots hold a pet.
        fuseBtn.setEnable(false);
        fuseBtn.setDepth(1);

		// These five loads finish in any order, and each callback fills its own field. Code that
		// uses an effect therefore checks it for null, or waits for a companion load, as the mover
		// setup does.
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_rongHe", "effects/petMount"), loadRongHeEffectComplete);
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_rongHeMotion", "effects/petMount"), loadRongHeMotionEffectComplete);
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_VIP_loadingUp", "effects/vip"), progressLoadingUpComplete);
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_CW_chengZhang", "effects/petMount"), loadChengZhangComplete);
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_rongHeMover", "effects/petMount"), loadrongHeMoverEffectComplete);

        isCreate=true;
    }

    /// <summary>
    /// Hides the placeholder for the slot that just received a pet: id 1 hides mainpet and id 2
    /// hides fupet. Any other id does nothing.
    /// </summary>
    private void setCall(int id)
    {
        if (id == 1)
        {
			mainpet.gameObject.SetActive(false);
        }
        if (id == 2)
        {
			fupet.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The reverse of setCall: shows the slot's placeholder again when its pet is removed.
    /// </summary>
    private void removeCall(int id)
    {
        if (id == 1)
        {
			mainpet.gameObject.SetActive(true);
        }
        if (id == 2)
        {
			fupet.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Static, so every PetFuse shares this value. setData fills slot 2 only while it is true, and
    /// ConfirmFuse clears it after each fusion request.
    /// </summary>
    public static bool isPetImageItemClicked = false;

    private void fusehandler(GameObject go)
    {
		// Asks for confirmation when the main pet's beastAbility is lower than the sub pet's.
		// ConfirmFuse is passed as the confirm callback, so the request is sent only if the player
		// accepts. Otherwise the fusion proceeds at once.
		if(fuseItem1.currentVO.beastAbility < fuseItem2.currentVO.beastAbility)
		{
			MyAlert.getInstance().showWindow(LanUtil.getValue("110562"),ConfirmFuse,null,null,0,false,24,450,250);
			return;
		}
		ConfirmFuse();
    }

	private void ConfirmFuse()
	{
		// Both effects start hidden in their load callbacks; they are shown here and hidden again
		// after 0.8 s.
		if(rongHeEffectGo != null)
		{
			rongHeEffectGo.SetActive(true);
		}
		
		if(chengzhangEffectGo != null)
		{
			chengzhangEffectGo.SetActive(true);
		}
		
		// Invoke looks the method up by its name string, so renaming delayStopEffects would
		// silently stop the effects from being hidden.
		Invoke("delayStopEffects", 0.8f);
		fuseBtn.setEnable(false);
		Hashtable ht = new Hashtable();
		// combine_flag 1 marks this as the real fusion request; setData builds the same table with
		// flag 0.
		ht.Add("combine_flag",1);
		ht.Add("main_beast",fuseItem1.currentVO.petID);
		ht.Add("sub_beast",fuseItem2.currentVO.petID);
		AppFacade.getInstance().SendNotification("sFusePet", ht);
		isPetImageItemClicked = false;
	}

	/// <summary>
	/// Refreshes the view with a pet's new data: the pet goes into slot 1, slot 2 is emptied, and
	/// the growth bar and its glow move to the pet's conbine_value out of total_value.
	/// </summary>
	public void setFuseData(PetDetailInfoVO vo)
	{
		fuseItem1.setData(vo);
		fuseItem2.resetData();

		growUpProgress.setMax(vo.total_value);
		growUpProgress.setValue(vo.conbine_value);
		growUpProgress.setText(vo.conbine_value + "/" + vo.total_value);
		
		if(progressLoadingUpGo != null)
			progressLoadingUpGo.transform.localPosition = new Vector3(3 + 1.0f * vo.conbine_value / vo.total_value * (growUpProgress.bg.width - 7),0,0);
		// Maps progress to one of ten mover groups. For 35/100 the result is 3.5, truncated to 3,
		// which lights "move31_40"; a full 100/100 gives 10, which lightUpRongHeMovers clamps to
		// 9.
		int lightIndex = (int)(1.0f * vo.conbine_value / vo.total_value * 10);
		// Any exception from lighting the movers is discarded, for example when a "move" child is
		// not found and its transform is null, so the rest of the refresh still runs.
		try
		{
			lightUpRongHeMovers(lightIndex);
		}catch(Exception) { }

		MountAndPetDataCenter.currentSelectPet = 0;
	}

    /// <summary>
    /// Begins the two-step fusion animation after a fusion: the absorb effect loads here and
    /// continues in loadFuseEffectComplete, then theSecondStep.
    /// </summary>
    public void playEffect()
    {
        fuseBtn.setEnable(false);
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_chongwu_xishou","effects/petMount"), loadFuseEffectComplete);
    }

    /// <summary>
    /// Second step of the animation: empties both slots, starts loading the burst effect and ends
    /// the playingEffect state.
    /// </summary>
    void theSecondStep()
    {
        fuseItem1.resetData();
        fuseItem2.resetData();

        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_chongwu_baofa","effects/petMount"), loadBaoEffectComplete);

        playingEffect = false;
    }

    /// <summary>
    /// Any earlier absorb instances are destroyed first, so repeated fusions never stack copies.
    /// Two clones are then placed at x 95 and 275.
    /// </summary>
    void loadFuseEffectComplete(LoadParam param)
    {
        if (fuseEffectAni != null)
        {
            UnityEngine.Object.Destroy(fuseEffectAni);
        }
        if (fuse1EffectAni != null)
        {
            UnityEngine.Object.Destroy(fuse1EffectAni);
        }

        fuseEffectAni = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_chongwu_xishou",typeof(GameObject)), transform.localPosition, Quaternion.identity) as GameObject;
        fuse1EffectAni = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_chongwu_xishou", typeof(GameObject)), transform.localPosition, Quaternion.identity) as GameObject;

        fuseEffectAni.transform.parent = transform;
        fuseEffectAni.transform.localScale = new Vector3(1, 1, 1);
        fuseEffectAni.transform.localPosition = new Vector3(95, -78, -20);
        fuseEffectAni.transform.eulerAngles = new Vector3(90, 0, 0);
        EffectUtil.resetShader(fuseEffectAni.transform);

        fuse1EffectAni.transform.parent = transform;
        fuse1EffectAni.transform.localScale = new Vector3(1, 1, 1);
        fuse1EffectAni.transform.localPosition = new Vector3(275, -78, -20);
        fuse1EffectAni.transform.eulerAngles = new Vector3(90, 0, 0);
        EffectUtil.resetShader(fuse1EffectAni.transform);

        playingEffect = true;

        // Schedules theSecondStep through the frame timer; dispose removes this registration so
        // the step cannot run after teardown.
        FrameTimerManager.getInstance().add(30, 1, theSecondStep);

        // The bundle is released once its clones exist; the next playEffect loads it again.
        LoadManager.getInstance().removeResource(param.url);
    }

    void loadBaoEffectComplete(LoadParam param)
    {
        if (baoEffectAni != null)
        {
            UnityEngine.Object.Destroy(baoEffectAni);
        }

        // One burst clone is placed at x 458, and the merge sound plays with it.
        baoEffectAni = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_chongwu_baofa", typeof(GameObject)), transform.localPosition, Quaternion.identity) as GameObject;

        baoEffectAni.transform.parent = transform;
        baoEffectAni.transform.localScale = new Vector3(1, 1, 1);
        baoEffectAni.transform.localPosition = new Vector3(458, -78, -20);
        baoEffectAni.transform.eulerAngles = new Vector3(90, 0, 0);

        EffectUtil.resetShader(baoEffectAni.transform); AudioManager.play("pet_merge");

        LoadManager.getInstance().removeResource(param.url);
    }

	void loadRongHeMotionEffectComplete(LoadParam param)
	{
		// The motion effect is parented to the fuse button and holds ten groups of mover points.
		rongHeEffectMotionGo = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_rongHeMotion", typeof(GameObject))) as GameObject;
		rongHeEffectMotionGo.transform.parent = fuseBtn.transform;
		rongHeEffectMotionGo.transform.localScale = Vector3.one;
		rongHeEffectMotionGo.transform.localPosition = Vector3.zero;
		rongHeEffectMotionGo.transform.eulerAngles = Vector3.zero;

		GameObject  rongHeMover = null;
		// Builds movers only if the mover prefab has already arrived; otherwise
		// loadrongHeMoverEffectComplete does the same work when it finishes.
		if(isCreateRongHeMovers == false && rongHeMoverEffectGo != null)
		{
			isCreateRongHeMovers = true;
			for (int i = 0; i < 10; i++)
			{
			   // Group names follow "move" + i + "1_" + (i+1) + "0": i = 0 gives "move01_10" and i
			   // = 9 gives "move91_100". Each group has points "m0" to "m9", and one mover clone
			   // goes under each point, up to 100 in all. Each group is hidden until it is lit.
			   string path = "move" + i + "1_" + (i + 1) + "0";
			   Transform rongHeEffectMotion = rongHeEffectMotionGo.transform.Find(path);

				if(rongHeEffectMotion != null)
				{
					rongHeEffectMotion.gameObject.SetActive(false);
					for (int j = 0; j < 10; j++)
					{
						Transform moverTrans = rongHeEffectMotion.Find("m" + j);
						
						rongHeMover = UnityEngine.Object.Instantiate(rongHeMoverEffectGo) as GameObject;
						rongHeMover.transform.parent = moverTrans;
						rongHeMover.transform.localScale = Vector3.one;
						rongHeMover.transform.localPosition = Vector3.zero;
						rongHeMover.transform.eulerAngles = new Vector3(90,0,0);
					}
				}
			}	
		}
	}

	/// <summary>
	/// Called by name through Invoke from lightUpRongHeMovers, 1.5 s after the movers are shown.
	/// </summary>
	private void delayStopRongHeMover()
	{
		if(rongHeEffectMotionGo != null)
			rongHeEffectMotionGo.SetActive(false);
	}

	/// <summary>
	/// Shows only the group at the clamped index 0–9 and hides the others, using the same group
	/// names as the setup code. It then turns the whole motion effect on for 1.5 s. If the motion
	/// effect has not loaded yet, nothing happens.
	/// </summary>
	private void lightUpRongHeMovers(int index)
	{
		if(rongHeEffectMotionGo == null)
			return;
		if(index < 0)
			index = 0;
		if(index > 9)
			index = 9;
		for (int i = 0; i < 10; i++)
		{
			string path = "move" + i + "1_" + (i + 1) + "0";
			Transform rongHeEffectMotion = rongHeEffectMotionGo.transform.Find(path);

			if(i == index)
				rongHeEffectMotion.gameObject.SetActive(true);
			else
				rongHeEffectMotion.gameObject.SetActive(false);
		}
		rongHeEffectMotionGo.SetActive(true);

		Invoke("delayStopRongHeMover", 1.5f);
	}

	void loadrongHeMoverEffectComplete(LoadParam param)
	{
		// Only the prefab is kept here; clones are made below or in
		// loadRongHeMotionEffectComplete, depending on which load finished last.
		rongHeMoverEffectGo = param.assetbundle.Load("GUI_rongHeMover",typeof(GameObject));	

		GameObject  rongHeMover = null;
		if(isCreateRongHeMovers == false && rongHeEffectMotionGo != null)
		{
			isCreateRongHeMovers = true;
			for (int i = 0; i < 10; i++)
			{
				string path = "move" + i + "1_" + (i + 1) + "0";
				Transform rongHeEffectMotion = rongHeEffectMotionGo.transform.Find(path);
				
				if(rongHeEffectMotion != null)
				{
					rongHeEffectMotion.gameObject.SetActive(false);
					for (int j = 0; j < 10; j++)
					{
						Transform moverTrans = rongHeEffectMotion.Find("m" + j);
						
						rongHeMover = UnityEngine.Object.Instantiate(rongHeMoverEffectGo) as GameObject;
						rongHeMover.transform.parent = moverTrans;
						rongHeMover.transform.localScale = Vector3.one;
						rongHeMover.transform.localPosition = Vector3.zero;
						rongHeMover.transform.eulerAngles = new Vector3(90,0,0);
					}
				}
			}	
		}
		
	}

	private void loadRongHeEffectComplete(LoadParam param)
	{
		rongHeEffectGo = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_rongHe", typeof(GameObject))) as GameObject;
		rongHeEffectGo.transform.parent = fuseBtn.transform;
		rongHeEffectGo.transform.localScale = Vector3.one;
		rongHeEffectGo.transform.localPosition = Vector3.zero;
		rongHeEffectGo.transform.eulerAngles = new Vector3(90,0,0);

		 // Kept hidden until ConfirmFuse shows it.
		 rongHeEffectGo.SetActive(false);

	}

	private void progressLoadingUpComplete(LoadParam param)
	{
		progressLoadingUpGo = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_VIP_loadingUp",typeof(GameObject))) as GameObject;
		progressLoadingUpGo.transform.parent = growUpProgress.transform;
		progressLoadingUpGo.transform.localScale = Vector3.one;
		progressLoadingUpGo.transform.eulerAngles = new Vector3(45,180,180);

		// Places the glow at the bar's current fill using the same 3 + ratio × (width − 7) rule as
		// setFuseData, here reading the ratio from the slider value. This matters when the bar was
		// filled before this effect loaded.
		if(growUpProgress.uiSlider != null && growUpProgress.bg != null)
		   progressLoadingUpGo.transform.localPosition = new Vector3(3 + growUpProgress.uiSlider.value * (growUpProgress.bg.width - 7),0,0);

	}

	private void loadChengZhangComplete(LoadParam param)
	{
		chengzhangEffectGo = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_CW_chengZhang", typeof(GameObject))) as GameObject;
		chengzhangEffectGo.transform.parent = growUpProgress.transform;
		chengzhangEffectGo.transform.localScale = Vector3.one;
		chengzhangEffectGo.transform.eulerAngles = new Vector3(45,180,180);
		// Kept hidden until ConfirmFuse shows it; delayStopEffects hides it again.
		chengzhangEffectGo.transform.localPosition = new Vector3(295,0,0);

		chengzhangEffectGo.SetActive(false);

	}

	/// <summary>
	/// Called by name through Invoke, 0.8 s after ConfirmFuse.
	/// </summary>
	private void delayStopEffects()
	{
		if(chengzhangEffectGo != null)
			chengzhangEffectGo.SetActive(false);
		if(rongHeEffectGo != null)
			rongHeEffectGo.SetActive(false);
	}
    /// <summary>
    /// Disables the button, and clears the growth bar only if slot 1 is empty, so a main pet that
    /// is still selected keeps its progress display.
    /// </summary>
    public void resetFuseData()
    {
        fuseBtn.setEnable(false);

		if(!fuseItem1.isHaveValue)
		{
			growUpProgress.setMax(0);
			growUpProgress.setValue(0);
			growUpProgress.setText("");
		}
    }
    /// <summary>
    /// Routes a selected pet. If both slots are full, an alert is shown. Picking the slot-1 pet
    /// again removes it and clears the bar. Picking the slot-2 pet again shows an alert. Any other
    /// pet fills slot 1 first; it fills slot 2 only while isPetImageItemClicked is true. The slot-1
    /// check comes before the slot-2 check, so a pet in slot 1 always goes through the removal
    /// branch.
    /// </summary>
    public void setData(PetDetailInfoVO vo)
    {
        // Returns early if setData is called before init has built the slots.
        if (fuseItem1 == null || fuseItem2 == null)
        {
            return;
        }

        if (fuseItem1.isHaveValue && fuseItem2.isHaveValue)
        {
			if(!playingEffect)
            OperateAlert.getInstance().show(LanUtil.getValue("105489"));
        }
        else if (fuseItem1.isHaveValue && vo.petID == fuseItem1.currentVO.petID)
        {
            fuseItem1.resetData();
            fuseBtn.setEnable(false);
			growUpProgress.setMax(0);
			growUpProgress.setValue(0);
			growUpProgress.setText("");
        }
        else if (fuseItem2.isHaveValue && vo.petID == fuseItem2.currentVO.petID)
        {
            OperateAlert.getInstance().show(LanUtil.getValue("105491"));     
        }
        else
        {
            if (!fuseItem1.isHaveValue)
            {
                fuseItem1.setData(vo);

				// The bar always shows the main pet's progress, so only a pet placed in slot 1
				// updates it.
				growUpProgress.setMax(vo.total_value);
				growUpProgress.setValue(vo.conbine_value);
				growUpProgress.setText(vo.conbine_value + "/" + vo.total_value);

				if(progressLoadingUpGo != null)
				   progressLoadingUpGo.transform.localPosition = new Vector3(3 + 1.0f * vo.conbine_value / vo.total_value * (growUpProgress.bg.width - 7),0,0);
            }
            else
            {
				if(isPetImageItemClicked)
					fuseItem2.setData(vo);
            }

            // Checked again after the assignment above, so the button turns on as soon as the
            // second slot is filled.
            if (fuseItem1.isHaveValue && fuseItem2.isHaveValue)
            {   
                fuseBtn.setEnable(true);
               
				Hashtable ht = new Hashtable();
				ht.Add("combine_flag",0);
				ht.Add("main_beast",fuseItem1.currentVO.petID);
				ht.Add("sub_beast",fuseItem2.currentVO.petID);

                CheckNewbie();
            }
            else
            {
                fuseBtn.setEnable(false);
            }
        }
    }

    private void CheckNewbie()
    {

    }

    /// <summary>
    /// Destroys any leftover fusion-animation instances and empties both slots, then builds the UI
    /// on the first call only. Both slots are created together, so checking fuseItem1 is enough
    /// before resetting fuseItem2.
    /// </summary>
    public void init()
    {
        if (fuseEffectAni != null)
        {
            UnityEngine.Object.Destroy(fuseEffectAni);
        }
        if (fuse1EffectAni != null)
        {
            UnityEngine.Object.Destroy(fuse1EffectAni);
        }
        if (baoEffectAni != null)
        {
            UnityEngine.Object.Destroy(baoEffectAni);
        }

        if (fuseItem1 != null)
        {
            fuseItem1.resetData();
            fuseItem2.resetData();
        }
        if (!isCreate)
        {
            createUI();
        }
    }

    public void dispose()
    {
        // The timer registration is removed first, so theSecondStep cannot run against slots that
        // are being disposed.
        FrameTimerManager.getInstance().remove(theSecondStep);
        if (fuseItem1 != null)
        {
            fuseItem1.dispose();
            fuseItem2.dispose();
        }
        if (baoEffectAni)
        {
            baoEffectAni.SetActive(false);
        }
        if (fuse1EffectAni)
        {
            fuse1EffectAni.SetActive(false);
            fuseEffectAni.SetActive(false);
        }

        // Releases every bundle this tab loads. For the absorb and burst bundles, their load
        // callbacks may already have released them.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_chongwu_xishou","effects/petMount"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_chongwu_baofa","effects/petMount"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_rongHe", "effects/petMount"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_rongHeMotion", "effects/petMount"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_VIP_loadingUp", "effects/vip"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_CW_chengZhang", "effects/petMount"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_rongHeMover", "effects/petMount"));

        // Effect instances are destroyed and their fields set to null so later null checks see
        // them as gone.
        if (fuseEffectAni != null)
        {
            UnityEngine.Object.Destroy(fuseEffectAni);
            fuseEffectAni = null;
        }
        if (fuse1EffectAni != null)
        {
            UnityEngine.Object.Destroy(fuse1EffectAni);
            fuse1EffectAni = null;
        }
        if (baoEffectAni != null)
        {
            UnityEngine.Object.Destroy(baoEffectAni);
            baoEffectAni = null;
        }

		if (rongHeEffectMotionGo != null)
		{
			UnityEngine.Object.Destroy(rongHeEffectMotionGo);
			rongHeEffectMotionGo = null;
		}

		if (chengzhangEffectGo != null)
		{
			UnityEngine.Object.Destroy(chengzhangEffectGo);
			chengzhangEffectGo = null;
		}

		if (progressLoadingUpGo != null)
		{
			UnityEngine.Object.Destroy(progressLoadingUpGo);
			progressLoadingUpGo = null;
		}

		if (rongHeEffectGo != null)
		{
			UnityEngine.Object.Destroy(rongHeEffectGo);
			rongHeEffectGo = null;
		}

        if (fuseBtn != null)
        {
            fuseBtn.dispose();
            fuseBtn = null;
        }
    }
	
	public bool isCreated() {
		return true;
	}
	
	/// <summary>
	/// Tab title taken from the localized text table.
	/// </summary>
	public string getTitle() {
		return LanUtil.getValue("105423");
	}
	
	/// <summary>
	/// Fixed key for the tab, the same as the GameObject name set in Start.
	/// </summary>
	public string getEnglishTitle()
	{
		return "PetFuse";
	}
}
