/*
 * An item image that can show a locked state through a gray fill mask. initMasktexture creates the
 * mask once, sized to PackUtil.packBgSize and drawn at base depth + 3. filterManager sets the fill
 * from isLock. A locked image ignores single clicks, and the box collider is on only when
 * needBoxCollider and enable are both true.
 */
using UnityEngine; 
using AssemblyCSharp;

public class LockImage : ToolImage {

	protected UIFilledSprite masktexture;
	private bool _locked = false;
	public bool needBoxCollider = true;

	public LockImage() {
		
	}

	protected override void createChildren()
	{
		base.createChildren();
		if (boxCollider != null) boxCollider.enabled = needBoxCollider && enable;
	}

	public bool isLock {
		get {
			return _locked;
		}
		set {
			_locked = value;
		}
	}

	protected override void initTexture()
	{
		base.initTexture();
		setPackImageDepth(baseDepth);
	}

	public void initMasktexture() {
		if (this.masktexture == null) {
			// Only the first call creates the mask, and it starts unfilled. A lock set earlier
			// therefore shows only after lockImg or Unload runs filterManager again.
			this.masktexture = NGUITools.AddWidget<UIFilledSprite>(this.gameObject);
			this.masktexture.name = "masktexture";
			this.masktexture.atlas = MyUISettings.atlas;
			this.masktexture.spriteName = "board1";

			this.masktexture.transform.localPosition = new Vector3(0, 0, 0);
			this.masktexture.fillAmount = 0; // 默认解锁
			this.masktexture.transform.localScale = new Vector3(1,1,1);
			this.masktexture.SetDimensions(PackUtil.packBgSize, PackUtil.packBgSize);
			setPackImageDepth(baseDepth);
		}
	}

	public override void setPackImageDepth(int d)
	{
		base.setPackImageDepth(d);
		if (this.masktexture != null) this.masktexture.depth = 3 + baseDepth;
	}

	protected override void LoadUrl(string url)
	{
		base.LoadUrl(url);

		if (this.masktexture != null)
		{
			this.masktexture.transform.localScale = new Vector3(1,1,1);
			this.masktexture.SetDimensions(PackUtil.packBgSize, PackUtil.packBgSize);
		}
	}
	
	protected override void changeSize() {
		base.changeSize();

		// 遮罩
		if (this.masktexture != null)
		{
			this.masktexture.transform.localScale = new Vector3(1,1,1);
			// After a resize the mask follows the image's own width and height, not the pack cell
			// size.
			this.masktexture.SetDimensions(width, height);
		}

		if (boxCollider != null) boxCollider.enabled = needBoxCollider && enable;
	}

	protected override void Unload() {
		base.Unload();
		// An unloaded image always comes back unlocked and with a cleared mask.
		isLock = false;
		filterManager();
	}

	protected override void onSingeClickHandle() {
		if(isLock)return;
		base.onSingeClickHandle();
	}

	public void lockImg(bool lockType){
		isLock = lockType;
		filterManager();
	}

	protected void filterManager() {
		if (this.masktexture != null)
		{
			if (!isLock) {
				this.masktexture.fillAmount = 0;
			} else {
				// A locked image is fully covered by the gray mask.
				this.masktexture.fillAmount = 1;
				this.masktexture.color = CoolDownEffect.grayMask;
			}
		}
	}

}
