/*
 * Sets the global UI scale from the screen shape, then builds the static login screen: a
 * full-screen background image, a server-name bar, a login button sprite and two labels.
 */
using AssemblyCSharp;
using UnityEngine;


public class LoginPanel : MonoBehaviour {
   
 
    
    private UILabel lblServerName;

    void Start() {
        // The ratio fits 960x640 UI units into the screen. For 1136x640 (ratio 1.775) it is
        // 640/640 = 1, and for 1024x768 (ratio 1.33) it is 1024/960 ≈ 1.067.
        if ((Screen.width / (float)(Screen.height)) >= 1.5)
            GlobalVar.scaleRatio = Screen.height / 640.0f;
        else
            GlobalVar.scaleRatio = Screen.width / 960.0f;
        // Dividing the screen size by the ratio gives the size in UI units, so 1024x768 becomes
        // 960x720 and the background fills the screen.
        SimpleBg bg = UICreate.createSimpleBg(gameObject, "", 0, 0, (int)(Screen.width / GlobalVar.scaleRatio + 0), (int)(Screen.height / GlobalVar.scaleRatio + 0),0);
        bg.Url = UrlManager.GetImagesPath("loading/login_bg.jpg");
        bg.depth = -1;

        UISprite serverName = UICreate.createUISprite(gameObject, "serverName_bg", 0, -46, onClick, Loginregister.atlas);
        serverName.SetDimensions(561, 61);
        serverName.GetComponent<BoxCollider>().size = new Vector3(400, 50, 0);

        UISprite bt = UICreate.createUISprite(gameObject, "loginBtn", 0, -155, null, Loginregister.atlas);


        
        UICreate.createNormalLabel(gameObject, Lang.getValue("107483"), 101, -40, 100, 30, 20).transform.localScale = Vector3.one * 1.2f;
        lblServerName = UICreate.createNormalLabel(gameObject, "", -166, -40, 200, 30, 20);
        lblServerName.transform.localScale = Vector3.one * 1.2f;
    }

    void onClick(GameObject g)
    {
    }
    void Update()
    {
        // Frame timers only advance while some scene object pumps them each frame.
        FrameTimerManager.frameHandle();
    }


}
