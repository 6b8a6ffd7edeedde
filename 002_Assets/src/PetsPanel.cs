/*
 * Serves as the pet page inside a tab container through ITabbed, and exposes a static instance so
 * other code can reach its marker sprites. Start builds a child object holding PetInfomations.
 * init requests the pet list through an AppFacade notification. dispose disposes whichever
 * sub-panels exist, resets PackUtil.isPackUse and clears instance.
 */
using UnityEngine;
using System;
using AssemblyCSharp;

public class PetsPanel : MonoBehaviour, ITabbed
{
    public PetTabPanel petFunctionalTab;
    public PetListPanel petListPanel;
    public PetFuse petFuse;
    public PetInfomations petInfomations;
    public PetForgeSoul petForgeSoul;
    public PetGrowUp petGrowUP;

    public static PetsPanel instance;

    public UISprite pointGrowUp;
    public UISprite pointForgeSoul;

    public PetsPanel()
    {
        // instance is set when the object is constructed and cleared in dispose.
        instance = this;
    }

    void Start()
    {
        this.gameObject.name = "PetsPanel";

        createUI();
    }

    /// <summary>
    /// 创建ui
    /// </summary>
    public void createUI()
    {
        //主界面
        GameObject main = UICreate.createGameObject(this.gameObject, 0f, 0f, 0f);

        this.petInfomations = main.AddComponent<PetInfomations>();
    }

    public void init()
    {
        AppFacade.getInstance().SendNotification("sGetPetLIst");
    }

    public void dispose()
    {
        if (this.petInfomations != null)
        {
            this.petInfomations.dispose();
        }

        if (this.petGrowUP != null)
        {
            this.petGrowUP.dispose();
        }

        if (this.petForgeSoul != null)
            petForgeSoul.dispose();

        if (this.petFuse != null)
            petFuse.dispose();

        if (petListPanel != null)
            petListPanel.dispose();

        PackUtil.isPackUse = false;
        // Cleared after the sub-panels are disposed, so code that reads instance afterwards sees
        // null.
        instance = null;
    }
    public static bool isGrowUp = false;
    public static bool isForegeSoul = false;
    public static bool isShow = false;
    /// <summary>
    /// Only "GrowUp" and "Fuse" are recognised, and "Fuse" sets isForegeSoul. An isPoint of 1 sets
    /// the flag to true, and any other value sets it to false.
    /// </summary>
    public static void SetPointState(string tab,int isPoint)
    {
        if ("GrowUp"==tab)
        {
            isGrowUp = (isPoint==1);
        }
        if ("Fuse"==tab)
        {
            isForegeSoul = (isPoint==1);
        }

    }
    private readonly string[] PetTagName = new string[] { "PetInfomations", "PetGrowUp", "PetForgeSoul", "PetFuse" };
    
    public bool isCreated()
    {
        return true;
    }

    public String getTitle()
    {
        return LanUtil.getValue("105481");
    }
    public String getEnglishTitle()
    {
        return "pets";
    }
   

}
