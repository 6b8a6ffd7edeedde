/*
 * Static factory helpers that build NGUI widgets and custom UI components as children of a given
 * parent GameObject. Most methods follow one of two paths: they call createGameObject, which
 * instantiates the "testGameObject" resource, parents it, and resets its local rotation, scale and
 * position; or they make a bare new GameObject, copy the parent's layer and assign its transform
 * parent. After that they add one component and configure it. The generic create<T> wraps
 * createGameObject plus AddComponent, and several factories reuse it. Sprite factories choose an
 * atlas by probing the MyUISettings atlases in a fixed order, and two factories reuse instances
 * through PoolManager, which destroyByType feeds back.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class UICreate
{
	private static int[,] moneyIconSize = {{19,19},{19,19},{17,20},{21,15}}; // 金钱类型用到图标大小
	public const int TYPE_LABEL_NORMAL = 101; // 普通文字 (labelTemple 的id)
	
	/// <summary>
	/// Gives the button an outline in a dark brown (0.376, 0.141, 0 in 0–1 channels);
	/// Button.effectStyle is a method taking style and colour, not the UILabel property.
	/// </summary>
	public static void addButtonShadow(Button btn)
	{
		btn.effectStyle(UILabel.Effect.Outline, new Color (0.3764706f, 0.1411765f, 0));
	}

	/// <summary>
	/// Sets outline style, a half-pixel offset and a dark grey colour. createLabel calls this and
	/// then resets effectStyle to None, so only the distance and colour survive there;
	/// CreateTipLabel later turns Outline back on and inherits them.
	/// </summary>
	public static void addlabelShadow(UILabel lbl)
	{
        lbl.effectStyle = UILabel.Effect.Outline;
		lbl.effectDistance = new Vector2 (0.5f, 0.5f);
        lbl.effectColor = new Color(0.1176471f, 0.1176471f, 0.1176471f);
	}

	// 这个加g下划线
	public static UILabel createHyLabel (GameObject p,string lab = "label",float x = 0,float y = 0
	                                     ,UIEventListener.VoidDelegate onClick = null)
	{
		
		// Starts from createLabel with placeholder text and a 100×30 box at the origin. Everything
		// that matters is overridden below: text, centre pivot and alignment, and position.
		UILabel label = createLabel (p , "label", 0, 0, 100, 30, 20);
		// CalculateNextDepth returns a depth above the widgets already under p, so the label draws
		// over its siblings rather than at createLabel's fixed depth 1.
		label.depth = NGUITools.CalculateNextDepth (p);
		label.name = "tipLabel";
		// [u]…[-] is NGUI markup that underlines the wrapped text. The text argument is therefore
		// never shown bare.
		label.text = "[u]"+lab+"[-]";
		label.alignment = NGUIText.Alignment.Center;
        label.pivot = UIWidget.Pivot.Center;
		label.transform.localPosition = new Vector3 (x, y, 0);
		// A collider and listener are added only when a click handler is given; without one the
		// label ignores input.
		if(onClick != null)
		{
			BoxCollider collider = label.gameObject.AddComponent<BoxCollider>();
			// The collider is centred at the label's local origin, which matches the Center pivot
			// set above.
			collider.center = Vector3.zero;
			collider.size = new Vector3(label.width , label.height , 0);
			// UIEventListener.Get returns the listener already on the object or adds one, so
			// calling it twice does not stack listeners.
			UIEventListener listener =  UIEventListener.Get(label.gameObject);
			listener.onClick = onClick;
		}
			
		return label;
	}
	
	/// <summary>
	/// Builds a message label that owns its own UIPanel, a click-absorbing collider of ColliderSize
	/// at center, and a "board9" sprite backdrop at blackPos. Example: ColliderSize (400, 120)
	/// gives a 400×120 collider and a 400×120 board.
	/// </summary>
	public static UILabel createLoadMsgLab(GameObject go , string msg ,Vector3 ColliderPos3 ,  Vector2 ColliderSize , int depth ,Vector2 center , Vector2 blackPos , int fontSize = 20)
	{
		
		float width = ColliderSize.x;
		float height = ColliderSize.y;
		
		UILabel label = createLabel (go, msg , 0, 0, 100 , 30  , fontSize);
		label.pivot = UIWidget.Pivot.Center;
		label.transform.localPosition = ColliderPos3;
		// Inside the label's own panel, the text at depth 1 draws above the board at depth 0. The
		// panel depth of depth+2 orders the whole group relative to other panels.
		label.depth = 1;
		label.gameObject.name = "loadTxt";
		BoxCollider collider = label.gameObject.AddComponent<BoxCollider>();
		collider.size = ColliderSize;	
		collider.center = center;
		UIPanel panel = label.gameObject.AddComponent<UIPanel>();
		panel.depth = depth + 2;
		
		
		// The board is a child of the label, so blackPos is relative to the label's position, not
		// to go.
		UISprite boardSprite = createUISprite (label.gameObject , "board9");
		boardSprite.transform.localPosition = blackPos;
		boardSprite.color = Color.white;
		boardSprite.depth = 0;
		// The casts truncate: ColliderSize (300.9, 80.5) gives a 300×80 board.
		boardSprite.SetDimensions((int)ColliderSize.x, (int)ColliderSize.y);
      
		
		return label;
	}	

	// 同上, 碰撞区和黑底在原点
	public static UILabel createLoadMsgLab(GameObject go , string msg ,Vector3 ColliderPos3 ,  Vector2 ColliderSize , int depth)
	{
		return createLoadMsgLab(go, msg, ColliderPos3, ColliderSize, depth, Vector2.zero, Vector2.zero);
	}
	
	
	// 带颜色的label 渐变颜色
	public static UILabel createColorLabel (GameObject p, string lab = "label",int x = 0,int y = 0
	                                      ,int w = 100, int h = 30, int fontSize= 20)
	{
			
		// Built like createLabel: left pivot, so x is the left edge of the text, and ResizeFreely,
		// so the box follows the text. Adds a black shadow and a vertical white-to-orange
		// gradient.
		UILabel label = UICreate.createGameObject(p , x , y).AddComponent<UILabel>();
		label.bitmapFont = MyUISettings.HeitiFont;
		label.text = lab;
		label.color = Color.white;
		label.depth = 1;
		label.pivot = UIWidget.Pivot.Left;//默认为左对齐
		label.keepCrispWhenShrunk = UILabel.Crispness.Never;
		label.transform.localScale = Vector3.one;
		label.overflowMethod = UILabel.Overflow.ResizeFreely;
        label.effectStyle = UILabel.Effect.Shadow;
        label.effectColor = new Color32(0, 0, 0, 255);
        // Without applyGradient the gradientTop and gradientBottom colours are ignored and only
        // label.color would show.
        label.applyGradient = true;
        label.gradientTop = new Color32(255, 255, 255, 255); ;
        label.gradientBottom = new Color32(255, 183, 43, 255);
        label.fontSize = fontSize;
		label.SetDimensions(w, h);
		label.transform.localPosition = new Vector3(x, y, 0);
		return label;
	}
	
	// 带颜色的label 黑色
	public static UILabel createBlackLabel (GameObject p, string lab = "label",int x = 0, int y = 0, 
		                                int w= 100, int h = 30, int fontSize = 20)
	{
			
		// Same base setup as createLabel but with a dark grey-green text colour and no effect
		// style assigned.
		UILabel label = UICreate.createGameObject(p , x , y).AddComponent<UILabel>();
		label.bitmapFont = MyUISettings.HeitiFont;
		label.text = lab;
		// The channels are divided by 255 to turn byte values into Unity's 0–1 Color range.
		label.color = new Color(26.0f / 255, 37.0f / 255, 27.0f / 255);
        label.depth = 1;
		label.pivot = UIWidget.Pivot.Left;//默认为左对齐
		label.keepCrispWhenShrunk = UILabel.Crispness.Never;
		label.transform.localScale = Vector3.one;
		label.overflowMethod = UILabel.Overflow.ResizeFreely;
		label.fontSize = fontSize;
		label.SetDimensions(w, h);
		label.transform.localPosition = new Vector3(x, y, 0);
		return label;
	}
	
	// 带下划线颜色的文字 
	public static UILabel CreateUnderlineLabel(GameObject p, string lab = "label", int x = 0, int y=0,UIEventListener.VoidDelegate onClick = null
	                                   ,int w = 100, int h = 30 , int fontSize = 20)
	{
		
		// Produces underlined, outlined, pale-yellow text at depth 3, with a collider and listener
		// always attached.
		UILabel label = UICreate.createGameObject(p , x , y).AddComponent<UILabel>();
		label.bitmapFont = MyUISettings.HeitiFont;
		label.text = "[u]"+lab+"[-]";
		label.color = new Color32(255, 247, 153,255);
		label.depth = 3;
		label.effectStyle = UILabel.Effect.Outline;
		label.pivot = UIWidget.Pivot.Left;//默认为左对齐
		label.keepCrispWhenShrunk = UILabel.Crispness.Never;
		label.transform.localScale = Vector3.one;
		label.overflowMethod = UILabel.Overflow.ResizeFreely;
		label.SetDimensions(w, h);
		label.fontSize = fontSize;
		label.transform.localPosition = new Vector3(x, y, 0);
		
		BoxCollider collider = label.gameObject.AddComponent<BoxCollider>();
		// With a Left pivot the label's origin is its left edge, so the collider centre is shifted
		// right by half the printed width. Example: printed width 80 gives centre x 40 and a
		// collider spanning 0..80.
		collider.center = new Vector3(label.printedSize.x / 2 , 0, 0);
		// The collider height is the font size plus 10, e.g. 30 for fontSize 20, independent of
		// the h argument.
		collider.size = new Vector3(label.printedSize.x , fontSize + 10, 0);
		// AddComponent is used here rather than UIEventListener.Get. The listener exists even
		// without a handler, and the callback is stored only when one is given.
		UIEventListener listener = label.gameObject.AddComponent <UIEventListener>();
		if (onClick != null)
			listener.onClick = onClick;
		return label;
	}
	
	/// <summary>
	/// Base label used by several helpers: white HeitiFont text, left pivot so x is the left edge,
	/// and ResizeFreely so the box grows with the text.
	/// </summary>
	public static UILabel createLabel (GameObject p, string lab = "label",int x = 0,int y = 0, int w = 100, int h = 30, int fontSize = 20)
	{
			
		UILabel label = UICreate.createGameObject(p , x , y).AddComponent<UILabel>();
		label.bitmapFont = MyUISettings.HeitiFont;
		label.text = lab;
		label.color = Color.white;
		label.depth = 1;
		label.pivot = UIWidget.Pivot.Left;//默认为左对齐
		label.keepCrispWhenShrunk = UILabel.Crispness.Never;
		label.transform.localScale = Vector3.one;
		label.overflowMethod = UILabel.Overflow.ResizeFreely;
		// addlabelShadow switches on Outline, but effectStyle is set back to None a few lines
		// down. The net effect is that only effectDistance and effectColor stay configured.
		addlabelShadow (label);
		label.SetDimensions(w, h);
		label.fontSize = fontSize;
        label.effectStyle = UILabel.Effect.None;
		label.transform.localPosition = new Vector3(x, y, 0);
		return label;
	}
	
	/// <summary>
	/// Unlike createLabel, the box is fixed at w×h with a TopLeft pivot. ShrinkContent scales text
	/// down to fit, so x,y is the top-left corner and long text gets smaller rather than
	/// overflowing.
	/// </summary>
	public static UILabel createNormalLabel (GameObject p, string lab = "label",int x = 0,int y = 0, int w = 100, int h = 30, int fontSize = 20)
	{
			
		UILabel label = UICreate.createGameObject(p , x , y).AddComponent<UILabel>();
		label.bitmapFont = MyUISettings.HeitiFont;
		label.text = lab;
		label.color = Color.white;
	    label.depth = 1;
		label.pivot = UIWidget.Pivot.TopLeft;
		label.keepCrispWhenShrunk = UILabel.Crispness.Never;
		label.transform.localScale = Vector3.one;
		label.overflowMethod = UILabel.Overflow.ShrinkContent;
		label.SetDimensions(w, h);
		label.fontSize = fontSize;
		label.transform.localPosition = new Vector3(x, y, 0);
		return label;
	}
	
	// 这个函数初始化样式不干净，不要用
	public static UILabel createLabelType (GameObject p, string lab = "",int type = 1024
	                                , int x = 0, int y = 0, int w = 1 , int h = 1 , int fontSize = 20)
	{
		UILabel label = UICreate.createGameObject(p).AddComponent<UILabel>();
		// Style, colour and size come from UILabelUtil.setLabel according to type. The label is
		// passed by ref, so the variable holds whatever setLabel leaves in it.
		UILabelUtil.setLabel(ref label , type , fontSize);
		label.text = lab;
		label.depth = NGUITools.CalculateNextDepth(p);
		// A width and height of exactly 1 act as a sentinel for auto-size: the label is centred
		// and grows with its text. Any other pair makes a fixed left-pivoted box that shrinks its
		// content.
		if (w == 1 && h == 1)
		{
			label.pivot = UIWidget.Pivot.Center;
			label.overflowMethod = UILabel.Overflow.ResizeFreely;
		}
		else
		{
			label.SetDimensions(w, h);
			label.pivot = UIWidget.Pivot.Left;//默认为左对齐
			label.overflowMethod = UILabel.Overflow.ShrinkContent;
		}
		label.transform.localPosition = new Vector3(x, y, 0);
		return label;
	}

	// 同上, 带字体样式 (粗体等), 宽自动
	public static UILabel createLabelType (GameObject p, string lab, int type, int x, int y, FontStyle fontStyle, int h = 1, int fontSize = 20)
	{
		// Delegates with width 1, so with the default h of 1 it takes the auto-size branch;
		// fontStyle (bold, italic) is applied afterwards.
		UILabel label = createLabelType(p, lab, type, x, y, 1, h, fontSize);
		label.fontStyle = fontStyle;
		return label;
	}

	// 同上, 带对齐点和文字对齐, 宽高自动
	public static UILabel createLabelType (GameObject p, string lab, int type, int x, int y, UIWidget.Pivot pivot, UILabel.Anchor anchor, int fontSize = 20)
	{
		// Both sizes are 1, so the auto-size branch runs, then its Center pivot is replaced by the
		// given pivot. The Anchor value is cast to NGUIText.Alignment by underlying number.
		UILabel label = createLabelType(p, lab, type, x, y, 1, 1, fontSize);
		label.pivot = pivot;
		label.alignment = (NGUIText.Alignment)anchor;
		return label;
	}
	
	public static UIEffect createEffect(GameObject p , string url = "" , float x = 0 , float y = 0 , float z = 0 
	                                    , UIEventListener.VoidDelegate loadFinish = null , bool isDestroy = true)
	{
		// p must be non-null, because its layer and transform are read directly. loadFinish and
		// isDestroy are assigned before url, and setLocation runs last.
		GameObject go = new GameObject();
		UIEffect effect = go.AddComponent<UIEffect>();
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		go.transform.localScale = Vector3.one;
		effect.loadFinish = loadFinish;
		effect.isDestroy = isDestroy;
		effect.url = url ;
		effect.setLocation(x , y , z);
		return effect;
	}
	
	/// <summary>
	/// Bare GameObject named "bg". Size, url and location go through SimpleBg's own setters; w and
	/// h default to 0.
	/// </summary>
	public static SimpleBg createSimpleBg(GameObject p , string url = "" , int x = 0, int y = 0 
		                                     , int w= 0 , int h = 0, float z = 0)
	{
		GameObject go = new GameObject();
		SimpleBg bg = go.AddComponent<SimpleBg>();
		go.name = "bg";
		
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		bg.setSize(w , h);
		bg.Url = url;
		bg.setLocation(x, y , z);
		return bg;
	}
	
	public static UIAtlasSimpleBg createUIAtlasSimpleBg (GameObject p , string url = "" , int x= 0, int y=0 , int w= 1, int h= 1, float z = 0)
	{
		// createGameObject already places the object at x,y,z, and setLocation is then given the
		// same coordinates.
		GameObject go = createGameObject(p , x , y , z) ;
		UIAtlasSimpleBg bg = go.AddComponent<UIAtlasSimpleBg>();
		bg.gameObject.name = "bg";
		bg.setSize(w , h);
		bg.Url = url;
		bg.setLocation(x, y , z);
		// Width and height of 1 mean "use the image's native size": MakePixelPerfect resizes the
		// widget to its sprite.
		if (w == 1 && h ==1)
		{
			bg.MakePixelPerfect();
		}
		return bg;
	}
	
	public static UIAtlasUIFilledSprite createUIAtlasUIFilledSprite(GameObject p , string url = "" , int x = 0, int y = 0 
		                                     , int w= 10 , int h = 10, float z = 0)
	{
		GameObject go = new GameObject();
		// Same sequence as createSimpleBg but with the filled-sprite component and a 10×10 default
		// size.
		UIAtlasUIFilledSprite bg = go.AddComponent<UIAtlasUIFilledSprite>();
		go.name = "bg";
		
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		bg.setSize(w , h);
		bg.Url = url;
		bg.setLocation(x, y , z);
		return bg;
	}
	
	/// <summary>
	/// A 154×56 button with 28-point text by default. Note z is set to -10 rather than the 0 most
	/// factories here use.
	/// </summary>
	public static Button createButton(GameObject p , string lab = "button", int x = 0, int y = 0 
		                                     , int w= 154 , int h = 56, int fontSize = 28)
	{
		GameObject go = new GameObject();
		Button btn = go.AddComponent<Button>();
		go.name = "mybutton";
		
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		btn.setSize(w , h);
		btn.setText(lab);
		btn.setLocation(x, y , -10);
		btn.FontSize = fontSize;
		return btn;
	}
	
	public static Button_State createButton_State(GameObject p , string lab = "button", int x = 0, int y = 0 
		                                     , int w= 154 , int h = 56, int fontSize = 28 , bool state = true)
	{
		GameObject go = new GameObject();
		Button_State btn = go.AddComponent<Button_State>();
		go.name = "mybutton";
		// state is assigned first, before size, text and location are applied.
		btn.state = state;
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		btn.setSize(w , h);
		btn.setText(lab);
		btn.setLocation(x, y , -10);
		btn.FontSize = fontSize;
		return btn;
	}
	
	public static TabButton createTabButton(GameObject p , string lab = "button", int x = 0, int y = 0 
		                                     , int w= 104 , int h = 50)
	{
		GameObject go = new GameObject();
		TabButton btn = go.AddComponent<TabButton>();
		go.name = "myTabbutton";
		
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		// Text is set before size here, the reverse of createButton.
		btn.setText(lab);
		btn.setSize(w, h);
		btn.setLocation(x, y ,  0 ,-2);
		return btn;
	}
	
	public static TabButtonList createTabButtonList (GameObject p , List<string> titles , int x = 0 , int y = 0)
	{
		// Placed via createGameObject; the titles list is handed to SetTitles as-is.
		GameObject go = createGameObject(p , x , y);
		TabButtonList list = go.AddComponent<TabButtonList>();
		list.SetTitles(titles);
		list.transform.name = "TabButtonList";
		return list;
	}
	
	 public static MoneyLabel createMoneyLabel(GameObject p , int moneyType , float x=0 , float y=0 , float z = -0.01f)
	 {
		GameObject go = new GameObject();
		MoneyLabel moneyLabel = go.AddComponent<MoneyLabel>();
		go.name = "MoneyLabel";
		
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		// Starts with text "0/0" before changeMoney applies the money type; z defaults to -0.01.
		moneyLabel.setText("0/0");
		moneyLabel.setLocation(x, y , z);
		moneyLabel.changeMoney(moneyType);
		return moneyLabel;
	 }
	
	
	 public static FinishLabel createfinishlabel(GameObject p , int finishlabeltype  , float x=0 , float y=0 , float z = -0.01f)
	 {
		GameObject go = new GameObject();
		FinishLabel finishLabel = go.AddComponent<FinishLabel>();
		go.name = "finishlabel";
		
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		// changefinish runs before setLocation, the reverse of createMoneyLabel's order.
		finishLabel.changefinish(finishlabeltype);
		finishLabel.setLocation(x, y , z);
		return finishLabel;
	 }
	
	public static CheckBox createCheckBox(GameObject p , string lab = "checkbox",int x = 0, int y = 0 )
	{
		GameObject go = new GameObject();
		CheckBox checkbox = go.AddComponent<CheckBox>();
		// The font size is fixed at 24 and set before setText.
		checkbox.fontSize = 24;
		checkbox.setText(lab);
		go.name = "mycheckbox";
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		
		// Assigning transform.parent keeps the world position. Setting localPosition afterwards is
		// what places the checkbox at x,y relative to p.
		go.transform.localPosition = new Vector3(x, y , 0);
		go.transform.localScale = Vector3.one;
		return checkbox;
	}
	
	public static CheckDots createCheckDots(GameObject p , string lab = "checkDot" , int x = 0, int y = 0 )
	{
		GameObject go = new GameObject();
		CheckDots checkDot = go.AddComponent<CheckDots>();
		checkDot.setText(lab);
		go.name = "myCheckDot";
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		
		go.transform.localPosition = new Vector3(x, y , 0);
		go.transform.localScale = Vector3.one;
		return checkDot;
	}
	
	public static ProgressBar createProgressBar(GameObject p)
	{
		// No local position or scale is set here. Because parenting keeps the world pose, the
		// bar's local transform depends on where p sits.
		GameObject go = new GameObject();
		ProgressBar bar = go.AddComponent<ProgressBar>();
		go.name = "myprogressbar";
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		return bar;
	}
	
	public static StyleProgressBar createStyleProgressBar(GameObject p , float x = 0 , float y = 0 , float z = 0 )
	{
		// Thin wrapper over create<T>, so the bar is parented and placed at x,y,z.
		StyleProgressBar bar = create <StyleProgressBar>(p , x , y , z);
		return bar;
	}
	
	public static UISprite createUISprite (GameObject p , string spriteName , float x = 0, float y = 0 , UIEventListener.VoidDelegate onClick = null , UIAtlas atlas = null)
	{
		// When no atlas is passed and the primary atlas exists, the lookup tries atlas, atlas2,
		// atlas3, then atlas4, and the first atlas containing spriteName wins.
		if (atlas == null)
		{
			if (MyUISettings.atlas != null)
			{
		               		
		              		if (MyUISettings.atlas.GetSprite (spriteName) != null)
		              			atlas = MyUISettings.atlas;
		             
		              		else if (MyUISettings.atlas2.GetSprite (spriteName) != null)
		              			atlas = MyUISettings.atlas2;
		           
		              		
		              		else if (MyUISettings.atlas3.GetSprite (spriteName) != null)
			                	atlas = MyUISettings.atlas3;
		             	
		              		else if (MyUISettings.atlas4 != null && MyUISettings.atlas4.GetSprite (spriteName) != null)
		              			atlas = MyUISettings.atlas4;
		             	
			}
		  }
		
		// Any exception from the lookup is swallowed, e.g. when atlas is still null because no
		// atlas held the name. spriteInfo then stays null and the sprite keeps the Simple type.
		UISpriteData spriteInfo = null;
		try
		{
			spriteInfo = atlas.GetSprite(spriteName);
		}catch(Exception)
		{}
		
		GameObject go = createGameObject(p ,x , y);
		UISprite sprite = go.AddComponent<UISprite>();

		// A sprite with any non-zero border is drawn Sliced so its corners keep their size when
		// stretched. Example: borderLeft 8 with the other borders 0 still selects Sliced.
		if (spriteInfo != null && (spriteInfo.borderBottom != 0 || spriteInfo.borderTop != 0 || spriteInfo.borderLeft != 0 || spriteInfo.borderRight != 0)) {
            sprite.type = UISprite.Type.Sliced;
        }
		
		sprite.depth = 0;
		// The GameObject is named after the sprite, which makes it findable by that name in the
		// hierarchy.
		sprite.name = spriteName;
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		// MakePixelPerfect sizes the widget to the sprite's native pixel size, so the collider
		// below takes those dimensions.
		sprite.MakePixelPerfect();
		if(onClick != null)
		{
			UIEventListener  listener = UIEventListener.Get(sprite.gameObject);
			listener.onClick = onClick;
			BoxCollider collider = sprite.gameObject.AddComponent<BoxCollider>();
			collider.size = new Vector3(sprite.width , sprite.height,0);
			// autoResizeBoxCollider keeps the collider matched to the widget if it is resized
			// later.
			sprite.autoResizeBoxCollider = true;
		}
		return sprite;
	}
	
	public static UISlider createSlider(GameObject p , int x = 0, int y = 0 , int w = 350, int h = 10 , float percent = 0, string bgSpriteName = "jinducao", string thumbSpriteName = "Set_jindutiao2", int depth = 1)
	{
		// The slider's own object carries the track sprite and its collider, so clicking anywhere
		// on the track moves the slider.
		UISlider slider = create<UISlider>(p , x , y);
		slider.gameObject.layer = p.layer;
		slider.name = "slider";
		UISprite bg = slider.gameObject.AddComponent<UISprite>();
		bg.atlas = MyUISettings.atlas;
		bg.spriteName = bgSpriteName;
		bg.type = UISprite.Type.Sliced;
		bg.SetDimensions(w,h);
		NGUITools.AddWidgetCollider(bg.gameObject);
		
		//为了点击起始位置不是从头0开始
		slider.foregroundWidget = UICreate.create<UIWidget>(slider.gameObject);
		// The foreground is an empty widget 10 pixels narrower than the track. With the default
		// width 350 it is 340 wide, so value 0 does not sit at the track's very edge.
		slider.foregroundWidget.SetDimensions(w - 10, h);
		slider.foregroundWidget.depth = depth;
		
		// The thumb is looked up through createUISprite's atlas search, forced to 35×45, and drawn
		// one depth above the foreground.
		UISprite thumb = UICreate.createUISprite (slider.gameObject , thumbSpriteName);
		thumb.depth = depth  + 1;
		thumb.SetDimensions (35, 45);
		NGUITools.AddWidgetCollider (thumb.gameObject);
		
		slider.backgroundWidget = bg;
		slider.thumb = thumb.transform;
		// value is assigned last, after the background, foreground and thumb are wired, so the
		// initial percent is applied to a complete slider.
		slider.value = percent;
		return slider;
	}
	
	public static RedPoint createRedPoint (GameObject p , string name , int x = 0, int y = 0)
	{
		RedPoint redPoint = create <RedPoint>(p , x , y);
		// The name argument becomes the GameObject name, so callers can find the red point by
		// name.
		redPoint.name = name;
		return redPoint;
	}
	
	public static TextInput createInput (GameObject p , int x = 0 , int y = 0 , int w= 100 , int h = 30)
	{
		GameObject go = new GameObject();
		TextInput input = go.AddComponent<TextInput>();
		go.name = "input";
		// Size is applied before parenting; location is applied after, so x,y is relative to p.
		input.setSize(w , h);
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		input.setLocation(x , y , 0);
		return input;
	}
	
	public static UIInput createUIInput (GameObject p , bool isNeedBG = false , int x = 0 , int y = 0 , int w= 200 , int h = 30)
	{
		
		GameObject go = new GameObject();
		// Unlike most factories, the parent's layer is not copied here, and localPosition is set
		// after parenting.
		go.transform.parent = p.transform;
		go.name = "Input";
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = new Vector3(x , y , 0);
		
		if(isNeedBG)
		{
			UISlicedSprite sprite = NGUITools.AddWidget<UISlicedSprite> (go);
			
			sprite.name = "Background";
			sprite.atlas = MyUISettings.atlas;
			// The background sprite name is read from Style under "TextInput"/"upSkin" and drawn
			// with a TopLeft pivot at the input's origin.
			sprite.spriteName = Style.getValue("TextInput" , "upSkin");
			sprite.pivot = UIWidget.Pivot.TopLeft;
			sprite.transform.localPosition = Vector3.zero;
		}
		
		UIInput input = go.AddComponent <UIInput> ();
		// maxBytes caps the entered text at 12 bytes.
		input.maxBytes = 12;
		UILabel label = UICreate.create<UILabel> (go);
		label.name = "label";
		label.transform.localPosition = Vector3.one;
		
		// The label's depth is taken above p's existing widgets, not above the optional
		// background, which is a child of go.
		label.depth = NGUITools.CalculateNextDepth (p);
		
		input.label = label;
		BoxCollider bc = input.gameObject.AddComponent<BoxCollider>();
		// The label is left-pivoted at the origin, so the collider centre sits at w/2 to span
		// 0..w. Example: w 200 gives centre 100; integer division makes w 201 give 100 as well.
		bc.center = new Vector3(w / 2 , 0, 1);
		bc.size = new Vector3(w, h , 1);
		label.font = MyUISettings.font;
		label.pivot = UIWidget.Pivot.Left;
		label.SetDimensions(w, h);
		// This zero position replaces the Vector3.one assigned when the label was created.
		label.transform.localPosition = Vector3.zero;
		label.transform.localScale = Vector3.one;
		label.transform.localEulerAngles = Vector3.zero;
		return input;
	}
	
	public static TextArea createArea (GameObject p , int x = 0 , int y = 0 , int w= 100 , int h = 30)
	{
		GameObject go = new GameObject();
		TextArea area = go.AddComponent<TextArea>();
		go.name = "input";
		area.setSize(w , h);
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		area.setLocation(x , y , 0);
		return area;
	}
	
	public static T createWindow<T> () where T:Window
	{
		// Windows are always parented under the GameObject supplied by DataUtils.getWindowUIGo and
		// take its layer, rather than a caller-supplied parent.
		GameObject wuj = DataUtils.getWindowUIGo;
		GameObject go = new GameObject();
		T win = go.AddComponent<T>();
		go.name = win.name;
		go.layer = wuj.layer;
		go.transform.parent = wuj.transform ;
		return win;
	}
	
	public static List createList(GameObject p)
	{
		GameObject go = new GameObject();
		List list = go.AddComponent<List>();
		// The list's cell type is set to ListCell before it is parented.
		list.setCell <ListCell>();
		go.name = "list";
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		return list;
	}
	
	public static TileList createTileList(GameObject p , int x = 0, int y = 0)
	{
		GameObject go = new GameObject();
		TileList list = go.AddComponent<TileList>();
		// Same as createList but with a tile layout and an explicit location.
		list.setCell <ListCell>();
		go.name = "list";
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		list.setLocation(x, y, 0);
		return list;
	}
	
	public static TabbedPane createTabbedPane (GameObject p)
	{
		GameObject go = new GameObject();
		TabbedPane pane = go.AddComponent<TabbedPane> ();
		go.name = "tabbed";
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		return pane;
	}
	
	public static VerticalTabbedPane createVerTabbedPane (GameObject p)
	{
		GameObject go = new GameObject();
		VerticalTabbedPane pane = go.AddComponent<VerticalTabbedPane> ();
		go.name = "verTabbed";
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		return pane;
	}
	
	public static Image createImage(GameObject p , string url , int x= 0,int y=0 ,int width = 50, int height = 50) {
		GameObject go = new GameObject();
		Image img = go.AddComponent<Image> ();
		// Size and url are applied before parenting; setLocation comes after, so x,y is relative
		// to p.
		img.setSize (width, height);
		img.Url = url;
		go.name = "img";
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		
		
		img.setLocation (x, y , 0);
		return img;
	}
	
	/// <summary>
	/// Identical to createImage except the GameObject name can be chosen.
	/// </summary>
	public static Image createImageforboss(GameObject p , string url , int x= 0,int y=0 ,int width = 50, int height = 50,string name = "img") {
		GameObject go = new GameObject();
		Image img = go.AddComponent<Image> ();
		img.setSize (width, height);
		img.Url = url;
		go.name = name;
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		
		
		img.setLocation (x, y , 0);
		return img;
	}
	
	public static UIAtlasImage createUIAtlasImage(GameObject p , string url , int x= 0,int y=0 ,int width = 50, int height = 50) {
		GameObject go = new GameObject();
		UIAtlasImage img = go.AddComponent<UIAtlasImage> ();
		img.setSize (width, height);
		img.Url = url;
		go.name = "UIAtlasImage";
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		
		
		img.setLocation (x, y , 0);
		return img;
	}
	
	public static UISlicedSprite createImageGrid(GameObject p ,float x =0 , float y = 0)
	{
		GameObject go = new GameObject();
		UISlicedSprite box = go.AddComponent<UISlicedSprite>();
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		go.name = "imageBg";
		go.transform.localScale = Vector3.one;
		box.atlas =MyUISettings.atlas;
		// Uses the "single_grid" sprite from the main atlas, scaled on x and y by
		// PackUtil.packBgSize before MakePixelPerfect runs.
		box.spriteName = "single_grid";
		box.transform.localScale = new Vector3(PackUtil.packBgSize , PackUtil.packBgSize , 0);
		go.transform.localPosition = new Vector3 (x,y , 0) ;
		box.MakePixelPerfect();

		return box;
	}
	
	public static RotationModel createRotationModel(GameObject parent, string url, int x = 0, int y = 0, int z = 0, UIEventListener.VoidDelegate loadFinishCallback = null)
	{
		GameObject go = UICreate.createGameObject(parent);
		RotationModel model = go.AddComponent<RotationModel>();
		// The load callback is assigned before ChangeModel starts the model change, then the model
		// is positioned.
		model.loadFinishCallback = loadFinishCallback;
		model.ChangeModel(url, false);
		model.SetLocation(x, y, z);
		return model;
	}
	
	public static UISlicedSprite createMoneyIcon (GameObject p , int type , float x = 0 , float y = 0 , float z = -0.01f , int depth = 0)
	{ 
	
		GameObject go = createGameObject(p , x , y , z);
		UISlicedSprite sprite = go.AddComponent<UISlicedSprite>();
		go.name = "moneyIcon";
		sprite.atlas = MyUISettings.atlas;
		// The sprite name is built from the type. Example: type 2 selects "money_2" in the main
		// atlas, sized to its native pixels.
		sprite.spriteName = "money_"+type;
		sprite.MakePixelPerfect();
		sprite.depth = depth;
		return sprite;
	}
	
	public static ScrollContainer createScrollContainer(GameObject p)
	{
		GameObject go = new GameObject();
		ScrollContainer container = go.AddComponent<ScrollContainer>();
		go.name = "container";
		
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		return container;
	}
	
	public static GameObject createGameObject(GameObject p , float x = 0 , float y = 0 , float z = 0)
	{
		// Every object made here is a clone of the "testGameObject" resource rather than an empty
		// GameObject.
		GameObject go = UnityEngine.Object.Instantiate(Resources.Load("testGameObject")) as GameObject;
		go.name = "gameObject";
		// A null parent is allowed: the clone stays at scene root and keeps its own layer.
		// createFunctionOpen relies on this.
		if (p != null)
		{
			go.layer = p.layer;
			go.transform.parent = p.transform;
		}
		
		// Rotation, scale and position are reset after parenting, so x, y, z are local to p.
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = new Vector3(x , y , z);
		return go;
	}

	// w*h 的矩形区域 (空的 UIWidget), 放一组子控件
	public static GameObject createRect(GameObject p , float x , float y , int w , int h)
	{
		GameObject go = createGameObject(p , x , y);
		// The empty UIWidget gives the group a w×h size that layout and anchoring code can read.
		go.AddComponent<UIWidget>().SetDimensions(w , h);
		return go;
	}

	// 功能开启的提示红点, 不挂父节点 (由调用者放)
	public static GameObject createFunctionOpen(int depth)
	{
		// Passing null produces an unparented red dot whose atlas is found by createUISprite's
		// search.
		UISprite sprite = createUISprite(null , "hongdian");
		sprite.depth = depth;
		return sprite.gameObject;
	}
	
	public static CustomButton createCustomButton(GameObject p , string btnName ,string normalPath ,string clickPath = "" , string disablePath = "" ,int x = 0, int y = 0 
		                                     , int width= 50 , int height = 50)
	{
		GameObject go = new GameObject();
		CustomButton btn = go.AddComponent<CustomButton>();
		// Size, sprite names and location are configured before the button is parented.
		btn.setSize(width , height);
		btn.setSpriteName(normalPath,clickPath,disablePath);
		btn.setLocation(x, y , 0);
		
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		
		btn.name = btnName;
		
		return btn;
	}
	
	public static CustomInlayButton createCustomInlayButton(GameObject p , string btnName ,string normalPath ,string clickPath = "" , string disablePath = "", int x = 0, int y = 0,UIEventListener.VoidDelegate onClick = null ,string atlasName = "MyUISettings",bool neesBold = false)
	{
		GameObject go = new GameObject();
		CustomInlayButton btn = go.AddComponent<CustomInlayButton>();
		// The bold flag is set before setSpriteName. atlasName is passed as a string, defaulting
		// to "MyUISettings".
		btn.needBold = neesBold;
		btn.setSpriteName(normalPath ,clickPath ,disablePath ,atlasName);
		btn.setLocation(x, y, -10);
		
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		
		btn.name = btnName;
		
		if(onClick!=null){
			btn.onClick = onClick;
		}
		
		return btn;
	}
	
	/**
	 * 创建drageBarBox
	 */
	public static PropertyBar CreatePropertyBar(GameObject parent , int x , int y)
	{
		// A thin wrapper over create<T>.
		PropertyBar progress = create <PropertyBar> (parent , x , y);
		return progress;
	}
	
	public static NumTextInput CreateNumTextInput(GameObject p , string name , int w, int h , int x , int y, VoidCallback confirmCallBack = null, bool isPWd = false)
	{
		GameObject go = new GameObject();
		NumTextInput input = go.AddComponent<NumTextInput> ();
		input.setSize (w, h);
		input.setLocation (x ,y);
		input.confirmCallBack = confirmCallBack;
		go.name = name;
		go.layer = p.layer;
		go.transform.parent = p.transform;

		// The password flag is set last, after parenting.
		input.isPassWard = isPWd;
		return input;
	}

	public static NumTextInput CreateNumTextInput_Btn(GameObject p ,  int w, int x , int y, 
	                                                    int maxNumber = 100 , 
	                                                    string name = "NumTextInput", VoidCallback confirmCallBack = null, bool showMaxBtn = false)
	{
		GameObject go = new GameObject();
		NumTextInput input = go.AddComponent<NumTextInput> ();
		// Height is fixed at 40 and showBtn is always switched on; maxNumber is set before
		// setSize.
		input.maxNumber = maxNumber;
		input.setSize (w, 40);
		input.setLocation (x ,y);
		input.confirmCallBack = confirmCallBack;
		go.name = name;
		go.layer = p.layer;
		go.transform.parent = p.transform;
		
		input.showMaxBtn = showMaxBtn;
		input.showBtn = true;
		
		return input;
	}
	
	public static Auction_NumTextInput CreateStringTextInput(GameObject p , string name , int w, int h , int x , int y, VoidCallback confirmCallBack = null , string str = "0")
	{
		GameObject go = new GameObject();
		Auction_NumTextInput input = go.AddComponent<Auction_NumTextInput> ();
		// initMsg is static, so this text is shared by every Auction_NumTextInput rather than
		// stored on this instance, and it is set before setSize.
		Auction_NumTextInput.initMsg = str;
		input.setSize (w, h);
		input.setLocation (x ,y);
		input.confirmCallBack = confirmCallBack;
		go.name = name;
		go.layer = p.layer;
		go.transform.parent = p.transform;
        return input;
	}
	
	public static TimeCountDown CreateTimeCountDowm(GameObject p, string name ,  int time , 
	                                                    int x = 0 , int y = 0, int type = 1 , 
	                                                    int fontSize = 20 , TimeEndCallback timecallCallback = null)
	{
		
		// Built at the local origin; setLocation then moves it to x,y. The font size is assigned
		// before Init receives the time, display type and end callback.
		GameObject go = createGameObject(p , 0 , 0, 0 );
		TimeCountDown timeCountDown = go.AddComponent<TimeCountDown>();
		timeCountDown.setLocation(x,y);
		timeCountDown.m_fontSize = fontSize;
		timeCountDown.Init(time, type , timecallCallback);
		go.name = name;
		go.layer = p.layer;
		go.transform.parent = p.transform;
		return timeCountDown;
	}
	
	/// <summary>
	/// Shared base of many factories: a parented template clone at x,y,z with one component of type
	/// T added.
	/// </summary>
	public static T create<T>(GameObject p , float x = 0 , float y = 0 , float z = 0 ) where T : Component
	{
		GameObject go = createGameObject(p , x , y , z);
		T t = go.AddComponent<T>();
		
		return t;
	}

	/// <summary>
	/// 音量控制
	/// </summary>
	/// <returns>The volume.</returns>
	/// <param name="p">P.</param>
	/// <param name="name">Name.</param>
	/// <param name="x">The x coordinate.</param>
	/// <param name="y">The y coordinate.</param>
	/// <param name="z">The z coordinate.</param>
	public static VolumeSlider CreateVolume (GameObject p,string lab,string name = "Volume", float x = 0 , float y = 0 , float z = 0 )
	{
		// The object is named by the name argument and parented without copying p's layer; lab
		// becomes the slider text.
		GameObject go = new GameObject(name);
		go.transform.parent = p.transform;
		VolumeSlider volume = go.AddComponent<VolumeSlider>();
		volume.SetText(lab);
		go.transform.localPosition = new Vector3(x, y, z );
		go.transform.localScale = Vector3.one;

		return volume;
	}
	/// <summary>
	/// 声音效果创建
	/// </summary>
	public static SoundEffect_button CreateSoundEffect_Icon(GameObject p,string name="Sound_Effect", float x = 0 , float y = 0 , float z = 0)
	{
	
		// Same pattern as CreateVolume, with no text.
		GameObject go =new GameObject(name);
		go.transform.parent = p.transform;

		SoundEffect_button btn = go.AddComponent<SoundEffect_button>();

		go.transform.localPosition = new Vector3(x, y, z );
		go.transform.localScale = Vector3.one;

		return btn;
	}

	public static UILabel CreateTipLabel (GameObject p , string text , int x , int y)
	{
		// Uses createLabel at its default 100×30 box, then enlarges the font to 24 and adds 1
		// pixel of letter spacing.
		UILabel tilLabel = UICreate.createLabel(p , text , x, y);
		tilLabel.fontSize = 24;
		tilLabel.spacingX = 1;
        // The box is resized to the measured text at the new font size, plus 5 pixels of width.
        // Convert.ToInt32 rounds to nearest: printed size 96.4×24 gives 101×24.
        tilLabel.SetDimensions((System.Convert.ToInt32(tilLabel.printedSize.x))+5, System.Convert.ToInt32(tilLabel.printedSize.y));

		tilLabel.text = text;
		tilLabel.applyGradient = true;
        tilLabel.pivot = UIWidget.Pivot.Center;
		tilLabel.name = "tipLabel";
		// Outline reuses the half-pixel dark grey distance and colour left by addlabelShadow
		// inside createLabel.
		tilLabel.effectStyle = UILabel.Effect.Outline;
		tilLabel.gradientTop = new Color (1 , 0.9f , 0.8f);
		tilLabel.gradientBottom = new Color (1 , 0.7f , 0 );
		// Vector3(x, y) has z 0. The label is re-placed because the pivot just changed to Center.
		tilLabel.transform.localPosition = new Vector3 (x , y ) ;
		
		return tilLabel;
	}

	public static AtlasButton createAtlasBtn(GameObject p,string url,string text,float x, float y,int w, int h)
	{
		GameObject go = UICreate.createGameObject (p);
		// The button is pushed to z -1 before the component is added; text is set first, then
		// size, then url.
		go.transform.localPosition = new Vector3 (x, y, -1);
		AtlasButton btn = go.AddComponent <AtlasButton> ();
		btn.SetText(text);
		btn.setSize (w, h);
		btn.Url = url;
		return btn;
	}								
	
	public static ThingBlood createThingBlood(GameObject go , int x=0, int y=0)
	{
		// Reuses a pooled instance when one is available. A pooled one is reparented to go and
		// removed from the pool's records; x and y are applied only to a newly created one.
		ThingBlood _thingBlood =PoolManager.getFromPool<ThingBlood>();
		if(_thingBlood == null)
		{
			_thingBlood = UICreate.create <ThingBlood>(go , x, y);
		}else
		{
			_thingBlood.transform.parent=go.transform;
			PoolManager.removeOne<ThingBlood>(_thingBlood);
		}
		return _thingBlood;
	}
	
	public static FightNumberEffect createByType(GameObject go,int x =0, int y=0)
	{
		// A pooled effect is only removed from the pool here; it is not reparented, and go, x and
		// y are used only when a new one is created.
		FightNumberEffect effect =PoolManager.getFromPool<FightNumberEffect>();
		if (effect == null)
		{
			effect = UICreate.create<FightNumberEffect> (go , x, y);
		}else{
			
			PoolManager.removeOne<FightNumberEffect>(effect);
		}
		return effect;
	}
	
	public static bool destroyByType<T>(MonoBehaviour p , bool activeType = true)
	{
		System.Type backType = typeof (T);
		// The return value tells the caller whether the object went back to the pool (true) or was
		// destroyed (false).
		if (PoolManager.returnToPool<T>(p))
		{
			// With activeType the object is detached to scene root and deactivated; otherwise it
			// stays under its parent and is hidden through GoUtil.HideGo.
			if (activeType)
			{
				p.transform.parent = null;
				p.gameObject.SetActive(false);
			}else{
				
				GoUtil.HideGo(p.gameObject, false);	
			}
			return true;
		}else
		{
			UnityEngine.Object.Destroy(p.gameObject);
			p = null;
			return false;
		}
	}
	
	public static UIFilledSprite createUIFilledSprite(GameObject p, string spriteName, float x = 0, float y = 0, UIEventListener.VoidDelegate onClick = null, UIAtlas atlas = null)
	{
		// The atlas is chosen with the same first-match order as createUISprite. Unlike
		// createUISprite, the lookup below is not wrapped in try/catch, so an exception raised
		// there reaches the caller.
		if(atlas == null)
		{
			if(MyUISettings.atlas.GetSprite(spriteName) != null)
				atlas = MyUISettings.atlas;
			else if(MyUISettings.atlas2.GetSprite(spriteName) != null)
				atlas = MyUISettings.atlas2;
			else if(MyUISettings.atlas3.GetSprite(spriteName) != null)
				atlas = MyUISettings.atlas3;
			else if(MyUISettings.atlas4.GetSprite(spriteName) != null)
				atlas = MyUISettings.atlas4;
		}
		
		UISpriteData spriteInfo = atlas.GetSprite(spriteName);
		
		GameObject go = createGameObject(p ,x , y);
		UIFilledSprite sprite = go.AddComponent<UIFilledSprite>();
		// The sprite is always of Filled type and always named "UIFilledSprite", regardless of
		// spriteName.
		sprite.type = UISprite.Type.Filled;
		sprite.depth = 0;
		sprite.name = "UIFilledSprite";
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		sprite.MakePixelPerfect();
		if(onClick != null)
		{
			UIEventListener  listener = UIEventListener.Get(sprite.gameObject);
			listener.onClick = onClick;
			BoxCollider collider = sprite.gameObject.AddComponent<BoxCollider>();
			collider.size = new Vector3(sprite.width , sprite.height,0);
			sprite.autoResizeBoxCollider = true;
		}
		return sprite;
	}
	
	public static UISlicedSprite createSlicedSprite(GameObject p ,string spriteName , UIAtlas atlas , float x = 0, float y = 0 ,float z =-0.01f , int depth = 0)
	{
		// The atlas is supplied by the caller, so there is no lookup. The sprite takes native
		// size, and depth defaults to 0.
		GameObject go = createGameObject(p , x , y, z);
		UISlicedSprite bg = go.AddComponent<UISlicedSprite>();
		bg.atlas = atlas;
		bg.spriteName = spriteName;
		bg.MakePixelPerfect();
		bg.transform.localPosition = new Vector3(x , y ,z);
		bg.depth = depth;
		return bg ;
	}
	
	public static UISlicedSprite createUISlicedSprite(GameObject p ,string spriteName , UIAtlas atlas , float x = 0, float y = 0 ,float z =-0.01f , int depth = 0)
	{
		// Same steps as createSlicedSprite.
		GameObject go = createGameObject(p , x , y, z);
		UISlicedSprite bg = go.AddComponent<UISlicedSprite>();
		bg.atlas = atlas;
		bg.spriteName = spriteName;
		bg.MakePixelPerfect();
		bg.transform.localPosition = new Vector3(x , y ,z);
		bg.depth = depth;
		return bg ;
	}
	
	public static InlayButtonForAIFuBen createInlayButton(GameObject p , string btnName ,string normalPath ,string clickPath ,string disablePath , float x, float y,float z,UIEventListener.VoidDelegate onClick = null ,string atlasName = "MyUISettings", float scaleValue= 1)
	{
		GameObject go = new GameObject();
		InlayButtonForAIFuBen btn = go.AddComponent<InlayButtonForAIFuBen>();
		// Bold is always on here. The scale is uniform on x and y with z kept at 1, applied before
		// setSpriteName.
		btn.needBold = true;
		btn.setScale(new Vector3(scaleValue, scaleValue, 1));
		btn.setSpriteName(normalPath ,clickPath ,disablePath ,atlasName);
		btn.setLocation(x , y , z );
		
		go.layer = p.layer;
		go.transform.parent = p.transform ;
		
		btn.name = btnName;
		if(onClick!=null){
			btn.onClick = onClick;
		}
		return btn;
	}
	
	
	/// <summary>
	/// VIP等级图片
	/// </summary>
	public static  VIPSprite CreateVIPSprite(GameObject p,int vipType,float x,float y, int w = 1, int h = 1)
	{
		// The sprite is placed at x,y with z 0 and sized by SetSize, where 1×1 is the default.
		GameObject go = createGameObject (p, 0, 0, 0);
		go.transform.parent = p.transform;
		VIPSprite vipSp = go.AddComponent<VIPSprite>();
		vipSp.transform.localPosition = new Vector3(x, y);
		vipSp.name = "vipSprite";
		vipSp.SetSize(w,h);
		return vipSp;
	}
	
	
	public static PopupList CreatePopupList(GameObject p , List<object> items , int x , int y , int z = 10 )
	{
		// The GameObject starts at x,y with z 0, then SetLocation applies x,y and the z argument,
		// which defaults to 10.
		GameObject go = createGameObject(p , x , y , 0 );
		PopupList popuList = go.AddComponent<PopupList>();
		popuList.SetLocation(x,y,z);
		popuList.itemsList = items;
		go.name = "PopupList";
		return popuList;
	}
	
	public static GameObject initDragPanel(Transform parent,string name,Vector4 verVector4,int depth , bool  isRestrict=true , UIScrollView.OnDragFinished onDragEnd = null , UIScrollView.Movement movement = UIScrollView.Movement.Vertical)
	{
		GameObject uiRoot = new GameObject();
		uiRoot.name="DragPanel";
		uiRoot.transform.parent = parent;
		uiRoot.transform.localPosition = new Vector3(0 ,0 ,0);
		uiRoot.transform.localScale = Vector3.one;
		
		// NGUI's UIScrollView requires a UIPanel, so adding it also adds the panel that
		// GetComponent fetches on the next line.
		UIScrollView   scrollView = uiRoot.AddComponent<UIScrollView>();
		UIPanel panel = uiRoot.GetComponent<UIPanel>();
		scrollView.restrictWithinPanel = false;
		// Soft clipping fades content over 4 pixels at the edges. baseClipRegion holds the clip
		// centre in x,y and its width and height in z,w.
		panel.clipping = UIDrawCall.Clipping.SoftClip;
		panel.clipOffset = new Vector2(0, 0);
		panel.clipSoftness = new Vector2(4, 4);
		panel.baseClipRegion = verVector4;
		panel.depth = depth + 2;
		scrollView.movement = movement;
		scrollView.contentPivot = UIWidget.Pivot.Bottom;
		// Dragging is disabled while the content fits inside the clip region. restrictWithinPanel
		// ends up as isRestrict, since that assignment comes after the earlier false.
		scrollView.disableDragIfFits = true;
		scrollView.restrictWithinPanel= isRestrict;
		scrollView.onDragFinished = onDragEnd;
		
		// Only the GameObject is returned; callers reach the scroll view and panel through
		// GetComponent.
		return uiRoot;
	}

	public static HoldOnTipsButton CreateHoldOnTipsButton(GameObject parent,string url,float x,float y,HoldOnTipsButton.VoidDelegate onHoldOn = null)
	{
		HoldOnTipsButton tipsButton = create<HoldOnTipsButton>(parent,x,y);
		// The hold callback is replaced only when given, and a null or empty url leaves the
		// component's own Url untouched.
		if(onHoldOn != null)
			tipsButton.onHoldOn = onHoldOn;
		if(!string.IsNullOrEmpty(url))
			tipsButton.Url = url;
		return tipsButton;
	}
	
}
