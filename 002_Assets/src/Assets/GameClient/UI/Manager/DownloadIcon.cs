/*
 * Shows a download-progress icon for background resource updates, with a percentage label, a red
 * dot and a bobbing tip bubble. Start builds these widgets and registers onFrame with
 * FrameTimerManager. onFrame copies the progress into the label and unregisters itself once the
 * update is over or there is nothing to download. At that point it either hides the icon or shows
 * the red dot, depending on UpdateReManager's m_noGetReward. Clicking the icon hides the bubble
 * and sends "menuOpen" for "updateResourceBg". UpdataLoadInfo repeats the nothing-to-download
 * check on demand.
 */
using UnityEngine;
using AssemblyCSharp;

public class DownloadIcon : MonoBehaviour
{

    private TweenPosition m_loadTween;
    private UISprite m_redpotGo = null;
    private GameObject m_loadingGo = null;
    private UISprite m_chargeLoad = null;
    private UILabel m_loadLabel = null;
    private GameObject m_buddle;
    // Use this for initialization
    public void Start()
    {
        gameObject.name = "DownloadIcon";
        GameObject bgContainer = UICreate.createGameObject(this.gameObject, 0, 0, 0);
        // Places the icon at x 115 (133 - 18).
        m_loadingGo = UICreate.createGameObject(bgContainer, 133 - 18, -13, 0);
        m_chargeLoad = UICreate.createUISprite(m_loadingGo, "iconx_adownload", 0, 0, OnClickLoading,null);
        m_chargeLoad.depth = 1;
        m_loadLabel = UICreate.createLabelType(m_loadingGo, "", 116014, 0, 0, 1, 1, 20);
        m_loadLabel.depth = 2;
        m_loadLabel.effectStyle = UILabel.Effect.Outline;
        m_loadLabel.effectColor = new Color32(130, 70, 10, 255);

        // The label shows "100%" until the first onFrame tick replaces it.
        m_loadLabel.text = "100%";

        m_redpotGo = UICreate.createUISprite(m_loadingGo, "hongdian",
            18, 21, null, null);
        m_redpotGo.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        m_redpotGo.depth = 3;
        m_redpotGo.gameObject.SetActive(false);

        m_buddle = UICreate.createGameObject(m_loadingGo, 77+18, 6, 0);
        UISprite spBg = UICreate.createUISprite(m_buddle, "z-xuanz4", 0, 0, null, null);
        spBg.SetDimensions(145, 55);
        spBg.depth = 1;
        m_buddle.gameObject.AddComponent<GuideTipsView>().sort = 2;
        m_buddle.gameObject.SetActive(false);


        // Ping-pongs the bubble between x 114 and 98, each leg taking 2 seconds.
        m_loadTween = m_buddle.gameObject.AddComponent<TweenPosition>();
        m_loadTween.style = UITweener.Style.PingPong;
        m_loadTween.duration = 2;
        m_loadTween.from = new Vector3(114, 0, 0);
        m_loadTween.to = new Vector3(98, 0, 0);

        UILabel nametypelbl = UICreate.createLabelType(m_buddle.gameObject, LanUtil.getValue(279006), 101, 10, 0, 1, 1, 18);
        nametypelbl.depth = 2;

        // onFrame stays registered until it removes itself, either after the update is over or
        // when totalSize is 0.
        FrameTimerManager.getInstance().add(30, 0, onFrame); 
    }

    public void OnClickLoading(GameObject go)
    {
        m_buddle.gameObject.SetActive(false);
        // 进入更新资源界面
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("updateResourceBg"));
    }

    void onFrame()
    {
        if (m_loadLabel != null)
        {
            // The cast truncates the progress, so 57.9 displays "57%".
            m_loadLabel.text = (int)UpdateResourceBackground.currentProgress + "%";
            if (AutoUpdateUtil.isUpdatingBgOver)
            {
                FrameTimerManager.getInstance().remove(onFrame);
                // When m_noGetReward is false, the whole icon is hidden. Otherwise it stays
                // visible with the red dot.
                if (!UpdateReManager.GetInstance().m_noGetReward)
                {
                    m_loadingGo.SetActive(false);
                }
                else
                {
                    m_redpotGo.gameObject.SetActive(true);
                }
            }

            // A totalSize of 0 forces "100%" plus the red dot when m_noGetReward is true, and
            // hides the icon otherwise. This branch can run in the same tick as the one above.
            if (UpdateResourceBackground.totalSize == 0)
            {
                if (UpdateReManager.GetInstance().m_noGetReward == true)
                {
                    m_loadLabel.text = "100%";
                    m_loadingGo.SetActive(true);
                    m_redpotGo.gameObject.SetActive(true);
                }
                else
                {
                    m_loadingGo.SetActive(false);
                }
                FrameTimerManager.getInstance().remove(onFrame);
            }
        }
    }

    public void HideLoadIcon()
    {
        if (m_loadingGo != null)
        {
            m_loadingGo.SetActive(false);
        }
    }
    /// <summary>
    /// Returns false before Start has built the icon.
    /// </summary>
    public bool getisactive()
    {
        if (m_loadingGo != null)
        {
            return m_loadingGo.gameObject.activeSelf;
        }

        return false;
    }

    /// <summary>
    /// Does nothing before Start has run or while totalSize is non-zero.
    /// </summary>
    public void UpdataLoadInfo()
    {
        if (m_loadingGo != null)
        {
            if (UpdateResourceBackground.totalSize == 0)
            {
                if (UpdateReManager.GetInstance().m_noGetReward == true)
                {
                    m_loadLabel.text = "100%";
                    m_loadingGo.SetActive(true);
                    m_redpotGo.gameObject.SetActive(true);
                }
                else
                {
                    m_loadingGo.SetActive(false);
                    // When the icon is hidden, the object from getacc is shown only if
                    // "EveryDayFirstRecharge" is an opened function.
                    if (TaskAndTeamManager.GetInstance().getacc() != null)
                    {
                        if (FunctionManager.GetInstance().IsOpenedFunction("EveryDayFirstRecharge"))
                        {
                            TaskAndTeamManager.GetInstance().getacc().SetActive(true);
                        }
                        else
                        {
                            TaskAndTeamManager.GetInstance().getacc().SetActive(false);
                        }
                    }
                }
            }
        }
    }
}
