/*
 * Works out jump parameters from a height and a time typed by the user. The first pair of inputs
 * gives an initial speed and an acceleration for a rise-and-fall jump. The second pair gives only
 * an acceleration for a single motion. Each button parses its own two inputs and writes to its own
 * result label.
 */
using UnityEngine;

public class Curvecalculation : Window
{
	private TextInput H1Input;

	private TextInput T1Input;

	private TextInput P1Input;

	private Button do1btn;

	private UILabel Result1;

	private TextInput H2Input;

	private TextInput T2Input;

	private UILabel Result2;

	private Button do2btn;

	protected override void OnStart()
	{
		base.OnStart();
		z = -500;
		setSize(870, 520);
		initUI();
	}

	private void initUI()
	{
		UICreate.createLabelType(base.gameObject, LanUtil.getValue(310780), 101020, 420, -100, 1, 1, 20);
		UICreate.createLabelType(base.gameObject, LanUtil.getValue(310781), 101020, 420, -260, 1, 1, 20);
		// Each input is limited to 22 characters and shows a localized prompt until the user
		// types.
		H1Input = UICreate.createInput(base.gameObject, 0, 0, 100, 30);
		H1Input.name = "H1Input";
		H1Input.transform.localPosition = new Vector3(120f, -140f, -1f);
		H1Input.setSize(160, 40);
		H1Input.SetoverflowMethod(UILabel.Overflow.ResizeFreely);
		H1Input.setText(LanUtil.getValue(LanUtil.getValue(310782)));
		H1Input.setDepth(3);
		H1Input.maxChars = 22;
		H1Input.maxBytes = 22;
		H1Input.SetLabPos(new Vector3(5f, -12f, 0f));
		T1Input = UICreate.createInput(base.gameObject, 0, 0, 100, 30);
		T1Input.name = "T1Input";
		T1Input.transform.localPosition = new Vector3(120f, -200f, -1f);
		T1Input.setSize(160, 40);
		T1Input.SetoverflowMethod(UILabel.Overflow.ResizeFreely);
		T1Input.setText(LanUtil.getValue(LanUtil.getValue(310783)));
		T1Input.setDepth(3);
		T1Input.maxChars = 22;
		T1Input.maxBytes = 22;
		T1Input.SetLabPos(new Vector3(5f, -12f, 0f));
		do1btn = UICreate.createButton(base.gameObject, LanUtil.getValue(LanUtil.getValue(310784)), 420, -150, 154, 56, 28);
		do1btn.name = "do1btn";
		do1btn.setDepth(2);
		do1btn.onClick = onClickHandler;
		// A left pivot keeps the result text growing rightward from x 705. ShrinkContent scales it
		// down rather than letting it overflow the 270 width.
		Result1 = UICreate.createLabelType(base.gameObject, "", 101020, 0, 0, 1, 1, 20);
		Result1.pivot = UIWidget.Pivot.Left;
		Result1.width = 270;
		Result1.overflowMethod = UILabel.Overflow.ShrinkContent;
		Result1.alignment = NGUIText.Alignment.Left;
		Result1.transform.localPosition = new Vector3(705f, -120f, 0f);
		Result1.spacingY = 5;
		UICreate.createLabelType(base.gameObject, LanUtil.getValue(310785), 101020, 420, -350, 1, 1, 20);
		H2Input = UICreate.createInput(base.gameObject, 0, 0, 100, 30);
		H2Input.name = "H1Input";
		H2Input.transform.localPosition = new Vector3(120f, -390f, -1f);
		H2Input.setSize(160, 40);
		H2Input.SetoverflowMethod(UILabel.Overflow.ResizeFreely);
		H2Input.setText(LanUtil.getValue(LanUtil.getValue(310786)));
		H2Input.setDepth(3);
		H2Input.maxChars = 22;
		H2Input.maxBytes = 22;
		H2Input.SetLabPos(new Vector3(5f, -12f, 0f));
		T2Input = UICreate.createInput(base.gameObject, 0, 0, 100, 30);
		T2Input.name = "T1Input";
		T2Input.transform.localPosition = new Vector3(120f, -450f, -1f);
		T2Input.setSize(160, 40);
		T2Input.SetoverflowMethod(UILabel.Overflow.ResizeFreely);
		T2Input.setText(LanUtil.getValue(LanUtil.getValue(310783)));
		T2Input.setDepth(3);
		T2Input.maxChars = 22;
		T2Input.maxBytes = 22;
		T2Input.SetLabPos(new Vector3(5f, -12f, 0f));
		Result2 = UICreate.createLabelType(base.gameObject, "", 101020, 0, 0, 1, 1, 20);
		Result2.pivot = UIWidget.Pivot.Left;
		Result2.width = 270;
		Result2.overflowMethod = UILabel.Overflow.ShrinkContent;
		Result2.alignment = NGUIText.Alignment.Left;
		Result2.transform.localPosition = new Vector3(705f, -370f, 0f);
		Result2.spacingY = 5;
		do2btn = UICreate.createButton(base.gameObject, LanUtil.getValue(LanUtil.getValue(310784)), 420, -400, 154, 56, 28);
		do2btn.name = "do2btn";
		do2btn.setDepth(2);
		do2btn.onClick = onClickHandler1;
	}

	/// <summary>
	/// float.Parse throws a FormatException on non-numeric text. With a time of zero, float
	/// division gives Infinity, or NaN when the height is also zero.
	/// </summary>
	private void onClickHandler(GameObject go)
	{
		float jumpHeight = float.Parse(H1Input.Value);
		float jumpTime = float.Parse(T1Input.Value);
		// The time is the full up-and-down duration, so the peak comes at t/2, where h =
		// a(t/2)²/2, which rearranges to a = 8h/t². Example: h = 2 and t = 1 give jumpAcc 16.
		float jumpAcc = 8f * jumpHeight / (jumpTime * jumpTime);
		// The launch speed must reach zero at t/2, so v = a·t/2. With the example above, jumpSpeed
		// = 16 × 1 / 2 = 8.
		float jumpSpeed = jumpTime * jumpAcc / 2f;
		Result1.text = "jumpSpeed = " + jumpSpeed + "\njumpAcc = " + jumpAcc;
	}

	private void onClickHandler1(GameObject go)
	{
		float jumpHeight = float.Parse(H2Input.Value);
		float jumpTime = float.Parse(T2Input.Value);
		// Uses h = a·t²/2 over the whole time, so h = 2 and t = 1 give jumpAcc 4.
		float jumpAcc = 2f * jumpHeight / (jumpTime * jumpTime);
		Result2.text = "jumpAcc = " + jumpAcc;
	}

	public override void destroy()
	{
		base.destroy();
	}
}
