/*
 * List cell used by YungouWindow's winner list. createChildren builds a left-pivot name label and
 * a right-pivot count label, and setData fills them from a msg.TopPrizeValue; a count of 3, for
 * example, shows "X3".
 */
using UnityEngine;
using AssemblyCSharp;

public class YungouNameCell : DragListCell {

        private UIAtlasImage boadSprite;
        private object data;
        private UILabel name;
        private UILabel number;
        private msg.TopPrizeValue _TopPrizeValue;

        protected override void createChildren()
        {
            transform.localScale = UnityEngine.Vector3.one;
            onClick = onAllClick;
            base.createChildren();
            name = UICreate.createLabelType(gameObject, "", 124020, -90, 0, 1, 1, 20);
            name.pivot = UIWidget.Pivot.Left;
            name.depth = 3;
            // The position is set again after the pivot change so the label's left edge sits at x
            // -90.
            name.transform.localPosition = new Vector3(-90, 0, 0);
            number = UICreate.createLabelType(gameObject, "", 124020, 100, 0, 1, 1, 20);
            number.pivot = UIWidget.Pivot.Right;
            number.depth = 3;
            number.transform.localPosition = new Vector3(100, 0, 0);
        }

        public void onAllClick(GameObject go)
        {

        }

        override protected void setData(object v)
        {
            data = v;
            initData();
        }

        private void initData()
        {
            // Data of any other type leaves _TopPrizeValue null, and the next line then throws.
            _TopPrizeValue = data as msg.TopPrizeValue;
            name.text = _TopPrizeValue.name;
            number.text = "X" + _TopPrizeValue.count;
        }

        public override void clean()
        {
            if (boadSprite != null)
            {
                //指定释放资源映射
                boadSprite = null;
            }
            base.clean();
        }
}
