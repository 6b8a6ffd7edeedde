/*
 * One purchasable amount tile on the payment page. InitItem must run first: it builds the
 * background, the ingot and currency icons, two NumberImage digit displays, a box collider sized
 * to the background, and a description label. SetData then stores the PayAmountObject and writes
 * its ingot and rmb values into the number displays. It also starts a coroutine that moves the
 * digits and the ingot icon one frame later, based on how many digits the ingot amount has.
 * UnloadSubviews cleans the three atlas sprites and drops the references.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Collections;
using System.Collections.Generic;

public class PayIngotItem : MonoBehaviour
{
    private UIAtlasSimpleBg bgSprite;
    private UIAtlasSimpleBg ingotIcon;
    private UIAtlasSimpleBg rmbIcon;
    private NumberImage ingotNum;
    private NumberImage rmbNum;
    private UILabel descLabel;
    public int cellIndex = 0;
    public PayAmountObject amountObject;

    private int bandGoldCount = 0;

    public void InitItem()
    {
        bgSprite = UICreate.createUIAtlasSimpleBg(gameObject, 
            UrlManager.ModuleAtlasPath("payPage", "pay_amount_bg"), 0, 0, 1, 1);
        bgSprite.gameObject.name = "ItemBackground";
        bgSprite.depth = 1;
        bgSprite.MakePixelPerfect();

        ingotIcon = UICreate.createUIAtlasSimpleBg(gameObject, 
            UrlManager.ModuleAtlasPath("payPage", "pay_big_ingot"), 78, -7, 1, 1);
        ingotIcon.gameObject.name = "IngotIcon";
        ingotIcon.depth = 2;
        ingotIcon.MakePixelPerfect();

        rmbIcon = UICreate.createUIAtlasSimpleBg(gameObject, 
            UrlManager.ModuleAtlasPath("payPage", "pay_rmb"), -110, 50, 1, 1);
        rmbIcon.gameObject.name = "RMBIcon";
        rmbIcon.depth = 2;
        rmbIcon.MakePixelPerfect();

        ingotNum = UICreate.create<NumberImage>(gameObject, 0, 0);
        ingotNum.prefix = "pay";
        ingotNum.numWidth = 31;
        ingotNum.setDimensions(36, 46); //important: the real width & height of image

        rmbNum = UICreate.create<NumberImage>(gameObject, 0, 0);
        // This starting position is replaced when setIngotPos runs after SetData.
        rmbNum.setLocation(-76, 56);
        rmbNum.prefix = "pay";
        rmbNum.numWidth = 25;
        rmbNum.setDimensions(29, 37);

        BoxCollider boxCollider = gameObject.AddComponent<BoxCollider>();
        // The collider takes the background's size, which MakePixelPerfect set just above, so the
        // whole tile takes input.
        boxCollider.size = new Vector3(bgSprite.width, bgSprite.height);
        bgSprite.autoResizeBoxCollider = true;

        descLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
        descLabel.gameObject.name = "DescLabel";
        descLabel.text = "";
        descLabel.fontSize = 20;
        descLabel.depth = 2;
        descLabel.pivot = UIWidget.Pivot.Center;
        descLabel.transform.localPosition = new Vector3(-4f, -64f, 0f);
    }

    public void UpdateUIStyle(int status)
    {
        // The label is only ever switched on here. When either condition fails, its active state
        // stays as it was.
        if (MainWinUtil.isInServingActivityPeriod && status >= 0)
        {
            descLabel.gameObject.SetActive(true);
        }
    }

    public void SetData(PayAmountObject obj)
    {
        amountObject = obj;

        ingotNum.setNum(obj.ingot);
        // The digit count comes from the decimal text of the amount, for example 680 gives "680"
        // and 3.
        int digit = obj.ingot.ToString().Length;
        StartCoroutine(setIngotPos(digit));
        rmbNum.setNum(obj.rmb);

        // Status 0 passes the status check, so only MainWinUtil.isInServingActivityPeriod decides
        // whether the label is shown.
        UpdateUIStyle(0);
    }

    private IEnumerator setIngotPos(int digit)
    {
        // Yielding 0 delays the moves below by one frame after SetData.
        yield return 0;

        // With digit = 3 the ingot number moves to x -6, the ingot icon to x 53 and the rmb number
        // to x -57. The rmb position also follows the ingot digit count.
        ingotNum.setLocation(-48 + 14 * digit, -10, 0);
        ingotIcon.setLocation(17 + 12 * digit, -7);
        rmbNum.setLocation(-132 + 25 * digit, 49, 0);
    }

    public void UnloadSubviews()
    {
        if (bgSprite != null)
        {
            bgSprite.Clean();
            bgSprite = null;
        }

        if (ingotIcon != null)
        {
            ingotIcon.Clean();
            ingotIcon = null;
        }

        if (rmbIcon != null)
        {
            rmbIcon.Clean();
            rmbIcon = null;
        }

        descLabel = null;
    }
}
