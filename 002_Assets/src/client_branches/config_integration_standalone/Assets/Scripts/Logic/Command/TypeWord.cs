/*
 * Text box for one DramaVO line, with optional inline emoticons and voice audio. setData resets
 * the playback state and starts the line's audio. Update then runs each frame until isEnd is set:
 * it takes the emoticon-parsing path (word3) or, in horizontal mode, shows the whole line at once
 * (word2), and both paths set isEnd and call onOver. Vertical mode is instead set up entirely in
 * Start, which shows the line at once and schedules word1 through the frame timer to finish it.
 */
using System.Text.RegularExpressions;
using System;
using UnityEngine;
using SDic = System.Collections.Generic.Dictionary<string, object>;
using AssemblyCSharp;

public class TypeWord : MonoBehaviour
{
	public const string HORIZONTAL = "horizontal";
	public const string VERTICAL = "vertical";
	
	private string type = HORIZONTAL;
	private int cw = 330;
	private int ch = 150;
	private Color textColor = new Color(1, 1, 1, 1);
	public float labSize = 1.1f;
	private int TextFontSize = 20;
	
	public UIEventListener.VoidDelegate onOver;
	public UILabel label;
	private UISprite bg;
	private UISprite skip;
	public bool isEnd = true;
	private bool isParse = false ;
	private DramaVO drama;
	
	private int delay = 4;
	private int count = 0;
	private int step = 4;
	private int delayTime = 0;
	private int offset = 0;
	private GameObject face;
	
	protected void Start()
	{
		// Start builds the label from the stored colour, font size and content size. This means
		// setTextColor, setTextSize and SetContentSize calls made before Start take effect here.
		label = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
		label.pivot = UIWidget.Pivot.TopLeft;
		label.color = textColor;
		label.overflowMethod = UILabel.Overflow.ClampContent;
		label.SetDimensions(cw, ch);
		label.depth = 3;
        label.spacingX = 1;
		label.spacingY = 5;
		
		label.fontSize = TextFontSize;
		label.effectStyle = UILabel.Effect.None;
		
		if (type == VERTICAL)
		{
			// Vertical mode reads drama.speak here, so setType and setData must both be called
			// before Start runs.
			UIPanel uiPanel = NGUITools.AddChild<UIPanel>(this.gameObject); uiPanel.depth = 21;
			bg = UICreate.createUISprite(this.gameObject, "black_bg", 0, 0, onClick);
			bg.transform.localScale = new Vector3(Screen.width/GlobalVar.scaleRatio + 200, Screen.height/GlobalVar.scaleRatio + 200, 1f);
			bg = UICreate.createUISprite(uiPanel.gameObject, "black_bg", 0, 0);
			bg.SetDimensions(UnityEngine.Screen.width, UnityEngine.Screen.height, 1);
			uiPanel.transform.localPosition = new Vector3(0, -360, -1);
			
			label.pivot = UIWidget.Pivot.Top;
			label.text = drama.speak;
			label.alignment = NGUIText.Alignment.Center;
			label.MakePixelPerfect();
			label.transform.localPosition = new Vector3(0, 150, 0);
			
			count = (int)(drama.speak.Split('\n').Length * 60 / 2 - label.transform.localPosition.y) * delay / step;
			label.transform.localScale = new Vector3(labSize, labSize, 1);
			FrameTimerManager.getTimer().add(delay, 1, word1);
		}
		else
		{
			label.transform.localScale = new Vector3(labSize, labSize, 1);
		}
	}
	
	public void setText(string t)
	{
		// In parse mode the new text is scanned for emoticon codes right away. Old emoticon
		// sprites are removed, ParseFace replaces the codes with spaces, and the label shows the
		// rewritten text.
		if (isParse) 
		{
			if(drama == null) drama = new DramaVO(); 
			drama.speak = t;
			offset = 0;
			if(face != null)
			{
				GameObject.Destroy(face);
				face = null;
			}
			ParseFace();
			label.text = drama.speak;
		}
		else
		{
			label.text = t;
		}
	}
	
	public void setData(DramaVO data, bool isParse = true)
	{
		// The previous line's audio is stopped before switching, so it does not keep playing under
		// the new clip.
		if(drama != null && drama.audio != null) AudioManager.stop(drama.audio);
		drama = data;
		isEnd = false;
		count = 0;
		offset = 0;
		delayTime = 0;
		if(label != null) label.text = "";
		this.isParse = isParse;
		if(face != null)
		{
			GameObject.Destroy(face);
			face = null;
		}
		
		if(drama.audio != null) AudioManager.playBeginMusic(drama.audio, AudioUtil.LEVEL_WINDOW);
	}

	public bool isPlaying()
	{
		if(drama != null && drama.audio != null)
		{
			return AudioManager.isPlaying(drama.audio);
		}
		return false;
	}
	
	public void setType(string t)
	{
		// Both branches give a delay of 2.
		type = t;
		if (type == HORIZONTAL)
		{
			delay = 2;
		}
		else
		{
			delay = 2;
		}
	}
	
	public void setTextColor(Color color)
	{
		if (label == null)
		{
			textColor = color;
		}
		else
		{
			label.color = color;
		}
	}
	public void setTextSize(int size)
	{
		if (label == null)
		{
			TextFontSize = size;
		}
		else
		{
			label.fontSize = size;
		}
	}
	
	private void onClick(GameObject g)
	{
		
	}
	
	private void onSkip(GameObject g)
	{
		onRemove();
	}
	
	private void onRemove()
	{
		isEnd = true;
		if (onOver != null) onOver(null);
	}
	
	private void Update()
	{
		if (isEnd) return;
		
		if (isParse)
		{
			word3();
		}
		else
		if (type == HORIZONTAL) word2();
	}
	
	private void word1()
	{
		isEnd = true;
		if (onOver != null)
		{
			onOver(gameObject);
		}
	}
	
	private void word2()
	{
		label.text = drama.speak;
		isEnd = true;
		if (onOver != null) onOver(gameObject);
	}
	
	private void word3()
	{
		// When the current character does not start an emoticon code, offset moves past one NGUI
		// symbol. The label is then set to the full line, and the line ends in this same frame.
		if ( drama.speak != "" && offset < drama.speak.Length && !CreateFace() )
		{
			NGUIText.ParseSymbol(drama.speak, ref offset);
			label.text = drama.speak.Substring(0, ++offset);
		}
		label.text = drama.speak;
		isEnd = true;
		if (onOver != null) onOver(gameObject);
	}

	private bool CreateFace()
	{
		if(face == null)
		{
			face = UICreate.createGameObject(label.gameObject, 0, 0, 0);
			face.name = "face";
		}
		// An emoticon code is a slash plus two digits from 00 to 37. For example, in "hi/05" at
		// offset 2 it adds sprite chatEmoticon05 after the printed width of "hi", replaces the
		// first "/05" with five spaces to make room, and moves offset past the code.
		if(drama.speak[offset] == '/' && offset + 3 <= drama.speak.Length)
		{
			char index = drama.speak[offset + 1];
			char num = drama.speak[offset + 2];
			if(index >= '0' && index <= '3' && num >= '0' && num <= '9' && int.Parse(""+index+""+num) <= 37 )
			{
				Regex regex = new Regex("/" + index + num);
				Vector2 vector = label.lastPrintedSize(drama.speak.Substring(0, offset));
				UISprite sprite = UICreate.createUISprite(face, "chatEmoticon" + index + num, 0, 0, null, MyUISettings.atlas2);
				sprite.SetDimensions(25, 25);
				sprite.depth = 2;
				sprite.pivot = UIWidget.Pivot.Left;
				// The sprite's x is the printed width of the preceding text. Its y is 5 when that
				// text has no height, and 23 minus the height otherwise.
				sprite.transform.localPosition = new Vector3(vector.x, vector.y == 0 ? 5 : 23 - vector.y, 0);
				drama.speak = regex.Replace(drama.speak, "     ", 1);
				offset += 3;
				return true;
			}
		}
		return false;
	}

	private void ParseFace()
	{
		// offset moves 3 inside CreateFace for each code found and 1 more from the loop, so the
		// string is scanned in a single pass.
		for(;offset < drama.speak.Length; offset ++)
		{
			CreateFace();
		}
	}

	private void OnDestroy()
	{
		if(drama != null && drama.audio != null) AudioManager.stop(drama.audio);
	}
	
	/// <summary>
	/// Stores the size for Start, and resizes the label at once if it already exists.
	/// </summary>
	public void SetContentSize(int w, int h)
	{
		cw = w;
		ch = h;
		if(label) label.SetDimensions(w, h);
	}
}
