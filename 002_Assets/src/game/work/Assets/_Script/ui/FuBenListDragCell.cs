/*
 * List cell that draws one 280x250 image at depth -1: the AI instance picture when AIFuBenData
 * holds a non-empty instance id, otherwise the default picture.
 */
using UnityEngine;
using AssemblyCSharp;

namespace  AssemblyCSharp
{
	
public class FuBenListDragCell:ListCell
{

	private Image img;
	protected override void createChildren(){

		img = UICreate.create<Image>(this.gameObject,0,0,0);
		img.setSize(280,250);
		img.enable = false;
		img.setDepth(-1);
        if (AIFuBenData.getInstance().fubenID != "")
        {
            img.Url = UrlManager.GetImagesPath("fuben/aiFuben.png");
        }
        else
        {
            img.Url = UrlManager.GetImagesPath("fuben/20301.png");
        }
	}

}
}
