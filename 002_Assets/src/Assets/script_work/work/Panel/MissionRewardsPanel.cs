/*
 * Shows a short-lived mission reward popup on the main UI: a text line with the behavior, the
 * underlined mission name, the progress and a gain text, a grid of reward icons, and a button
 * whose caption counts down. SetRewardsInfo must run before Start, because Start reads the stored
 * strings, while reward icons are created inside SetRewardsInfo itself. Update destroys the panel
 * when the 11-second timer runs out, when the button is clicked, or as soon as
 * FuBenUtil.isXianzhong() is false.
 */
using UnityEngine;

/// <summary>
/// 任务奖励面板
/// </summary>
public class MissionRewardsPanel : MonoBehaviour
{
    private Button _button = null;
    private string _missionName = "";
    private string _completeNum = "";
    private string _behavior = "";
    /// <summary>
    /// Caption shows the truncated remainder, so the first frames read 10 (10.98 becomes 10).
    /// </summary>
    private float _duration = 11;

    void Start()
    {
        // A panel at depth 5 parented under the main UI root at its centre; the background's
        // BoxCollider stops clicks from reaching what lies beneath.
        gameObject.AddComponent<UIPanel>().depth = 5;
        transform.parent = DataUtils.getMainUIGo.transform;
        transform.localPosition = Vector3.zero;
        //背景图片
        UISprite bgSprite = UICreate.createUISprite(gameObject, "cellbg1", 0, 0);
        bgSprite.SetDimensions(408, 285, 1);
        bgSprite.depth = 1;
        bgSprite.type = UISprite.Type.Sliced;
        BoxCollider b = bgSprite.gameObject.AddComponent<BoxCollider>();
        b.size = new Vector3(408, 285, 1);


        //背景边框
        UISprite frame = UICreate.createUISprite(gameObject, "defaultBaseboard3", 0, 0);
        frame.SetDimensions(307, 157, 1);
        frame.depth = 2;

        int y = 115; //起始Y坐标
        //创建任务显示姓名
        UILabel behaviorLabel = UICreate.createLabel(gameObject, _behavior, -150, y, 100, 30, 20);
        behaviorLabel.effectStyle = UILabel.Effect.Outline;
        behaviorLabel.effectDistance = new Vector2(0.6f, 0.6f);
        behaviorLabel.color = new Color(0, 1, 0);
        behaviorLabel.depth = 2;
        //创建任务名称Label
        UILabel nameLabel = UICreate.createLabel(gameObject, "[u]" + _missionName + "[/u]", -105, y, 100, 30, 20);
        nameLabel.effectStyle = UILabel.Effect.Outline;
        nameLabel.effectDistance = new Vector2(0.6f, 0.6f);
        nameLabel.depth = 2;
        // Labels are laid left to right by estimated width: 18 px per name character and 9 px per
        // progress character. A 4-character name puts the progress at x -28, and a "(2/5)"
        // progress then puts the gain text at x 17.
        int nameLenght = _missionName.Length;
        //任务完成数Label
        UILabel completeNumLabel = UICreate.createLabel(gameObject, _completeNum, -100 + nameLenght * 18, y, 100, 30, 20);
        completeNumLabel.effectStyle = UILabel.Effect.Outline;
        completeNumLabel.effectDistance = new Vector2(0.6f, 0.6f);
        completeNumLabel.color = new Color(0, 1, 0);
        completeNumLabel.depth = 2;
        int completeNumLenght = _completeNum.Length;
        UILabel gainLabel = UICreate.createLabel(gameObject, LanUtil.getValue(107514), -100 + nameLenght * 18 + completeNumLenght * 9, y, 100, 30, 20);
        gainLabel.color = new Color(0, 1, 0);
        gainLabel.effectStyle = UILabel.Effect.Outline;
        gainLabel.effectDistance = new Vector2(0.6f, 0.6f);
        gainLabel.depth = 2;

        // The initial caption is formatted with 10; Update overwrites it from the first frame.
        _button = UICreate.createButton(gameObject, string.Format(LanUtil.getValue(107515), 10), 0, -110, 154,  56, 28);
        _button.effectStyle(UILabel.Effect.Outline, new Color(96.0f / 255.0f, 36.0f / 255.0f, 0));
        _button.onClick = OnButtonClick;
        _button.setDepth(2);
    }

    void Update()
    {
        // Runs every frame, so besides the countdown the panel also closes the first frame
        // FuBenUtil.isXianzhong() returns false.
        _duration -= Time.deltaTime;
        int intDuration = (int)_duration;
        _button.setText(string.Format(LanUtil.getValue(107515), intDuration));
        if (_duration <= 0)
        {
            OnButtonClick(null);
        }
        if(!AssemblyCSharp.FuBenUtil.isXianzhong()) OnButtonClick(null);
    }
    private void OnButtonClick(GameObject go)
    {
        // Detaching first takes the panel out of the main UI hierarchy at once, since Destroy only
        // takes effect at the end of the frame.
        transform.parent = null;
        Destroy(gameObject);
    }

    /// <summary>
    /// 设置面板信息
    /// </summary>
    /// <param name="doWhat"></param>
    /// <param name="missionName"></param>
    /// <param name="needNum"></param>
    /// <param name="finishNum"></param>
    /// <param name="msg"></param>
    public void SetRewardsInfo(string doWhat, string missionName, int needNum, int finishNum,Proto.Proto80400371 msg)
    {
        _behavior = doWhat;
        _missionName = missionName;
        // Progress reads finished over needed, e.g. 3 of 5 gives "(3/5)".
        _completeNum = "(" + finishNum + "/" + needNum + ")";
        // With no message only the texts are set and no reward icons are shown.
        if (msg == null) return;

            int itemXNum = 0;
            int itemYNum = 0;
            //道具
            foreach (Proto.ProtoItem proto in msg.item_set)
            {
                ToolVO tool = MoreUtil.PackVo(proto.id.ToString());
                ToolImage toolImage = UICreate.create<ToolImage>(gameObject, 0, 0);
                toolImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
                toolImage.cellType = PackConfig.cellClickType.DEFAULT;
                // When PackVo yields nothing, a fallback icon "6" is used with its count shown,
                // plus a hand-built toolBG_3 background parented under the icon.
                if (tool != null)
                {
                    tool.counts = proto.amount;
                    tool.bind = proto.bind;
                    toolImage.Value = tool;
                }
                else
                {
                    toolImage.Url = UrlManager.ModuleAtlasPath("toolIcon", "6");

                    toolImage.counts = proto.amount;
                    toolImage.showItemCount = true;

                    GameObject _bgImageGo = new GameObject();
                    UIAtlasSimpleBg _bgImage = _bgImageGo.AddComponent<UIAtlasSimpleBg>();
                    _bgImageGo.name = "bgImage";
                    _bgImageGo.layer = toolImage.gameObject.layer;

                    _bgImageGo.transform.localScale = Vector3.one;
                    _bgImageGo.transform.localPosition = Vector3.zero;
                    _bgImage.transform.parent = toolImage.gameObject.transform;
                    _bgImage.setSize(PackUtil.packBgSize, PackUtil.packBgSize);
                    _bgImage.Url = UrlManager.ModuleAtlasPath("toolIcon", "toolBG_3");

                    _bgImage.transform.localScale = Vector3.one;
                    _bgImage.transform.localPosition = Vector3.zero;
                    _bgImage.depth = 2;
                    _bgImage.gameObject.SetActive(true);
                }
                toolImage.setPackImageDepth(2);
                // Four icons per row, 73 px apart, starting at (-110, 37). The sixth item (index
                // 5) lands at column 1, row 1, which is (-37, -36).
                toolImage.setLocation(-110 + itemXNum * 73, 37 + itemYNum * -73, 0);
                toolImage.setDepth(2);
                itemXNum++;
                if (itemXNum == 4)
                {
                    itemXNum = 0;
                    itemYNum++;
                }
            }
        
    }
}
