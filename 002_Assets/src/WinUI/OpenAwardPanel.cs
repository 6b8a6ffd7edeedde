/*
 * Shows a modal reward popup. OnStart builds a dimmed full-screen backdrop that catches clicks, a
 * framed box, a title label and one button that destroys the window. SetRewardsInfo then lays the
 * reward items out as icons in a grid four columns wide. Items that resolve to a ToolVO show their
 * name and count; any other item gets a generic icon with a background and its count.
 */
using System;
using System.Collections.Generic;
using Proto;
using UnityEngine;
using AssemblyCSharp;
    public class OpenAwardPanel:Window
    {
        private Button _button = null;
        protected override void OnStart()
        {
            base.OnStart();
            InitUI();
        }

        private void InitUI()
        {  
            // The parent must carry a UIPanel. Its render queue is fixed to start at 3200, so the
            // popup draws over panels with lower queues.
            UIPanel nguiPanel = transform.parent.GetComponent<UIPanel>();
            nguiPanel.renderQueue = UIPanel.RenderQueue.StartAt; nguiPanel.startingRenderQueue = 3200;
            btnClose.gameObject.SetActive(false);
            abu.gameObject.SetActive(false);
            UISprite spBg = UICreate.createUISprite(this.gameObject, "black_bg", 0, 0);
            spBg.pivot = UIWidget.Pivot.Center;
            // The backdrop is 100 units larger than the screen in each direction, so it still
            // covers the edges, and its same-sized collider takes clicks meant for the UI beneath.
            spBg.SetDimensions((int)GlobalVar.fullScreenWidth + 100, (int)GlobalVar.fullScreenHeight + 100);
            spBg.depth = -5;
            // A near-black tint at alpha 0.2 only dims the screen.
            spBg.color = new Color(0.01f, 0f, 0f, 1f);
            spBg.alpha = 0.2f;
            BoxCollider bcSpBg = spBg.gameObject.AddComponent<BoxCollider>();
            bcSpBg.size = new Vector3((int)GlobalVar.fullScreenWidth + 100, (int)GlobalVar.fullScreenHeight + 100, 0);

            UISprite spCellbg = UICreate.createUISprite(this.gameObject, "cellbg1", 0, 0);
            spCellbg.SetDimensions(550, 370, 1);
            spCellbg.depth = -4;
            spCellbg.type = UISprite.Type.Sliced;
            BoxCollider bcSpCellbg = abu.gameObject.AddComponent<BoxCollider>();
            bcSpCellbg.size = new Vector3(550, 370, 1);

            UISprite spDefaultBaseboard = UICreate.createUISprite(this.gameObject, "defaultBaseboard3", 0, 0);
            spDefaultBaseboard.SetDimensions(510, 265, 1);
            spDefaultBaseboard.depth = -3;

            UILabel readyLabel = UICreate.createLabel(this.gameObject, LanUtil.getValue(107552), -93, 155, 100, 30, 20);
            readyLabel.effectStyle = UILabel.Effect.Outline;
            readyLabel.alignment = NGUIText.Alignment.Center;
            readyLabel.effectDistance = new Vector2(0.6f, 0.6f);
            readyLabel.color = new Color(0, 255/255f, 0);
            readyLabel.depth = -2;

            _button = UICreate.createButton(this.gameObject, LanUtil.getValue(11), 0, -155, 90, 40, 28);
            _button.effectStyle(UILabel.Effect.Outline,new Color(96/255f,36/255f,0f,255/255f));
            _button.onClick = OnButtonClick;
            _button.setDepth(-2);
            // Invoke finds delay by its name string, so renaming that method silently stops the
            // move to z -200.
            Invoke("delay", 0.05f);
        }

        void delay() {
            transform.localPosition = new Vector3(0, 0, -200);

        }

        private void OnButtonClick(GameObject go)
        {
            this.destroy();
        }

        public void SetRewardsInfo(List<ProtoItem> itemList)
        {
            // A null list leaves the frame empty, just as an empty list does.
            if(itemList == null)
                return;
            // col and row give the grid cell for the next item.
            int col = 0;
            int row = 0;
            foreach (ProtoItem info in itemList)
            {
                ToolVO itemVO = MoreUtil.PackVo(info.id.ToString());
                ToolImage toolImage = UICreate.create<ToolImage>(gameObject, 0, 0, 0);
                toolImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
                toolImage.cellType = PackConfig.cellClickType.DEFAULT;
                if (itemVO != null)
                {
                    itemVO.counts = info.amount;
                    itemVO.bind = info.bind;
                    toolImage.Value = itemVO;
                    UILabel labelName = UICreate.createLabel(toolImage.gameObject, itemVO.name, -35, -43, 100, 30, 20);
                    labelName.color = new Color(6 / 255f, 250 / 255f, 6 / 255f);
                    labelName.effectStyle = UILabel.Effect.Outline;
                }
                else
                {
                    // Used when MoreUtil.PackVo returns no entry for the item id, so only the
                    // amount is shown.
                    toolImage.Url = UrlManager.ModuleAtlasPath("toolIcon", "6");
                    toolImage.counts = info.amount;
                    toolImage.showItemCount = true;
                    // The background object is built by hand and put under the icon at its origin
                    // with unit scale.
                    GameObject bgObj = new GameObject();
                    UIAtlasSimpleBg bgImage = bgObj.AddComponent<UIAtlasSimpleBg>();
                    bgObj.name = "bgImage";
                    bgObj.layer = toolImage.gameObject.layer;
                    bgObj.transform.localScale = Vector3.one;
                    bgObj.transform.localPosition = Vector3.zero;
                    bgImage.transform.parent = toolImage.gameObject.transform;
                    bgImage.setSize(PackUtil.packBgSize, PackUtil.packBgSize);
                    bgImage.Url = UrlManager.ModuleAtlasPath("toolIcon", "toolBG_3");
                    bgImage.transform.localScale = Vector3.one;
                    bgImage.transform.localPosition = Vector3.zero;
                    bgImage.depth = -2;
                    bgImage.gameObject.SetActive(true);
                }
                toolImage.setPackImageDepth(-2);
                // Cells are 126 wide and 95 high, starting at (-190, 90). The fifth item (col 0,
                // row 1) lands at (-190, -5), and the sixth lands at (-64, -5).
                toolImage.setLocation(-190 + col*126, 90 + row*-95, 0);            
                toolImage.setDepth(-2);
                col++;
                // After four columns the layout wraps to the next row, and the number of rows has
                // no limit.
                if (col == 4)
                {
                    col = 0;
                    row++;
                }
            }
        }
    }
