/*
 * Builds a single mall gift window: a SubWindow with a draggable board, a total label and a give
 * button, which shows one chosen ToolVO and tracks who will receive it. getInstance creates the
 * hosting GameObject once. OnStart registers the mediator, which then calls setTotalPrice and
 * setTargetName when notifications arrive. showWindow stores the item and attaches its icon a
 * tenth of a second later. destroy removes the extra objects, releases the button atlas and
 * unregisters the mediator. The recipient checks show a notice whenever the picked or typed name
 * is not among the player's friends.
 */
using AssemblyCSharp;

public class MallGivePresentWindow : SubWindow {
    private static MallGivePresentWindow instance;
    private MallGivePresentMediator mediator;
    private UISprite bgImage;
    private ToolImage itemImage;
    private UISlicedSprite itemBg;
    private UISprite cutoffRule;
    private UILabel itemNameText;
    private TextInput nameInput;
    private UILabel isFriendText;
    private Button friendBtn;
    private NumTextInput numInput;
    private UILabel costTotalPriceText;
    private UILabel restPriceText;
    private UISlicedSprite moneyIcon;
    private ToolVO data;
    private UILabel priceLabel;
    private UILabel numLabel;
    private UILabel totalLabel;
    private DragList dragList;
    private UISprite contentBG1;

   /// <summary>
   /// Grid inside the drag list; OnLaterStart sets it to one child per line with 50-unit rows, so
   /// rows stack vertically.
   /// </summary>
   public UnityEngine.GameObject goodsBG;


   protected override void OnStart()
   {
      
      mediator = new MallGivePresentMediator(this);
      AppFacade.getInstance().RegisterMediator(mediator);

      initUI();
   }
   /// <summary>
   /// Relies on OnLaterStart having run, because totalLabel is only assigned there.
   /// </summary>
   public override void destroy()
   {
      
      if (frameGo != null)
      {
         UnityEngine.Object.Destroy(frameGo.gameObject);
      }
      if (totalLabel.parent != null)
      {
         UnityEngine.Object.Destroy(totalLabel.parent.gameObject);
      }
      
      // Releases the atlas that the give button loads in OnLaterStart.
      LoadManager.getInstance().removeResource(UrlManager.ModelPath("iconantlas1", "uiatlas"));
      // Unregistering stops the mediator from calling back into a window that is being destroyed.
      AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
      base.destroy();
   }

   System.Collections.IEnumerator initUI()
   {
      yield return new UnityEngine.WaitForSeconds(0.1f);
   }

   /// <summary>
   /// Lays out the window after the base class has created frame, bg, content and the title
   /// widgets.
   /// </summary>
   protected override void OnLaterStart()
   {
      base.OnLaterStart();
      setCloseBtnDepth(getParentDepth() + 2);
      if (btnClose != null && btnClose.gameObject.activeSelf)
      {
         NewBieUtil.closeBtn = btnClose;
      }
      titlenameUILabel.text = this.abt;
      bool b1 = string.IsNullOrEmpty(titleRes);
      bool b2 = string.IsNullOrEmpty(abt);
      // The title sprite is hidden only when both titleRes and abt are empty. For example,
      // titleRes "" with abt "x" keeps it visible.
      bool b3 = b1 && b2;
      titleSprite.gameObject.SetActive(!b3);
      // The frame's "titleSprite" child is forced active and resized so the heading label created
      // under it can display.
      UnityEngine.GameObject titleResGo = frameGo.transform.FindChild("titleSprite").gameObject;
   
      titleResGo.SetActive(true);
      UISprite sprite = titleResGo.GetComponent<UISprite>();
      sprite.width = 492;
      sprite.height = 56;
      titleResGo.transform.localPosition = new UnityEngine.Vector2(0, 202);
      btnClose.setLocation(210, 210, -10);
      content.transform.localPosition = new UnityEngine.Vector2(0, 0);
   
      bg.rawPivot = UIWidget.Pivot.Center;
      bg.transform.localPosition = new UnityEngine.Vector2(0, -8);
    
      UILabel headTitle = UICreate.createColorLabel(sprite.gameObject, LanUtil.getValue(310586), 0, 0, 100, 30, 20);
      headTitle.rawPivot = UIWidget.Pivot.Center;
      headTitle.fontSize = 30;
      headTitle.gradientTop = UnityEngine.Color.white;
      headTitle.gradientBottom = UnityEngine.Color.cyan;
      bg.width = 490;
      bg.height = 375;
      UISprite board = UICreate.createUISprite(content, "board9", 0, 40);
         board.width = 460;
         board.height = 250;
      dragList = new DragList(bg.gameObject, new UnityEngine.Vector4(0, 0, 430, 300), DragList.Horizontal, "dragList");
      dragList.isHorizontalPage = false;
      dragList.depth = this.getParentDepth() + 1;
      dragList.myDragScrollList.transform.localPosition = new UnityEngine.Vector2(0, 0);
      // Clips the list to a 440 x 240 area raised 47 units, which sits within the 460 x 250 board.
      dragList.myDragScrollList.GetComponent<UIPanel>().baseClipRegion = new UnityEngine.Vector4(0, 47, 440, 240);
      UIDraggablePanel pan = dragList.myDragScrollList.GetComponent<UIDraggablePanel>();
      // Keeps the panel draggable even when its contents fit inside the clip area.
      pan.disableDragIfFits = false;
      dragList.myDragScrollList.gameObject.AddComponent<SpringPanel>();
      goodsBG = dragList.myDragScrollList.transform.FindChild("UIGrid").gameObject;
      goodsBG.GetComponent<TileList>()._maxPerLine = 1;
      goodsBG.GetComponent<TileList>().cellWidth = 0;
      goodsBG.GetComponent<TileList>().cellHeight = 50;
      goodsBG.transform.localPosition = new UnityEngine.Vector2(0, 0);
      contentBG1 = UICreate.createUISprite(goodsBG, "board2", 0, 105);
      contentBG1.gameObject.AddComponent<UIDragPanelContents>();
      contentBG1.depth = board.depth + 1;
      contentBG1.width = 420;
      contentBG1.height = 90;
      // Trigger collider sized to the row background (420 x 90), so touches on the row reach
      // UIDragPanelContents and drag the list.
      UnityEngine.BoxCollider boxCollider = contentBG1.gameObject.AddComponent<UnityEngine.BoxCollider>();
      boxCollider.isTrigger = true;
      boxCollider.size = new UnityEngine.Vector2(contentBG1.width, contentBG1.height);
      
 
  
      StartCoroutine(initUI());

      // destroy later removes this label's parent object.
      totalLabel = UICreate.createLabel(bg.gameObject, LanUtil.getValue(310587), 0, -114, 100,30,20);
      totalLabel.rawPivot = UIWidget.Pivot.Center;
      totalLabel.transform.localPosition = new UnityEngine.Vector2(0, -114);
      CustomInlayButton giveBtn = UICreate.createCustomInlayButton(bg.gameObject, "GiveBtn", "btn3", "btn4", "", 0, -155, onBtnClick, "iconantlas1", false);
      giveBtn.setText(LanUtil.getValue(310588), false);
      giveBtn.depth = bg.depth + 1;
      giveBtn.width = 152;
      giveBtn.height = 56;
   }

   /// <summary>
   /// Opens the window first, then stores the item; setUI is called by name through Invoke, so
   /// renaming it would break the delayed call.
   /// </summary>
   public void showWindow(ToolVO Value)
   {
      show();
      data = Value;
      Invoke("setUI", 0.1f);
   }
   private void setUI()
   {
      // Attaches the item icon to the row background and shows the stored item.
      itemImage = contentBG1.gameObject.AddComponent<ToolImage>();
      itemImage.Value = data;
   }

   /// <summary>
   /// Reads the balance by currency: 3 uses gold, 1 uses copper, and any other type leaves the
   /// balance at 0. For example, with price 50, quantity 1 and gold 30, the balance stays red and
   /// the shortfall text shows 20. With gold 80, the balance turns white and the shortfall text is
   /// cleared.
   /// </summary>
   public void setTotalPrice()
   {
      double price = data.mallData.curr_price;
      double total_price = 0;
      bool isNoEnough = false;
      string totalPriceColor = "ff0000";
      switch (data.mallData.money_type)
      {
         case 3:
            total_price = PlayerData.getInstance().data.moneyData.gold;
            break;
         case 1:
            total_price = PlayerData.getInstance().data.moneyData.copper;
            break;
      }
      if (price <= total_price)
      {
         isNoEnough = true;
         totalPriceColor = "ffffff";
      }
      if (!isNoEnough)
      {
         restPriceText.text = string.Format(LanUtil.getValue("100917"), MoneyConfig.MONEY_TYPE_ARR[data.mallData.money_type], price * numInput.text - total_price);
      }
      else
      {
         restPriceText.text = "";
      }
      // Uses NGUI colour markup, for example "50/[ff0000]30[-]" with the balance in red.
      costTotalPriceText.text = (price * numInput.text).ToString() + "/[" + totalPriceColor + "]" + total_price + "[-]";
      // Icon name is built from the currency type, for example "money_3" for type 3.
      moneyIcon.spriteName = "money_" + data.mallData.money_type;
   }

   /// <summary>
   /// Expects a FriendVO. It fills the name field, closes the open friend popup and updates the
   /// not-friend notice by id.
   /// </summary>
   public void setTargetName(object data)
   {
      FriendVO friendvo = data as FriendVO;
      nameInput.setText(friendvo.name);
      FriendPopup.instance.destroy();
      checkAlertText(friendvo.id);
   }

   /// <summary>
   /// The notice is visible only when the id is not a friend.
   /// </summary>
   private void checkAlertText(long id)
   {
      if (FriendUtil.isFriend(id))
      {
         isFriendText.gameObject.SetActive(false);
      }
      else
      {
         isFriendText.gameObject.SetActive(true);
      }
   }

   /// <summary>
   /// Defers the check by 0.1 s; checkInput is called by name, so it must keep that name.
   /// </summary>
   private void onInputChange(UnityEngine.GameObject gameObject)
   {
      Invoke("checkInput", 0.1f);
   }

   /// <summary>
   /// If the list is null, the notice is left as it is. If the list is empty, the notice is shown.
   /// Otherwise the notice is hidden when a friend's name equals the input without its last
   /// character, so "Anna_" is compared as "Anna".
   /// </summary>
   private void checkInput()
   {
      bool isShow = true;
      System.Collections.Generic.List<object> eqList = PlayerData.getInstance().data.friendList.friendList;
      if (eqList == null)
      {
         return;
      }
      if (eqList.Count <= 0)
      {
         isFriendText.gameObject.SetActive(true);
         return;
      }
      int num = eqList.Count;
      string inputStr = "";
      for (int i = 0; i < num; i++)
      {
         FriendVO vo = eqList[i] as FriendVO;
         if (vo == null)
            continue;
         inputStr = nameInput.getText();
         if (vo.name == inputStr.Substring(0, inputStr.Length - 1))
         {
            isShow = false;
            break;
         }
      }
      isFriendText.gameObject.SetActive(isShow);
   }

   /// <summary>
   /// Opens the friend picker with this button's object name; a pick comes back through
   /// setTargetName, which closes the popup.
   /// </summary>
   private void onFriendClick(UnityEngine.GameObject gameObject)
   {
      FriendPopup.show(gameObject.name);
   }

   private void onBtnClick(UnityEngine.GameObject gameObject)
   {

   }

   /// <summary>
   /// The first call creates a GameObject named "MallPresentWindow" holding the window; later calls
   /// return that same component.
   /// </summary>
   public static MallGivePresentWindow getInstance()
   {
      if (instance == null)
      {
         UnityEngine.GameObject tmpObject = new UnityEngine.GameObject();
         instance = tmpObject.AddComponent<MallGivePresentWindow>();
         tmpObject.name = "MallPresentWindow";
      }
      return instance;
   }
}
