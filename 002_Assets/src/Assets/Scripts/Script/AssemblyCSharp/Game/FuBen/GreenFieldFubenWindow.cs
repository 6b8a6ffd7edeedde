/*
 * Builds a fixed 1000x570 window of backboards, a picture, two localized texts, a row of ToolImage
 * cells made from hardcoded values, and a button that sends "sEnterFieldFuben" and then destroys
 * the window.
 */
using UnityEngine;
using AssemblyCSharp;


public class GreenFieldFubenWindow:Window{

	private Image img;
	private UILabel lblDesc;

	private Button btnGo;

	protected override void OnStart ()
	{
		setSize (1000,570);
		initUI ();
	}

	private void initUI () {
		UICreate.createUISprite(content, "defaultBaseboard3", 242, -161).SetDimensions(410, 280);
		UICreate.createUISprite(content, "defaultBaseboard2", 620, -161).SetDimensions(334, 280);
		UICreate.createUISprite(content, "defaultBaseboard3", 411, -385).SetDimensions(750, 151);
		// The picture, texts and button hang under gameObject, while the backboards and cells go
		// under content, so the two groups are placed relative to different parents.
		img = UICreate.create<Image>(gameObject, (242), (-210), 0);
		img.setSize(407, 276);
		img.enable = false;
		img.Url = UrlManager.GetImagesPath("fuben/50101.jpg");

		lblDesc = UICreate.createLabel(gameObject, LanUtil.getValue("102359"), (463), (-141), 100, 30, 20);
		lblDesc.spacingY = 3;
		lblDesc.effectStyle = UILabel.Effect.None;

		UILabel label3 = UICreate.createLabel(gameObject, LanUtil.getValue("102360"), (48), (-380), 100, 30, 20);
		label3.effectStyle = UILabel.Effect.None;
		btnGo = UICreate.createButton(gameObject, LanUtil.getValue("102361"), (728), (-477));
		btnGo.onClick = onEnter;

		int[] vos = new int[]{
			201201014, 
			207000007,
			201203002,
			201203003,
			201205000,
			201205001,
			201100000,
		};

		for (int i = 0; i < vos.Length; i++) {
			ToolVO vo = new ToolVO();
			// Each value is passed in its string form to MoreUtil.PackVo.
			vo = MoreUtil.PackVo(vos[i].ToString());

			ToolImage image = UICreate.create<ToolImage>(content, 0, 0, 0);
			image.Value = vo;
			image.cellType = PackConfig.cellClickType.DEFAULT;
			image.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
			// Cells step 80 units to the right per index, so the seven sit at x 81, 161, 241 and
			// so on up to 561.
			image.setLocation(81 + i * 80, -393, 0);
		}

	}

	private void onEnter(GameObject g)
	{
		AppFacade.getInstance().SendNotification("sEnterFieldFuben");
		destroy ();
	}
}
