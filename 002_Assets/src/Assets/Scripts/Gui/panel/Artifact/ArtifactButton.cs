/*
 * A list button for one artifact, showing its icon, name and grade with a selection frame. The
 * setters store their values and touch widgets only after isCreated is true. InitData then replays
 * the stored grade, icon and selection, so the setters can be called before the object starts.
 * Clicks anywhere on the button go to the onClick delegate.
 */
using UnityEngine;

public class ArtifactButton : BasePanel
{
	private bool isCreated = false;

	/// <summary>
	/// -1 means no grade has been set yet, so InitData skips it.
	/// </summary>
	private int grade = -1;

	private string resName = "";
	private string name = "";
	private bool isSelected = false;

	private UILabel labName;
	private UILabel labGrade;
	private UIAtlasImage sprIcon;
	private UISprite bgNormal;
	private UISprite bgSelected;

	public UIEventListener.VoidDelegate onClick;

	protected override void OnStart()
	{
		base.OnStart();
		InitUI();
		isCreated = true;
		InitData();
	}

	private void InitUI()
	{
		bgNormal = UICreate.createUISprite(this.gameObject, "board3_1", 0, 0, null, MyUISettings.atlas4);
		bgNormal.SetDimensions(194, 72);
		bgNormal.name = "BgNormal";
		bgNormal.gameObject.SetActive(true);
		bgNormal.depth = -1;

		bgSelected = UICreate.createUISprite(this.gameObject, "frame_xuanzhong", 0, 0, null, MyUISettings.atlas);
		bgSelected.SetDimensions(210, 80);
		bgSelected.name = "BgSelected";
		bgSelected.gameObject.SetActive(isSelected);
		bgSelected.depth = 0;

		// A 210 by 100 collider makes the whole button area clickable.
		BoxCollider box = NGUITools.AddWidgetCollider(this.gameObject);
		box.size = new Vector3(210, 100, 0);

		UIEventListener.Get(this.gameObject).onClick = OnClickThis;

		labName = UICreate.createLabelType(this.gameObject, name, 109, 35, 13, 1, 1, 20);
		labName.alignment = NGUIText.Alignment.Left;
		labName.effectStyle = UILabel.Effect.None;

		labGrade = UICreate.createLabelType(this.gameObject, "", 101, 25, -13, 1, 1, 20);
		labGrade.effectStyle = UILabel.Effect.None;
	}

	private void InitData()
	{
		if (grade >= 0)
			UpdateGrade(grade);

        if (!string.IsNullOrEmpty(resName))
			SetIcon(resName);

        // A selection made before start fires onClick once the widgets exist.
        if (isSelected) OnClickThis(this.gameObject);
	}

	private void OnClickThis(GameObject go)
	{
		if (onClick == null)
			return;

		onClick(this.gameObject);

	}

	/// <summary>
	/// Grade 0 shows grey text. Any other grade shows the number followed by the grade word, for
	/// example 3 plus text 113011.
	/// </summary>
	public void UpdateGrade(int grade)
	{
		this.grade = grade;

		if (!isCreated)
			return;

		if (grade == 0)
		{
			labGrade.text = "[828282]" + LanUtil.getValue( 113010);
		}
		else
		{
			labGrade.text = "[3c646e]" + grade + LanUtil.getValue( 113011);
		}
	}

	public void UpdateName(string name)
	{
		this.name = name;

		if (!isCreated)
			return;

		labName.text = name;
	}

	public void SetIcon(string resName)
	{
		this.resName = resName;

		if (!isCreated)
			return;

		// The icon image is created on the first call. Later calls reuse it and change its Url.
		if (sprIcon == null)
        {
			sprIcon = UICreate.createUIAtlasImage(this.gameObject, UrlManager.ModuleAtlasPath("magicWeapon", resName), -55, 0, 86, 70);
            sprIcon.enable = false;
        }

        else sprIcon.Url = resName;
	}

	/// <summary>
	/// The normal background stays on, and the selected frame is layered over it.
	/// </summary>
	public void SetState(bool isSelected)
	{
		this.isSelected = isSelected;

		if (!isCreated)
			return;

		bgNormal.gameObject.SetActive(true);
		bgSelected.gameObject.SetActive(isSelected);
	}

}
