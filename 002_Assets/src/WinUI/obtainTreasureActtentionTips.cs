/*
 * Shows a small notice dialog. OnStart sets its depth and then builds a titled window with a
 * wrapped description and an OK button that destroys the dialog.
 */
using UnityEngine;
    public class obtainTreasureActtentionTips:SubWindow
    {
        private Button btnOK;

        protected override void OnStart()
        {
            // z is assigned before base.OnStart is called.
            z = -550;
            base.OnStart();
            initUI();
            
        }
        private void initUI()
        {
            this.updateReaderQ(3510);
            abt = LanUtil.getValue(115037);
            setSize(400,210);
            UILabel labelDesc = UICreate.createLabelType(this.gameObject,"", 101, 0, 0, 1, 1, 20);
            labelDesc.pivot = UIWidget.Pivot.Left;
            labelDesc.transform.localPosition = new Vector3(15, -58);
            labelDesc.SetDimensions(360, 80);
            // ResizeHeight lets the label grow taller for longer text while its width stays at
            // 360.
            labelDesc.overflowMethod = UILabel.Overflow.ResizeHeight;
            labelDesc.text = LanUtil.getValue(115038);
            labelDesc.spacingY = 9;
            // The button is created under content, while the label is created on the window's own
            // object.
            btnOK = UICreate.createButton(content,LanUtil.getValue(310108),200,-102,154, 56, 28);
            btnOK.gameObject.name = "BtnOK";
			btnOK.setDepth(2);
			btnOK.onClick = ClickOK;
			btnOK.styleName = "ButtonOrange";
        }
        public void ClickOK(GameObject go)
        {
            this.destroy();
        }
    }
