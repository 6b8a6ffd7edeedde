/*
 * A numeric stepper widget: a value label on a clickable frame between minus and plus buttons,
 * with a right-aligned description to its left. Properties and setters called before Start only
 * store their values, and Start builds the widgets from them; after Start the setters also update
 * the widgets. Each button click changes value by one and then calls the matching public delegate
 * with the bar itself.
 */
using AssemblyCSharp;
using UnityEngine;

public class PropertyBar : MonoBehaviour {
	/// <summary>
	/// Set at the start of Start, so setters called earlier only store their values and Start
	/// applies them.
	/// </summary>
	private bool isCreated = false;
	public int width = 58;
	public int depth = 1;
	private string m_desc = "";
	private int m_value = 0;
	private Vector2 labValueP = new Vector2(-110f, 0);

	private UILabel labDesc, labValue;
	private CustomInlayButton sprSub, sprAdd;
	private UISprite bg;

	public delegate void PropertyBarDelegate(PropertyBar go);
	public PropertyBarDelegate onClickSub, onClickAdd, onClickValue, onPressSub, onPressAdd;

	public int value{ set{
		m_value = value;
		if (isCreated) {
				labValue.text = value.ToString();
			}
		} get{
			return m_value;
		}
	}
	public string desc{ set{ 
		m_desc = value;
			if (isCreated) {
				labDesc.text = value;
			}
		} get {
			return m_desc;
		}
	}

	public void Start(){
		isCreated = true;

		// Buttons sit just outside the frame: with width 58 the frame is 116 wide and the buttons
		// are at x = -88 and 88.
		sprSub = UICreate.createCustomInlayButton(gameObject, "btnSub", "btnsmall_sub", "click_Mask", "", -width - 30, 0, SubClick);
		sprAdd = UICreate.createCustomInlayButton(gameObject, "btnAdd", "btnsmall_add", "click_Mask", "", width + 30, 0, AddClick);
		sprSub.onPress = SubPress;
		sprAdd.onPress = AddPress;

		bg = UICreate.createUISprite(gameObject, "btnsmall_kuang", 0, 0, onClickBg);
		bg.SetDimensions(width * 2, 37);

		labValue = UICreate.createLabelType(gameObject, value.ToString(), 101, 0, 0, 1, 1, 20);

		labDesc = UICreate.createLabelType(gameObject, "", 107022, (int)labValueP.x, (int)labValueP.y, 1, 1, 20);
		labDesc.pivot = UIWidget.Pivot.Right;
		labDesc.text = desc;

		SetDepth(depth);
	}

	private void onClickBg(GameObject go) {
		if (onClickValue != null) {
			onClickValue(this);
		}
	}

	private void AddPress(GameObject go, bool state) {
		DebugManager.Log("AddPress: " + state);
	}
	private void SubPress(GameObject go, bool state) {
		DebugManager.Log("SubPress: " + state);
	}
	/// <summary>
	/// value changes before onClickSub runs, so the handler reads the new number; no lower bound is
	/// applied here.
	/// </summary>
	public void SubClick(GameObject go) {
		value--;
		onClickSub(this);
	}
	public void AddClick(GameObject go) {
		value++;
		onClickAdd(this);
	}

	/// <summary>
	/// Layering: the frame is at depth, the description at depth + 1, and the value and both
	/// buttons at depth + 2 above the frame.
	/// </summary>
	public void SetDepth(int depth) {
		this.depth = depth;
		if (isCreated) {
			labValue.depth = depth + 2;
			labDesc.depth = depth + 1;
			sprSub.setDepth(depth + 2);
			sprAdd.setDepth(depth + 2);
			bg.depth = depth;
		}
	}

	public void SetlabDescPos(int x, int y) {
		labValueP = new Vector2(x, y);
		if (isCreated) {
			// Before Start only labValueP is stored, and Start places the description from it.
			labDesc.transform.localPosition = labValueP;
		}
	}
}
