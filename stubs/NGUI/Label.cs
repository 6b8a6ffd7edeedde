// Stand-in for NGUI: the text label (UILabel) and the text helpers (NGUIText).
using System.Text;
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline, Outline8 }
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight, ResizeBoth }
	public enum Crispness { Never, OnDesktop }
	public enum Anchor { Left = 1 }	// the modified NGUI's text side: same numbers as NGUIText.Alignment

	string mText = "";
	int mFontSize = 16;
	public UIFont bitmapFont;
	public Font trueTypeFont;
	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;
	public Vector2 effectDistance = Vector2.one;
	public NGUIText.Alignment alignment = NGUIText.Alignment.Automatic;
	public Crispness keepCrispWhenShrunk = Crispness.OnDesktop;
	public bool applyGradient;
	public Color gradientTop = Color.white, gradientBottom = new Color(0.7f, 0.7f, 0.7f);
	public int spacingX, spacingY;
	public int maxLineCount;
	public bool supportEncoding = true;
	public FontStyle fontStyle = FontStyle.Normal;
	Overflow mOverflow = Overflow.ShrinkContent;

	public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; Fit(); } }
	public Object ambigiousFont { set { bitmapFont = value as UIFont; trueTypeFont = value as Font; } }
	public UIFont font { set { bitmapFont = value; } }
	public string text { get { return mText; } set { mText = value ?? ""; Fit(); } }
	public int fontSize { get { return mFontSize; } set { mFontSize = value; Fit(); } }
	public bool multiLine { get { return maxLineCount != 1; } set { maxLineCount = value ? 0 : 1; } }
	public int lineWidth { set { width = value; } }

	public Vector2 printedSize { get { return lastPrintedSize(mText); } }

	// The size a text takes in this label: a glyph is fontSize high and (CJK) fontSize or (Latin) half of it wide;
	// lines break at '\n' and, unless the label resizes freely, at the label's width.
	public Vector2 lastPrintedSize(string text)
	{
		float wrap = overflowMethod == Overflow.ResizeFreely || !multiLine ? float.MaxValue : width;
		float x = 0f, w = 0f; int lines = 1;
		foreach (char c in supportEncoding ? NGUIText.StripSymbols(text) : text ?? "")
		{
			if (c == '\n') { lines++; x = 0f; continue; }
			float cw = (c < 0x2E80 ? mFontSize * 0.5f : mFontSize) + spacingX;
			if (x + cw > wrap && x > 0f) { lines++; x = 0f; }
			x += cw;
			if (x > w) w = x;
		}
		return new Vector2(w, lines * mFontSize + (lines - 1) * spacingY);
	}

	void Fit()
	{
		if (overflowMethod == Overflow.ResizeFreely || overflowMethod == Overflow.ResizeBoth) { Vector2 s = printedSize; mWidth = Mathf.Max(2, Mathf.CeilToInt(s.x)); mHeight = Mathf.Max(2, Mathf.CeilToInt(s.y)); }
		else if (overflowMethod == Overflow.ResizeHeight) mHeight = Mathf.Max(2, Mathf.CeilToInt(printedSize.y));
	}

	public override void SetDimensions(int w, int h) { base.SetDimensions(w, h); Fit(); }
	public override void MakePixelPerfect() { Fit(); }

	// The [url=...] link under a point: with no glyph layout, the first link of the text.
	public string GetUrlAtPosition(Vector3 worldPos)
	{
		int i = mText.IndexOf("[url=");
		if (i < 0) return null;
		int e = mText.IndexOf(']', i);
		return e < 0 ? null : mText.Substring(i + 5, e - i - 5);
	}
}

public static class NGUIText
{
	public enum Alignment { Automatic, Left, Center, Right }

	// "[rrggbb]" at offset -> colour.
	public static Color ParseColor(string text, int offset)
	{
		int v = System.Convert.ToInt32(text.Substring(offset, 6), 16);
		return new Color(((v >> 16) & 255) / 255f, ((v >> 8) & 255) / 255f, (v & 255) / 255f);
	}

	// Is there a markup symbol ([rrggbb], [-], [b], [u], [url=..], ...) at index? Moves index past it.
	public static bool ParseSymbol(string text, ref int index)
	{
		if (index + 2 >= text.Length || text[index] != '[') return false;
		int end = text.IndexOf(']', index);
		if (end < 0) return false;
		string s = text.Substring(index + 1, end - index - 1);
		bool ok = s == "-" || s == "/url" || s == "b" || s == "/b" || s == "i" || s == "/i" || s == "u" || s == "/u" || s == "s" || s == "/s"
			|| s == "sub" || s == "/sub" || s == "sup" || s == "/sup" || s == "c" || s == "/c" || s.StartsWith("url=")
			|| ((s.Length == 6 || s.Length == 8) && IsHex(s));
		if (ok) index = end + 1;
		return ok;
	}

	static bool IsHex(string s)
	{
		foreach (char c in s) if (!System.Uri.IsHexDigit(c)) return false;
		return true;
	}

	public static string StripSymbols(string text)
	{
		if (text == null) return "";
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < text.Length;)
		{
			if (ParseSymbol(text, ref i)) continue;
			sb.Append(text[i++]);
		}
		return sb.ToString();
	}
}
