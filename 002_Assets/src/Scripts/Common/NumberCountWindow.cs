/*
 * Asks the user for a whole number. show creates one window under the main UI object on first use,
 * activates it and stores the callback. OK parses the input and calls back only with a valid int,
 * then destroy hides the window and clears the input so the same instance is reused.
 */
using UnityEngine;

public class NumberCountWindow : Window
{
    
    private TextInput input;
    static NumberCountWindow instance;
    public delegate void ConfirmCallback(int num);

    public static ConfirmCallback callback;

	public NumberCountWindow()
	{
	
	}

    protected override void OnStart()
    {
        initUI();
    }

    protected void initUI()
    {
        setSize(260, 150);

        input = UICreate.createInput(content, 0, 0, 100, 30);
        input.setLocation(5, -10, 0);
        input.setSize(250, 25);
        Button btn_add = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        btn_add.setText(LanUtil.getValue("100203"));
        btn_add.setLocation(100, -50, -10);
        btn_add.onClick = onBtnClick;
    }

    /// <summary>
    /// A new GameObject takes the main UI object's layer and becomes its child; later calls only
    /// reactivate it and replace the callback.
    /// </summary>
    public static void show(ConfirmCallback _callback = null)
    {
        if (instance == null)
        {
            GameObject gameObject = new GameObject();
			GameObject parent = DataUtils.getMainUIGo;
            instance = gameObject.AddComponent<NumberCountWindow>();
			gameObject.layer = parent.layer;
            gameObject.name = "NumberCountWindow";
			gameObject.transform.parent = parent.transform;

        }
        instance.gameObject.SetActive(true);
        callback = _callback;
    }

    /// <summary>
    /// Text that int.TryParse rejects, such as "12a" or an empty field, skips the callback but
    /// still hides the window.
    /// </summary>
    void onBtnClick(GameObject gameObject)
    {
        string num = input.getText();
        int value;
        if (callback != null && int.TryParse(num, out value))
        {
            callback(value);
        }
        destroy();
    }

    /// <summary>
    /// Only hides the window and clears the input, so the GameObject and the static instance remain
    /// for the next show.
    /// </summary>
    public override void destroy()
    {
        instance.gameObject.SetActive(false);
        input.setText("");
    }
}
