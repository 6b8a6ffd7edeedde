/*
 * Shows one dragon road list cell as a single atlas image whose picture, size and offset follow
 * the cell's DragonVo type. createChildren builds the image, then reapplies the stored depth and
 * data, so setDepth and setMyData work before or after it exists.
 */
using UnityEngine;
namespace AssemblyCSharp
{
	public class DragonBoatCellItem : DragListCell
	{
		public DragonBoatCellItem()
		{
		}

		private DragonVo _data;
		private UIAtlasImage bgImage;
		private int depth;

		override protected void createChildren()
		{
			bgImage = UICreate.createUIAtlasImage(this.gameObject, UrlManager.ModuleAtlasPath("dragonRoad", "3"), 35, -35, 88, 89);
			bgImage.setLocation(0, -8, 0);
			this.setDepth(depth);
			this.setMyData(_data);
		}

		public void setDepth(int d)
		{
			depth = d;
			if (bgImage != null)
			{
				bgImage.setDepth(d);
			}
		}

		public void setMyData(DragonVo data)
		{
			_data = data;
			
			if (_data == null || bgImage == null)
			{
				return;
			}
			
			// Position is reset on every call because type 6 shifts it, so a reused cell drops
			// that offset.
			bgImage.setLocation(0f, 0f, 0f);
			bgImage.gameObject.SetActive(true);
			
			// Type 4 with value 2 loads "forward2", type 5 loads "back" plus its value, type 3
			// hides the image, and other types load the picture named by their number.
			if (_data.type == 4)
			{
				bgImage.Url = UrlManager.ModuleAtlasPath("dragonRoad", "forward" + _data.value);
			}
			else if (_data.type == 5)
			{
				bgImage.Url = UrlManager.ModuleAtlasPath("dragonRoad", "back" + _data.value);
			}
			else if (_data.type == 3)
			{
				bgImage.gameObject.SetActive(false);
			}
			else {
				bgImage.Url = UrlManager.ModuleAtlasPath("dragonRoad", data.type + "");
			}
			
			if (_data.type == 1)
			{
				bgImage.setSize(54, 21);
			}
			else if (_data.type == 2)
			{
				bgImage.setSize(54, 21);
			}
			else if (_data.type == 3)
			{
				bgImage.setSize(84, 90);
			}
			else if (_data.type == 4)
			{
				bgImage.setSize(55, 40);
			}
			else if (_data.type == 5)
			{
				bgImage.setSize(51, 35);
			}
			else if (_data.type == 6)
			{
				bgImage.setLocation(-1, 6f, 0);
				bgImage.setSize(57, 51);
			}
			else if (_data.type == 7)
			{
				bgImage.setSize(59, 58);
			}
			else if (_data.type == 8)
			{
				bgImage.setSize(69, 59);
			}
			else {
				// Unlisted types, such as 0 or 9, get 36 by 54.
				bgImage.setSize(36, 54);
			}
		}

		public void changTo(int roundIndex)
		{
			// Needs createChildren to have run first, since bgImage is used without a null check;
			// round 1 shows picture "3" and other rounds "next".
			if (roundIndex == 1)
				bgImage.Url = UrlManager.ModuleAtlasPath("dragonRoad", "3");
			else
				bgImage.Url = UrlManager.ModuleAtlasPath("dragonRoad", "next");
		}
		
		public DragonVo getMydata()
		{
			return _data;
		}
		
		public void setLocation(int x, int y, float z = 0)
		{
			this.gameObject.transform.localPosition = new Vector3(x, y, z);
		}
		
		public void dispose()
		{
			if (bgImage != null)
			{
				bgImage.Clean();
				bgImage = null;
			}
		}
	}
}
