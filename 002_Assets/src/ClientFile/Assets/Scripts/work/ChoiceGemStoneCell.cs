/*
 * Draws one selectable row in a gem list and, when clicked, records that gem as the chosen one and
 * closes the list. createChildren builds the frame, the name label and the icon once. setData then
 * fills them from a PropsVO and renames the cell's GameObject to the item id. onAllClick later
 * reads that id back from the clicked object's name.
 */
using UnityEngine;

public class ChoiceGemStoneCell : DragListCell {
    private UILabel indexLabel;
    private UILabel nameLabel;
    private UILabel scoreLabel;
    private UIAtlasImage boadSprite;
    private ToolImage icon;
    private object data;
    private PropsVO Propsdata;
    
    protected override	void  createChildren () {
		transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren();
	
		
		
		 boadSprite= UICreate.createUIAtlasImage(gameObject,UrlManager.ModuleAtlasPath("Intensify", "qianghua_frame"), 0, 0, 500, 100);

        boadSprite.setDepth(1);
        boadSprite.enable = false;
        boadSprite.name = "itemBg";


        nameLabel = UICreate.createLabelType(gameObject, "", 107024, -5, -5, 1, 1, 20);
        nameLabel.pivot = UIWidget.Pivot.BottomLeft;
        nameLabel.name = "nameLabel";
        nameLabel.depth = 2;
        nameLabel.transform.localPosition = new Vector3(-118f, -3, 0);
        nameLabel.effectStyle = UILabel.Effect.None;
        icon = UICreate.createGameObject(gameObject, -190, 0, 0).AddComponent<ToolImage>();
        icon.setPackImageDepth(3);
        icon.cellType = PackConfig.cellClickType.GETURL;
        
    }


   
	
	void  onAllClick ( GameObject go){
        // The clicked object's name is the id that initData assigned, parsed as a double. The
        // choice is stored before the notification is sent.
        IntensifyData.ChoiceGemuid = double.Parse(go.name);
        AppFacade.getInstance().SendNotification("sAddJewel");
        // Walks six parents up from the clicked object to reach the panel that owns the list, and
        // closes it.
        go.transform.parent.parent.parent.parent.parent.parent.GetComponent<ChoiceGemStonePanel>().destroy();

      
    }
	
    protected override void  setData ( object v  ){
		data = v;
		initData();
        
    }
    private void initData() {
        Propsdata = data as PropsVO;
        icon.Value = Propsdata;
        name = Propsdata.id;

        nameLabel.text = IntensifyData.getarrtMesByid(Propsdata.id);
    }
    
    public override	void  clean () {
		if(boadSprite != null)
		{
			boadSprite =null;
		}
		base.clean();
	}

}
