/*
 * A dialog that converts lingqi into xianqi at five lingqi per xianqi. getInstance lazily creates
 * a single component on a new GameObject. showWindow stores both balances and shows the window,
 * and OnStart builds labels, the number input, frame, button and six icons from those balances.
 * Editing the input clamps it to what the lingqi balance allows and updates the cost label. The
 * button sends the chosen amount as an "sXianqiExchange" notification, which TrainingCommand
 * passes to TrainingProxy, and then closes the window; destroy also cleans the icons.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;


public class ExchangeWindow : Window
{

    public static ExchangeWindow instance;

    UILabel lblLingqi;
    UILabel lblXianqi;
    UILabel lblExchangeRate;
    UILabel lblExchangeNum;
    UILabel lblLingqiExchange;
    UILabel lblXianqiExchange;
    NumTextInput inputExchangeNum;
    UISprite frame;
    UISprite bgBlue;
    Button btnExchange;
    List<UIAtlasSimpleBg> cloudList;

    protected override void OnStart()
    {
        initUI();
        updateReaderQ(3410);
    }

    /// <summary>
    /// Six x,y pairs for the icons: even rows place a lingqi icon and odd rows the xianqi icon
    /// beside it, three pairs in all.
    /// </summary>
    private int[,] qiPoints={ {38,6}, {37,-27}, {215,-53}, {158,-53}, {64,-135},  {64,-168},};


    public int lingqiNum;
    public int xianqiNum;
    /// <summary>
    /// Reads lingqiNum and xianqiNum for the label text, so they must be set first, as showWindow
    /// does.
    /// </summary>
    private void initUI()
    {
        setSize(323, 332);
        setBGStyle("cellbg1");
        abu.depth = -2;

        lblLingqi = UICreate.createLabel(content, string.Format(LanUtil.getValue(108010),lingqiNum), 0, 0, 100, 30, 20);




        lblLingqi.depth = 1;
        lblLingqi.name = "lblLingqi";
        lblLingqi.effectStyle = UILabel.Effect.None;

        lblLingqi.transform.localPosition = new Vector3(52, 2);


        lblXianqi = UICreate.createLabel(content, string.Format(LanUtil.getValue(108011), xianqiNum), 0, 0, 100, 30, 20);
        lblXianqi.depth = 1;
        lblXianqi.name = "lblXianqi";
        lblXianqi.effectStyle = UILabel.Effect.None;

        lblXianqi.transform.localPosition = new Vector3(52, -27-2);

        lblExchangeRate = UICreate.createLabel(content, LanUtil.getValue(108013), 0, 0, 100, 30, 20);
        lblExchangeRate.depth = 1;
        lblExchangeRate.name = "lblExchangeRate";
        lblExchangeRate.effectStyle = UILabel.Effect.None;

        lblExchangeRate.transform.localPosition = new Vector3(45, -56);






        lblExchangeNum = UICreate.createLabel(content, LanUtil.getValue(108014), 0, 0, 100, 30, 20);
        lblExchangeNum.depth = 1;
        lblExchangeNum.name = "lblExchangenum";
        lblExchangeNum.effectStyle = UILabel.Effect.None;

        lblExchangeNum.transform.localPosition = new Vector3(122, -109);

        // Cost of the default amount: 5 if one exchange is affordable, else 0, matching the
        // input's starting value below.
        lblLingqiExchange = UICreate.createLabel(content, string.Format(LanUtil.getValue(108010),lingqiNum>=5?5:0), 0, 0, 100, 30, 20);
        lblLingqiExchange.depth = 1;
        lblLingqiExchange.name = "lblLingqiExchange";
        lblLingqiExchange.effectStyle = UILabel.Effect.None;

        lblXianqiExchange = UICreate.createLabel(content, LanUtil.getValue(108015), 0, 0, 100, 30, 20);
        lblXianqiExchange.depth = 1;
        lblXianqiExchange.name = "lblXianqiExchange";
        lblXianqiExchange.effectStyle = UILabel.Effect.None;
        lblLingqiExchange.transform.localPosition = new Vector3(81, -138);
        lblXianqiExchange.transform.localPosition = new Vector3(80, -169);


        inputExchangeNum = UICreate.CreateNumTextInput(content, "numInput", 120, 25, 127, -169, confirmInputValue, false);
        inputExchangeNum.text = 1;

        // With fewer than 5 lingqi nothing is affordable, so the input starts at 0.
        if(lingqiNum<5)inputExchangeNum.text = 0;

        
        // The input caps at 99 whatever the balance; confirmInputValue applies the balance limit.
        inputExchangeNum.setMax(99);

        frame = UICreate.createUISprite(content, "defaultBaseboard6");
        frame.type = UISprite.Type.Sliced;
        frame.name = "Frame";
        frame.SetDimensions(284, 102);
        frame.transform.localPosition = new Vector3(161, -138);

        bgBlue = UICreate.createUISprite(imageContain.gameObject, "defaultBaseboard2", 161, -137);
        bgBlue.depth = -1;
        bgBlue.transform.localPosition = new Vector3(160, -134);
        bgBlue.name = "bgBlue";
        bgBlue.SetDimensions(300, 226);

        btnExchange = UICreate.createButton(content, LanUtil.getValue(108016), 0, 0, 154,56,28);
        btnExchange.name = "btnExchange";
        btnExchange.FontSize = 22;
        btnExchange.transform.localPosition = new Vector3(161, -235);

        btnExchange.onClick = onBtnClick;

        cloudList = new List<UIAtlasSimpleBg>();
        // Each pass adds a lingqi icon and then a xianqi icon, using rows 2*index and 2*index+1.
        for(int index =0 ; index<3;index++)
        { 
            UIAtlasSimpleBg atlasLingqi = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("training", "lingqi"),
           qiPoints[2*index, 0], qiPoints[2*index, 1],1, 1);
            atlasLingqi.depth = 1;
            cloudList.Add(atlasLingqi);

           UIAtlasSimpleBg atlasXianqi = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("training", "xianqi"),
          qiPoints[2 * index+1, 0], qiPoints[2 * index+1, 1],1, 1);
           atlasXianqi.depth = 1;
           cloudList.Add(atlasXianqi);
        }
    }
    private void onBtnClick(GameObject go)
    {
        
        // A zero amount shows an alert instead of sending a request.
        if (inputExchangeNum.text == 0)
        {
            OperateAlert.getInstance().show(LanUtil.getValue(LanUtil.getValue(108017)));
        }
        else
        {
            // The request carries the xianqi count, not the lingqi cost, and the window closes
            // without waiting for the reply.
            AppFacade.getInstance().SendNotification("sXianqiExchange",(int)inputExchangeNum.text);
            destroy();
        }
        
    }

    private void confirmInputValue()
    {
        // Clamps to the largest affordable amount. With 23 lingqi, an input of 7 costs 35 > 23, so
        // the input becomes 23/5 = 4 and the label shows 20.
        if (inputExchangeNum.text*5 > lingqiNum)
        {
            
            inputExchangeNum.text = lingqiNum/5;
        }
        lblLingqiExchange.text = string.Format(LanUtil.getValue(108010), inputExchangeNum.text * 5);
    }


    /// <summary>
    /// Creates the window on first use and reuses it while the static field is set.
    /// </summary>
    public static ExchangeWindow getInstance()
    {
        if (instance == null)
        {
            GameObject obj = new GameObject();
            instance = obj.AddComponent<ExchangeWindow>();
            obj.name = "ExchangeWindow";
        }
        return instance;
    }

    public void showWindow(int _lingqiNum,int _xianqiNum)
    {
        lingqiNum = _lingqiNum;
        xianqiNum = _xianqiNum;
        show();
    }


    /// <summary>
    /// Cleans every icon after the base teardown, then empties the list.
    /// </summary>
    public override void destroy()
    {
        base.destroy();
        foreach (UIAtlasSimpleBg item in cloudList)
        {
            item.Clean();
        }
        cloudList.Clear();
    }


}
