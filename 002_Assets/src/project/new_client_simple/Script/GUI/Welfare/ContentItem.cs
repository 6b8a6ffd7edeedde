/*
 * A welfare menu entry: a label over a green button image. setData stores the id, fills the name
 * from welfareConfig and highlights the entry if it is the default panel; a click highlights it
 * and sends "openWelfareItem" with the id.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class ContentItem:DragListCell
    {
    	public UILabel name;
    	public string id;
    	private UIAtlasSimpleBg cellImage;    	
        /// <summary>
        /// Releases only the image and nulls it so createChildren can rebuild it; the label is
        /// kept.
        /// </summary>
        public override void clean()
        {
        	if(cellImage != null)
        	{
        		cellImage.Clean();
        		cellImage = null;
        	}
        }
        
        protected override void createChildren()
        {
        	// The click handler is assigned again on every call, so it stays hooked up however
        	// often setData runs.
        	onClick = onCellClick;
        	if(name == null)
        	{
				name = UICreate.createLabel (gameObject, "", 70, -32, 100, 30, 20);
				name.pivot = UIWidget.Pivot.Center;
				name.fontSize = 24;
				name.effectStyle = UILabel.Effect.Outline;
				name.depth = 3;
        	}
        	if(cellImage == null)
        	{
				cellImage = UICreate.createUIAtlasSimpleBg (gameObject, UrlManager.ModuleAtlasPath ("BossSystem", "btn_green"), 70, -32, 123, 58);
				cellImage.setLocation(70,-32,0);
			}
			base.createChildren ();
        }
        
        void onCellClick(GameObject gameObject)
        {
			// Clears the stored default panel before highlighting the clicked entry.
			WelfareUtil.defaultPanel = null;
        	WelfareUtil.showLightBg (gameObject, true);
        	WelfareUtil.showLightBg (gameObject, true);
        	AppFacade.getInstance ().SendNotification ("openWelfareItem", id);
        }
        
        /// <summary>
        /// id is stored even when the key is missing from welfareConfig, but the label changes only
        /// when the key exists. A null data throws at ToString.
        /// </summary>
        protected override void setData(object data)
        {
        	createChildren ();
        	id = data.ToString ();
        	if (WelfareUtil.welfareConfig.ContainsKey (data.ToString())) {
				id = data.ToString ();
				// The name is read from the "<id>.name" path in welfareConfig.
				name.text = JsonUtil.getString (WelfareUtil.welfareConfig, data.ToString() + ".name");
				if(id == WelfareUtil.showDefaultPanel())
				{
					WelfareUtil.showLightBg (gameObject, true);
					WelfareUtil.showLightBg (gameObject, true);
				}
			}
        }
    }
}
