/*
 * Renders one spirit stone row inside a drag list. createChildren builds the background, item
 * icon, progress bar, status label, use button and red point once, and setData later fills them
 * from the item id it receives. initData looks up the stone's slot index in the pet config, then
 * reads the stored count for that slot from the server data and the held quantity from the bag. It
 * shows either the attribute bonus or the unlock requirement. The use button sends the slot index
 * as a notification, and it is enabled only when the stone is unlocked, not full and at least one
 * is held.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using System.Collections.Generic;
using AssemblyCSharp;

public class PetStoneCell: DragListCell
	{
		private UISprite boadSprite;
		private object data;
		private ToolImage icon;
		private StyleProgressBar progressBar;
		private Button usdbtn;
		private UILabel stateLabel;
		private int index;
		private int max;
		private uint count;
        private bool iscanuse;
		
		protected override void createChildren()
		{
            transform.localScale = Vector3.one;
            // Clicks on the row are routed to onAllClick, whose body is empty, so the use button
            // is the only control here that acts.
            onClick = new UIEventListener.VoidDelegate(onAllClick);
			base.createChildren ();
			boadSprite = UICreate.createUISprite (gameObject,"board4_1",0,0);
			boadSprite.name = "itemBg";
			boadSprite.SetDimensions (702,116);

			icon =  UICreate.createGameObject (gameObject,-295,0,10).AddComponent <ToolImage>();
			icon.setPackImageDepth(3);
			icon.cellType = PackConfig.cellClickType.GETURL ;
			icon.showItemCount = false;

            progressBar = UICreate.create<StyleProgressBar>(gameObject, -43, 20,0);
            progressBar.styleName = "ProgressBarInfoExp";
			progressBar.setDepth(NGUITools.CalculateNextDepth(gameObject));
			progressBar.setBgSize(400,24);
			progressBar.setFgSize(400, 16);
			progressBar.setFgPosition(-196, 0);
			progressBar.setLabelPosition(new Vector3(0,0,0));
			progressBar.setValue(0);
			progressBar.setFont(18);
			progressBar.setDepth(2);

			stateLabel = UICreate.createLabelType(gameObject, "", 124024, -45, -16, 1, 1, 22);
			stateLabel.effectStyle = UILabel.Effect.None;
			stateLabel.fontSize = 22;
			usdbtn = UICreate.createButton(gameObject,LanUtil.getValue(264079),265,0,154,56 ,28);
			usdbtn.name = "usdbtn";
			usdbtn.styleName = "ButtonOrange";
            usdbtn.setDepth(3);
			usdbtn.FontSize = 28;
			usdbtn.onClick = onClickHandler;
			usdbtn.setSize(154,56);
			// The red point key includes cellSeqIndex so each row gets its own marker name.
			var r = UICreate.createRedPoint (icon.gameObject, "PetStoneItem" + cellSeqIndex, 37, 37);
			r.depth = 40;
		}
		
		public void onClickHandler(GameObject go)
		{
		    // Sends the slot index resolved in initData, not the item id, so setData must have run
		    // before a click.
		    AppFacade.getInstance().SendNotification("spetUseSpiritStone", index);
		}

        public void onAllClick(GameObject go)
        {
        }

		protected override void setData( object v){
			// v is used as the stone's item id; its string form drives every config lookup in
			// initData.
			data = v;
			initData ();
		}
		
		private void initData(){
            
		    iscanuse = true;
		    var datastring = data.ToString();
			// The slot index maps the item id to a position in the server's spiritStone array.
			index = JsonUtil.getInt (MountEvolutionConfig.getPetConfig (), "PetStoneinde." + datastring + ".index");
			icon.Value = MoreUtil.getVoById(datastring);
			max = JsonUtil.getInt(PackConfig.getItemByID(datastring.ToString()),"max");
			count = MountAndPetDataCenter.MWServerData.spiritStone [index];
			progressBar.setMax ( max);
			progressBar.setValue ( count);
			progressBar.setText (count+"/"+max);
		    // num is the quantity held in the bag; a value below 1 later disables the button.
		    var num=PackListUtil.getInstance().getDragInfoVO(datastring, true).counts;
			icon.SetNeedCount (num);

		    var unlokelevel = JsonUtil.getInt(PackConfig.getItemByID(datastring.ToString()), "unlocklevel");
			if (MountAndPetDataCenter.MWServerData.grade >= unlokelevel) {
				string tempstring = "";
				List<object> list = JsonUtil.getMiniObject(PackConfig.getItemByID(datastring.ToString()), "attribute") as List<object>;
				// Walks the attribute list from last to first, so the text shows entries in
				// reverse config order; each entry is a [type, per-stone value] pair scaled by the
				// count, e.g. ["health","5"] with count 3 appends the health label followed by 15,
				// and types other than the three named are skipped.
				for (var i = list.Count - 1; i >= 0; i--) {
					var lis = list[i] as List<object>;
					if (lis [0].ToString () == "health") {
						tempstring += LanUtil.getValue(264080) + int.Parse (lis [1].ToString ()) * count + "  ";
					} else if (lis [0].ToString () == "defense") {
						tempstring += LanUtil.getValue(264081) + int.Parse (lis [1].ToString ()) * count + "  ";
					} else if (lis [0].ToString () == "combat") {
						tempstring += LanUtil.getValue(264082) + int.Parse (lis [1].ToString ()) * count + "  ";
					}
				}
				stateLabel.text = tempstring;
			} else {
			    iscanuse = false;
				// Locked stones show the name of the pet tied to the unlock grade, and iscanuse
				// stays false.
				var datastringid = MountAndPetDataCenter.GetMWidbyGrade(unlokelevel);
				stateLabel.text =  LanUtil.getValue(264083) + JsonUtil.getString (MountEvolutionConfig.getPetConfig (), datastringid + ".name") + LanUtil.getValue(264084);
			}
		    // Even when unlocked, a full slot (count at max) or an empty bag stack disables use.
		    if ((count >= max)||(num<1)) {
                iscanuse = false;
            }
            usdbtn.enable = iscanuse ;
		    var buttoncolor = "ButtonGray";
		    if (iscanuse)
		    {
                buttoncolor = "ButtonOrange";
            }
            // Gray marks a disabled button; the label style and font size are reapplied after the
            // style change.
            usdbtn.styleName = buttoncolor;
		    usdbtn.UpdateLabelStyle();
			usdbtn.FontSize = 28;
		}
		
		public override void  clean(){
			if(boadSprite!=null)
			{
				boadSprite = null;
			}
			base.clean ();
		}
		
	}
