/*
 * A singleton overlay that counts down to a revive. show builds a dimmed background, countdown
 * sprites and a 5-step UISpriteCountDown under the bottom-middle anchor; when the countdown ends
 * it calls reLive. On a melee map it also stops HookControl and adds a paid revive button. Every
 * revive path calls destory, which removes the widgets and clears the instance, so the next
 * getInstance builds a new object.
 */
using AssemblyCSharp;
using UnityEngine;
/// <summary>
/// 副本复活倒计时
/// </summary>
public class countDownRelive  {

    private static countDownRelive instance;
    GameObject parentObj;
    UISprite BG;
    UISprite TimeCDBG;
    UISprite TimeCD;
    UISprite Description;
    
    UISpriteCountDown sprTime;

    private Button reliveBtn;
    private int reliveGold; //花费

    public static countDownRelive getInstance()
    {
        if (instance == null)
        {
            instance = new countDownRelive();
        }
        return instance;
    }

    public void show()
    {
        parentObj = new GameObject();
        parentObj.transform.parent = DataUtils.getBottomMiddleGo.transform;
        parentObj.transform.name = "StartFuBenAlert";
		// The overlay sits at y 380 on a melee map and at 340 elsewhere.
		parentObj.transform.localPosition = new Vector3(0, FuBenUtil.isMeleeMap()? 380 : 340);
        parentObj.transform.localScale = Vector3.one;

        BG = UICreate.createUISprite(parentObj, "black_bg", 0, 0, null, null);
        // The 2000 by 2000 half-transparent sprite dims the screen behind the overlay.
        BG.SetDimensions(2000, 2000);
        BG.alpha = 0.5f;

        TimeCDBG = UICreate.createUISprite(parentObj, "fb-djs1", 0, 0, null, null);
        TimeCD = UICreate.createUISprite(parentObj, "fb-djs2", 0, 0, null, null);
        Description = UICreate.createUISprite(parentObj, "djswz", 0, -105, null, null);

        sprTime = UICreate.create<UISpriteCountDown>(parentObj);
        sprTime.transform.localPosition = new Vector3(0, 0);
        sprTime.transform.parent = parentObj.transform;
        // The countdown runs for 5 steps using the sprite prefix "fh_" and calls reLive when it
        // ends.
        sprTime.show(5, "fh_",reLive);

        TimeCDBG.depth = TimeCD.depth = Description.depth = 10;

        if (FuBenUtil.isMeleeMap())
        {
            HookControl.Instance.Stop();

            reliveGold = GameCopyManager.getInstance().getReliveGold("Melee");

            reliveBtn = UICreate.createButton(parentObj, LanUtil.getValue(114004), 0, -182, 171, 62, 28);
            reliveBtn.onClick = onRelive;
            reliveBtn.name = "reliveBtn";
            reliveBtn.setDepth(11);

            UICreate.createLabel(reliveBtn.gameObject, string.Format(LanUtil.getValue(114005), reliveGold), -60, -52, 100, 20, 20).depth = 12;
            UICreate.createUISprite(reliveBtn.gameObject, "money_3", 44, -53).depth = 12;
            UICreate.createLabel(reliveBtn.gameObject, LanUtil.getValue(114007), -86, -79, 1, 1, 20).depth = 12;
        }

    }

    void onRelive(GameObject go)
    {
        // If there is enough of currency type 2, the revive happens at once. If only currency type
        // 3 is enough, a confirm alert comes first. Otherwise the charge prompt opens with the
        // cost.
        if (MoneyConfig.isEnoughMoney(this.reliveGold, 2))
        {
			PlayerConnect.sPlayerRevive((FuBenUtil.isMeleeMap()) ? 0 : 1);
            destory();
        }
        else if (MoneyConfig.isEnoughMoney(this.reliveGold, 3))
        {
            MyAlert.cancelEnable = true;
            MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(181055), reliveGold), () =>
            {
                PlayerConnect.sPlayerRevive((FuBenUtil.isMeleeMap()) ? 0 : 1);
                destory();
            }, "", null, 0, false, 24, 400, 250, 480, true);
        }
        else
        {
            ChargePromptWindow.getInstance().ShowWindow(this.reliveGold, 1, null);
        }
    }

    //倒计时结束复活
    void reLive()
    {
		// This reads as melee map or faction guard, which sends 0 and otherwise 1; the paid button
		// sends 0 only on melee maps.
		PlayerConnect.sPlayerRevive(!(!FuBenUtil.isMeleeMap() && !FuBenUtil.isfactionGuard()) ? 0 : 1);
        destory();
    }

    void destory()
    {
        if (instance != null)
        {
            //销毁倒计时
            GameObject.Destroy(this.sprTime.gameObject);
            this.sprTime = null;

            //销毁描述
            GameObject.Destroy(this.Description.gameObject);
            this.Description = null;

            //销毁时间底图
            GameObject.Destroy(this.TimeCD.gameObject);
            this.TimeCD = null;

            //销毁黑底
            GameObject.Destroy(this.TimeCDBG.gameObject);
            this.TimeCDBG = null;

            GameObject.Destroy(this.BG.gameObject);
            this.BG = null;

            if (reliveBtn!=null)
            {
                GameObject.Destroy(this.reliveBtn.gameObject);
                this.reliveBtn = null;
            }

			// An open confirm alert is closed, so its callback cannot run after the overlay is
			// gone.
			if (MyAlert.isWinShow) {
				MyAlert.getInstance ().destroy ();
			}
            // Clearing the static instance makes the next getInstance create a fresh overlay.
            instance = null;
        }
    }
}
