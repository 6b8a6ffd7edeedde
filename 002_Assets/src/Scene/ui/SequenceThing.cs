/*
 * A scene object drawn as a flat quad textured with a sprite sheet from Resources and animated by
 * a SequenceFrame component. The quad is built the first time the object enters view.
 */
using System;
using UnityEngine;

namespace AssemblyCSharp
{
	public class SequenceThing : ThingPlayer
	{
		public SequenceThing()
		{
			FrameTimerManager.getInstance().remove(frameScript);
		}

		private void initEffect()
		{
			Material merial = new Material(Shader.Find("Unlit/Transparent"));
			UnityEngine.Object obj = Resources.Load(data.srcCid);
			merial.mainTexture = Resources.Load(data.srcCid) as Texture2D;
			_avatar = GameObject.CreatePrimitive (PrimitiveType.Quad);
			_avatar.layer = 2;
			_avatar.name = data.roleId.ToString();
			_avatar.renderer.material = merial;
			// The quad's size is one frame's pixel size divided by 10. For example, a 640 by 320
			// sheet with 4 columns and 2 rows gives 640/4/10 = 16 and 320/2/10 = 16.
			_avatar.transform.localScale = new Vector3 (merial.mainTexture.width/sqData.col/10, 1, merial.mainTexture.height/sqData.row/10);
			Quaternion rotate = new Quaternion();
			Quaternion myself = Quaternion.AngleAxis(90, Vector3.right);
			Quaternion next = Quaternion.AngleAxis(0, Vector3.up);
			Quaternion next1 = Quaternion.AngleAxis(180, Vector3.forward);
			// Combines a 90° turn about x with a 180° turn about z; the 0° turn about y changes
			// nothing.
			Quaternion final = next1 * next * myself;
			_avatar.transform.localRotation = final;
			_avatar.transform.position = new Vector3 (sqData.px, sqData.py, 0);

			// SequenceFrame gets the sheet layout, frame rate and animation table from the same
			// SquenceData.
			SequenceFrame sq = _avatar.AddComponent<SequenceFrame> ();
			sq.rowCount = sqData.row;
			sq.colCount = sqData.col;
			sq.fps = sqData.fps;
			sq.animationDic = sqData.animationDic;
		}

		private SquenceData sqData
		{
			get
			{
				return data as SquenceData;
			}
		}

		protected override void onEnterView ()
		{
			// Builds the quad on the first entry unless a load is running. Later entries only turn
			// a hidden avatar back on.
			if (null == _avatar && !isLoading) {
				initEffect ();
			} else if (null != _avatar && !_avatar.activeSelf) {
				_avatar.SetActive (true);
			}
		}
	}
}
