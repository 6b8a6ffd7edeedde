/*
 * Shows a poem line in a small panel and marks chosen characters red, flying each newly marked
 * character from a thing's avatar on screen into its place in the line. Marks can arrive before
 * Start builds the labels, so index and list keep them for Start to replay. The words array
 * records which 1-based positions are marked, and onFinished rebuilds the whole line from it. Once
 * a second the panel checks FuBenUtil.isCoupleFuben and removes itself and its atlas when that no
 * longer holds.
 */
using UnityEngine;
using System.Collections.Generic; 
using AssemblyCSharp;

namespace AssemblyCSharp
{		
	public class PoemInfoPanel : MonoBehaviour
	{
		public static PoemInfoPanel instance = null;
		private UILabel lblPoem;
		private UILabel word;
		private string poemStr = "";
		private int index = 0;
		/// <summary>
		/// Indexed by 1-based character position, so positions 1 to 19 fit; a nonzero entry means
		/// that character is marked.
		/// </summary>
		private int[] words = new int[20];

		private List<int> list = null;

		private List<UILabel> lstLabel = new List<UILabel>();

        public PoemInfoPanel()
		{
			instance = this;
		}

		void Start()
		{
			float y = MainPanel.topLeft.transform.localPosition.y;
			this.gameObject.transform.localPosition = new Vector3(180 , y-135, 0);
			this.gameObject.AddComponent<UIPanel>().depth = 10;

			string str = LanUtil.getValue(110401);
			
			UISprite alternate = UICreate.createUISprite (this.gameObject, "cellbg1", -43 , 45);
			alternate.color = new Color(1, 1, 1, 0.5098039f);
			alternate.SetDimensions(518, 175);
			
			//创建标题
			alternate = UICreate.createUISprite (this.gameObject, "titleBg3", -43 , 105);
			alternate.SetDimensions(366, 33);
			alternate.depth = 1;
			UIAtlasSimpleBg lbgnormal1 = UICreate.createUIAtlasSimpleBg(this.gameObject ,UrlManager.ModuleAtlasPath("poem","title"), -40, 106,1,1,0f);
			lbgnormal1.depth = 2;
			
			UIAtlasSimpleBg lbg = UICreate.createUIAtlasSimpleBg(this.gameObject ,UrlManager.ModuleAtlasPath("poem","cell_bg"), -48, -3,1,1,0f);
			lbg.SetDimensions(517, 44);
			lbg.depth = 1;
			
			UILabel lblTitle = UICreate.createNormalLabel(this.gameObject, str, -274, 74, 500, 50, 20);
			lblTitle.fontSize = 21;
			lblTitle.spacingY = 1;
			lblTitle.depth = 2;
			
			lblPoem = UICreate.createLabel(this.gameObject, poemStr, -240 , -6 , 100 , 30 , 20);
			lblPoem.effectStyle = UILabel.Effect.Outline;
			lblPoem.fontSize = 23;
			lblPoem.spacingX = 2;
			lblPoem.applyGradient = true;
			lblPoem.gradientBottom = new Color(1f, 0.6588235f, 0.05098039f);
			
			if(index != 0)
				markIndex(index, 0);

			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					markIndex(list[i],0);
				}
			}
			InvokeRepeating("check", 1, 1);
		}
		
		public void setPoem( List<int> list, string text )
		{
			// Commas become a two-space gap; markIndex and onFinished strip that gap again to
			// count characters.
			poemStr = text.Replace(",", "  ");
			this.index = index;
			this.list = list;

			// Before Start has run there is no label yet, so only the values are kept; list must
			// not be null here.
			if(lblPoem != null)
			{
				lblPoem.text = poemStr;
				for (int i = 0; i < list.Count; i++)
				{
					markIndex(list[i],0);
				}
			}
		}
		
		public void markIndex(int index, long thingId)
		{
			this.index = index;
			string str = poemStr.Replace("  ", "");
			str = str.Substring(index - 1, 1);
			word = UICreate.createLabel(this.gameObject , str , 0 , 0 , 100 , 30 , 20);
			word.color = Color.red;
			word.fontSize = 22;
			lstLabel.Add(word);
			ThingPlayer tp = ThingUtil.getThingById(thingId);
			// Without a visible avatar, or for a position already marked, the mark is applied at
			// once with no flight; onFinished also destroys the label just created.
			if(tp == null || tp.avatar == null || words[index] != 0)
			{
				words[index] = index;
				onFinished();
				return;
			}
			words[index] = index;
			Vector3 pos = tp.avatar.transform.localPosition;
			Vector3 tmp = Camera.allCameras[0].WorldToScreenPoint(new Vector3(pos.x, 0, pos.z - 100));
			tmp.z = 0;
			Vector3 targetPosition = UICamera.currentCamera.ScreenToWorldPoint(tmp);
			word.transform.position = targetPosition;
			Vector3 target = lblPoem.transform.localPosition;
			// The extra 20 covers the two-space gap in the middle; e.g. with 14 characters,
			// position 3 lands 53.75 right of the label and position 9 lands 205.2.
			if (index > poemStr.Replace("  ", "").Length / 2)
				target += new Vector3((index -1) * 21.9f + 30, 0, 0);
			else
				target += new Vector3((index -1) * 21.875f + 10, 0, 0);
			TweenPosition tp1 = TweenPosition.Begin(word.gameObject, 3, target);
			tp1.method = UITweener.Method.EaseIn;
			tp1.AddOnFinished (new EventDelegate(onFinished));
		}
		
		void onFinished()
		{
			string str = poemStr.Replace("  ", "");
			string newStr = "";
			for (int i = 0; i < str.Length; i++)
			{
				if (words[i + 1] == 0)
					newStr = newStr + str.Substring(i, 1);
				else
					newStr = newStr +"[ff0000]" +  str.Substring(i, 1) + "[-]";
				// Inserts the two-space gap after the first half, e.g. after the 7th of 14
				// characters.
				if (i == str.Length / 2 -1)
					newStr = newStr + "  ";
			}
			lblPoem.text = newStr;
			// Every flying label is removed here, including any still in its tween.
			for (int i = 0; i < lstLabel.Count; i++)
			{
				if (lstLabel[i] != null)
					Destroy(lstLabel[i].gameObject);
			}
			
			lstLabel.Clear();
		}
		
		void check()
		{
			if (!FuBenUtil.isCoupleFuben())
			{
				CancelInvoke();
				Destroy(gameObject);
				LoadManager.getInstance().removeResource(UrlManager.ModelPath("poem","uiatlas"));
			}
		}
	}
}
