/*
 * Shows one liveness reward box as a list cell in one of three states: "gray" once its threshold
 * is in the received list, "close" while current liveness is below the threshold, and "open" when
 * it can be claimed. setVo must run first, because it builds the child images, reads the threshold
 * at its index from the "award_point" config list, and sets type, _url and _urlhighlight.
 * setImageStatus then puts the normal or highlight sprite on the visible image, and in the open
 * state it loads two effect bundles and shows one of them. A click sends "showAwardItemData" with
 * the cell's index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	public class AwardPointItem : DragListCell
	{
		/// <summary>
		/// Position in the "award_point" list, set by setVo and sent with the click notification.
		/// </summary>
		private int _index;
		/// <summary>
		/// Each state has a normal and a highlight atlas path; setVo copies the pair for the chosen
		/// state into _url and _urlhighlight.
		/// </summary>
		public static string normalurl = UrlManager.ModuleAtlasPath ("liveness", "box_close");
		public static string clickurl = UrlManager.ModuleAtlasPath ("liveness", "box_open");
		public static string disableurl = UrlManager.ModuleAtlasPath ("liveness", "box_gray");
		public static string normalhighlighturl = UrlManager.ModuleAtlasPath ("liveness", "box_close_highlight");
		public static string clickhighlighturl = UrlManager.ModuleAtlasPath ("liveness", "box_open_highlight");
		public static string disablehighlighturl = UrlManager.ModuleAtlasPath ("liveness", "box_gray_highlight");
		public string _url;
		public string _urlhighlight;
		public UIAtlasSimpleBg closeBoxImage;
		public UIAtlasSimpleBg openBoxImage;
		public UIAtlasSimpleBg grayBoxImage;
		public BoxCollider boxCollider;
		/// <summary>
		/// Holds "gray", "close" or "open" after setVo; any other value, including null, makes
		/// setImageStatus do nothing.
		/// </summary>
		public string type;
		/// <summary>
		/// Built only by the load callbacks, which run only in the open state, so both fields can
		/// be null in the other states.
		/// </summary>
		public GameObject boxEffects;
		public GameObject boxEffectsHighLight;

		/// <summary>
		/// Cleans each child image that exists but leaves the fields set, so a later createChildren
		/// will not rebuild them.
		/// </summary>
		public void dispose ()
		{
			if (closeBoxImage != null) {
				closeBoxImage.Clean ();
			}
			if (openBoxImage != null) {
				openBoxImage.Clean ();
			}
			if (grayBoxImage != null) {
				grayBoxImage.Clean ();
			}
		}

		/// <summary>
		/// Each child is null-guarded because setVo calls this on every refresh, and an unguarded
		/// call would add duplicate colliders and images.
		/// </summary>
		protected override void createChildren ()
		{
			if (boxCollider == null) {
				boxCollider = NGUITools.AddWidgetCollider (gameObject);
				boxCollider.size = new Vector3 (70, 70, 0);
				UIEventListener.Get (gameObject).onClick = onBtnClick;
			}
			if (closeBoxImage == null) {
				// Each image starts hidden; setVo turns on exactly one of the three.
				closeBoxImage = UICreate.createUIAtlasSimpleBg (gameObject, normalurl, 0, 0, 69, 63);
				closeBoxImage.gameObject.SetActive (false);
				closeBoxImage.setDepth (2);
			}
			
			if (openBoxImage == null) {
				openBoxImage = UICreate.createUIAtlasSimpleBg(gameObject,clickurl,0,0,2,2);
				openBoxImage.gameObject.SetActive (false);
				openBoxImage.setDepth(2);
			}
			
			if (grayBoxImage == null) {
				grayBoxImage = UICreate.createUIAtlasSimpleBg (gameObject, disableurl, 0, 0, 69, 63);
				grayBoxImage.gameObject.SetActive (false);
				grayBoxImage.setDepth (2);
			}
		}
		
		/// <summary>
		/// Left empty; the cell gets its content through setVo instead.
		/// </summary>
		protected override void setData (object data)
		{
			
		}

		void onBtnClick (GameObject go)
		{
			AudioUtil.biaoqianClickBtnSound ();
			AppFacade.getInstance ().SendNotification ("showAwardItemData",_index);
		}

		/// <summary>
		/// For gray and close, the highlight sprite is drawn at 74x70 and the normal one at 69x63.
		/// The open image keeps its size and only swaps sprites.
		/// </summary>
		public void setImageStatus (bool isHighlight = false)
		{
			switch (type) {
			case "gray":
				if(isHighlight)
				{
					grayBoxImage.Url = _urlhighlight;
					grayBoxImage.setSize(74,70);
				}
				else
				{
					grayBoxImage.Url = _url;
					grayBoxImage.setSize(69,63);
				}
				// Hides any effects left from an earlier open state, checking for null because
				// they may never have been loaded.
				if(boxEffects !=null)
				{
					boxEffects.SetActive(false);
				}
				if(boxEffectsHighLight != null)
				{
					boxEffectsHighLight.SetActive(false);
				}
				break;
			case "close":
				if(isHighlight)
				{
					closeBoxImage.Url = _urlhighlight;
					closeBoxImage.setSize(74,70);
				}
				else
				{
					closeBoxImage.Url = _url;
					closeBoxImage.setSize(69,63);
				}
				if(boxEffects !=null)
				{
					boxEffects.SetActive(false);
				}
				if(boxEffectsHighLight != null)
				{
					boxEffectsHighLight.SetActive(false);
				}
				break;
			case "open":
				if(isHighlight)
				{
					openBoxImage.Url = _urlhighlight;
				}
				else
				{
					openBoxImage.Url = _url;
				}
				
				// The third argument comes back as param.customParam in the callback. With
				// isHighlight true, the base effect gets false and the glow gets true, so once
				// both loads finish only the glow shows.
				LoadManager.getInstance ().LoadSceneUnity3d (UrlManager.ModelPath("GUI_fuli_baoxiang","effects"),loadEffectsCompleted,!isHighlight,null,null,2);
				LoadManager.getInstance ().LoadSceneUnity3d (UrlManager.ModelPath("GUI_fuli_baoxiang_glow","effects"),loadEffectsHighLightCompleted,isHighlight,null,null,2);
				break;
			default:
				break;
			}
		}

		/// <summary>
		/// Instantiates the effect only once, as a child at z -1 in front of the box; later loads
		/// only change whether it is active.
		/// </summary>
		void loadEffectsCompleted (LoadParam param)
		{
			if(boxEffects == null)
			{
				boxEffects = UnityEngine.Object.Instantiate (param.assetbundle.Load ("GUI_fuli_baoxiang")) as GameObject;
				boxEffects.transform.parent = gameObject.transform;
				boxEffects.transform.localScale = Vector3.one;
				boxEffects.name = "boxEffects";
				boxEffects.transform.localPosition = new Vector3(0,0,-1);
				EffectUtil.resetShader(boxEffects.transform);
			}
			// The callback depends on customParam being the bool passed in setImageStatus.
			boxEffects.SetActive((bool)param.customParam);
		}

		/// <summary>
		/// Same as loadEffectsCompleted, for the glow variant of the box effect.
		/// </summary>
		void loadEffectsHighLightCompleted (LoadParam param)
		{
			if(boxEffectsHighLight == null)
			{
				boxEffectsHighLight = UnityEngine.Object.Instantiate (param.assetbundle.Load ("GUI_fuli_baoxiang_glow")) as GameObject;
				boxEffectsHighLight.transform.parent = gameObject.transform;
				boxEffectsHighLight.transform.localScale = Vector3.one;
				boxEffectsHighLight.name = "boxEffectsHighLight";
				boxEffectsHighLight.transform.localPosition = new Vector3(0,0,-1);
				EffectUtil.resetShader(boxEffectsHighLight.transform);
			}
			boxEffectsHighLight.SetActive((bool)param.customParam);
		}
		
		/// <summary>
		/// createChildren runs first so the images exist before they are shown or hidden. Example:
		/// with award_point [30, 60, 90] and index 1, the need is 60; if 60 is in
		/// received_award_list the box is gray, otherwise liveness 45 gives close and liveness 60
		/// or more gives open.
		/// </summary>
		public void setVo (int index)
		{
			createChildren ();
			_index = index;
			List<object> array = WelfareUtil.livenessConfig["award_point"] as List<object>;
			// The config list holds untyped objects, so the entry is converted; an index past the
			// list's end throws.
			int needLivenessValue = Convert.ToInt32(array[_index]);
			// The received check comes first, so a claimed box stays gray even when liveness is
			// above its threshold.
			if(WelfareUtil.received_award_list.Contains(needLivenessValue))
			{
				_url = AwardPointItem.disableurl;
				_urlhighlight = AwardPointItem.disablehighlighturl;
				grayBoxImage.gameObject.SetActive(true);
				closeBoxImage.gameObject.SetActive(false);
				openBoxImage.gameObject.SetActive(false);
				type ="gray";
			}
			else
			{
				if(WelfareUtil.currentLiveness < needLivenessValue)
				{
					_url = AwardPointItem.normalurl;
					_urlhighlight = AwardPointItem.normalhighlighturl;
					grayBoxImage.gameObject.SetActive(false);
					closeBoxImage.gameObject.SetActive(true);
					openBoxImage.gameObject.SetActive(false);
					type = "close";
				}
				else
				{
					_url = AwardPointItem.clickurl;
					_urlhighlight = AwardPointItem.clickhighlighturl;
					grayBoxImage.gameObject.SetActive(false);
					closeBoxImage.gameObject.SetActive(false);
					openBoxImage.gameObject.SetActive(true);
					type = "open";
				}
			}
		}
		
		public void setLocation (int x, int y, int z = 0)
		{
			gameObject.transform.localPosition = new Vector3 (x, y, z);
		}
	}
}
