/*
 * Draws one entry of the panic-buying list: background, labels for stock left, original price,
 * current price and remaining buy times, and a clickable buy label. setData refreshes the labels
 * from a ProtoPanicItem on every call. It creates the item icon and name only on the first call.
 * onBuy fills the icon's ToolVO with mall data for a single unit at the entry's current price.
 */
using UnityEngine;
using AssemblyCSharp;
using Proto;



    public class PanicBuyingCell:DragListCell
    {
        private UILabel lblName;
        private UILabel lblLeft;
        private UILabel lblPrice1;
        private UILabel lblPrice2;
        private UILabel lblNum;
        private ToolImage img;

        protected override void createChildren()
        {
            base.createChildren();
            UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("panicBuying", "cell_bg"), 0, 0, 1, 1, 0);
            UISprite blood = UICreate.createUISprite(gameObject, "Guaiwu_blood", -6, -34);
            blood.SetDimensions(110, 4);
            blood.transform.Rotate(new Vector3(0, 0, -10));
            blood.depth = 3;

            lblName = UICreate.createBlackLabel(gameObject, "", -45, 145, 100, 30, 20);
            lblName.color = new Color(0.5607843f, 0.1843137f, 0.6705883f);
            lblName.fontSize = 22;
            // This Color32 replaces the colour set on the line above, and the gradient below then
            // tints it from red to black.
            lblName.color = new Color32(210, 17, 17, 255);
            lblName.applyGradient = true;
            lblName.gradientTop = Color.red;
            lblName.gradientBottom = Color.black;

            lblLeft = UICreate.createBlackLabel(gameObject, "", -51, 98, 150, 30, 20);
            lblLeft.color = new Color(1, 0.9686275f, 0.6f);
            lblLeft.fontSize = 22;

            lblPrice1 = UICreate.createNormalLabel(gameObject, "", -55, -25, 150, 30, 20);
            lblPrice2 = UICreate.createNormalLabel(gameObject, "", -55, -51, 150, 30, 20);
            lblNum = UICreate.createNormalLabel(gameObject, "", -55, -77, 100, 30, 20);

            UILabel lblBuy = UICreate.createNormalLabel(gameObject, LanUtil.getValue(110358), -19, -125, 100, 30, 20);
            lblBuy.depth = 1;
            // The label gets a 150x50 collider so the whole button area receives the click, not
            // only the text.
            BoxCollider box = lblBuy.gameObject.AddComponent<BoxCollider>();
            box.size = new Vector3(150, 50, 0);
            box.center = new Vector3(22, -7.8f);
            UIEventListener.Get(lblBuy.gameObject).onClick = onBuy;

        }

        /// <summary>
        /// Assumes v is a ProtoPanicItem; the labels use its fields directly.
        /// </summary>
        protected override void setData(object v)
        {
            ProtoPanicItem msg = v as ProtoPanicItem;

            lblLeft.text = string.Format(LanUtil.getValue(110359), msg.left_amount);
            lblPrice1.text = LanUtil.getValue("101918") + msg.org_price;
            lblPrice2.text = LanUtil.getValue("101919") + msg.price;
            lblNum.text = LanUtil.getValue("101920") + msg.left_buy_times;

            // The icon is built once per cell. Later calls update only the labels, so the icon and
            // name keep the first item shown in this cell.
            if (img != null)
                return;
            img = UICreate.create<ToolImage>(gameObject, 0, 34, 0);
            img.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            img.cellType = PackConfig.cellClickType.DEFAULT;
            ToolVO vo = new ToolVO();
            // The new ToolVO made above is replaced by the one PackVo builds from the item id.
            vo = MoreUtil.PackVo(msg.item_id.ToString());
            vo.bind = msg.item_bind;
            img.showItemCount = false;
            img.Value = vo;
            img.setPackImageDepth(2);
            img.setLocation(0, 25);

            lblName.text = vo.name;

        }

        /// <summary>
        /// Works on the ToolVO held by the icon: the count is fixed at 1, the panic-panel flag is
        /// set, money_type is 3 and the price is the entry's current price.
        /// </summary>
        void onBuy(GameObject g)
        {
            ToolVO vo=img.Value as ToolVO;
            vo.counts=1;
            vo.mallData=new MallItemVO();
            vo.mallData.isPanicPanel = true;
            vo.mallData.money_type=3;
            vo.mallData.curr_price =(data as ProtoPanicItem).price ;
        }
    }
