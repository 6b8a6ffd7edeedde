/*
 * Keeps a non-NGUI renderer drawn next to an NGUI widget by setting its material's render queue to
 * the widget's draw-call queue plus rendererOffset, in the editor and at runtime.
 */
using AssemblyCSharp;
using UnityEngine;

[ExecuteInEditMode]
public class UIEffectQueue : MonoBehaviour
{
	public int rendererOffset = 0;
	public bool runOnce = false;
	
	public UIWidget basewidget;
	
	private void Update ()
	{
		Renderer ren = renderer;
		if(basewidget == null)
		{
			basewidget = GetComponent<UIWidget>();
		}
		if (basewidget != null && basewidget.drawCall != null && ren != null) {
			int iRenderQueue = basewidget.drawCall.renderQueue + rendererOffset;
			if (iRenderQueue > 0) {
				// sharedMaterial changes the queue for every renderer using that material. Sums of
				// 0 or less are skipped.
				ren.sharedMaterial.renderQueue = iRenderQueue;
			} 
		}
		if (runOnce && Application.isPlaying) {
			enabled = false;
		}
	}
}
