/*
 * Builds the spirit stone sub-window: a header strip, a background panel and a horizontal DragList
 * whose PetStoneCell rows come from the ALLPetStone id list in the pet config. OnStart records the
 * window in the static _instance and builds the UI, and destroy clears that reference before
 * unloading unused assets. The nested StoneLine class builds a self-contained row with its own
 * icon, progress bar, attribute labels and button. updatestoneLineshow refreshes every StoneLine
 * held in stoneLineList from the current server counts. OnBtnClick sends the use notification
 * carrying a button's name.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using UnityEngine;
using AssemblyCSharp;
using Object = UnityEngine.Object;

	public class PetStoneWindow: SubWindow
	{
		private  PetStoneMediator petStoneMediator;
		private ScrollContainer scrollContainer;
		private UITable StoneTable;
		private Dictionary<string,object> petData;
		private Dictionary<string,object> ItemData;
        /// <summary>
        /// One stone row built directly on a parent object; name must parse as an integer, because
        /// it is the slot index into spiritStone and also becomes the button's name.
        /// </summary>
        protected class StoneLine
	    {
            public ProgressBar progressBar;
            public Button UseBtn;
            public UILabel combat;
            public UILabel dfs;
            public UILabel hp;
            public ToolImage icon;
	        public int max;
            public string  itemid;
            public int index;

            public StoneLine(GameObject p, string name,string itemid ,int x = 0, int y = 0)
            {
	            // max comes from the item config and caps the progress bar.
	            this.max = JsonUtil.getInt(PackConfig.getItemByID(itemid.ToString()), "max");
	            this.itemid = itemid;
	            this.index = int.Parse(name);
	            var stonseprite = UICreate.createUISprite(p, "board1", x, y );
	            stonseprite.name = name;
	            stonseprite.SetDimensions(584,84);

				icon = UICreate.createGameObject (stonseprite.gameObject, -240f, 0.0f, 0).AddComponent <ToolImage> ();
				icon.setPackImageDepth (30);
				icon.cellType = PackConfig.cellClickType.DEFAULT;
	            icon.Value = MoreUtil.PackVo(itemid);
	            

                progressBar = UICreate.createProgressBar(stonseprite.gameObject);
                progressBar.styleName = "ProgressBarInfoExp";
                progressBar.setDepth(NGUITools.CalculateNextDepth(stonseprite.gameObject));
                progressBar.setLocation(-175,-10);
	            progressBar.setSize(300, 22 );
	            progressBar.hideLeftRight();
	            progressBar.setValue(0);
	            progressBar.setMax(max);
				
				UseBtn = UICreate.createButton(stonseprite.gameObject,LanUtil.getValue(264079),224,0,154,56,28);
				UseBtn.name = name;
				UseBtn.setDepth(2);
				UseBtn.setSize(100, 36);
	            var propet = new GameObject {transform = {parent = stonseprite.gameObject.transform}, name="propet"};


	            uint onlystonecount = MountAndPetDataCenter.MWServerData.spiritStone[int.Parse(name)];
                progressBar.setValue(onlystonecount);
                progressBar.setText(onlystonecount + "/" + max);
                var unlockLevel = JsonUtil.getInt(PackConfig.getItemByID(itemid.ToString()), "unlocklevel");

	            // The unlocked branch creates a caption label and a value label for each
	            // attribute, spaced 115 units apart: entry i = 2 puts them at x -165 + 230 = 65
	            // and -130 + 230 = 100.
	            if (MountAndPetDataCenter.MWServerData.grade >= unlockLevel )
                {
	                var list = JsonUtil.getMiniObject(PackConfig.getItemByID(itemid.ToString()), "attribute") as List<object>;
	                for (int i = 0; i < list.Count; i++)
	                {
		                var lis = list[i] as List<object>;
                        var lable = UICreate.createLabelType(stonseprite.gameObject, "", 101020, -165 + i * 115, 15);
                        var label =UICreate.createLabelType(stonseprite.gameObject, "", 108020, -130 + i * 115, 15);
						label.pivot = UIWidget.Pivot.Left;
                        if (lis[0].ToString() == "health")
		                {
                            lable.text = LanUtil.getValue(264088);
		                    // Keeps the value label so updateshow can rewrite it; only attribute
		                    // types found here get a field assigned.
		                    this.hp = label;
			    		}
			    		else if (lis[0].ToString()== "defense")
                        {
                            lable.text = LanUtil.getValue(264089);
                            this.dfs = label;
			    		}
			    		else if (lis[0].ToString() == "combat")
		                {
                            lable.text =LanUtil.getValue(264090);
                            this.combat = label;    
			    		}
	                    // The value is the per-stone bonus times the stored count, e.g. a bonus of
	                    // 5 with count 3 gives +15.
	                    label.text = "+"+((int.Parse(lis[1].ToString())) * onlystonecount);
	                }
                }
                else
	            {
					var pet = MountEvolutionConfig.getPetConfig ();
		            var lists =  JsonUtil.getMiniObject(pet, "allPet") as List<object>;
	                // The unlock level minus one is the index into allPet, so unlock level 3 reads
	                // allPet[2].
	                var serverstonductno = JsonUtil.getInt(PackConfig.getItemByID(itemid.ToString()), "unlocklevel") - 1;
		            var id = lists[serverstonductno];
	                var name1 = JsonUtil.getString(pet, id + ".name");
	                var lable = UICreate.createLabelType(stonseprite.gameObject, "", 101020, -10, 15);
					lable.pivot = UIWidget.Pivot.Left;
				    lable.text = LanUtil.getValue(264091)+ name1 + LanUtil.getValue(264092);
	                // A locked stone gets no attribute labels, and its button is disabled.
	                UseBtn.enable = false;
	            }
            }

			public void updateshow()
			{
			    // Re-reads the stored count and recomputes the same values as the constructor,
			    // writing them into the hp, dfs and combat labels kept there.
			    var onlystonecount = MountAndPetDataCenter.MWServerData.spiritStone[index ];
                progressBar.setValue(onlystonecount);
                progressBar.setText(onlystonecount + "/" + max);
                var list = JsonUtil.getMiniObject(PackConfig.getItemByID(itemid.ToString()), "attribute") as List<object>;
                for (int i = 0; i < list.Count; i++)
                {
                    var lis = list[i] as List<object>;
                    if (lis[0].ToString() == "health")
                    {
                        hp.text = "+"+(int.Parse(lis[1].ToString())*onlystonecount );
                    }
                    else if (lis[0].ToString() == "defense")
                    {
                        dfs.text = "+" + (int.Parse(lis[1].ToString()) * onlystonecount);
                    }
                    else if (lis[0].ToString() == "combat")
                    {
                        combat.text = "+" + (int.Parse(lis[1].ToString()) * onlystonecount);
                    }                   
                }
            }
        }

	    /// <summary>
	    /// Rows refreshed by updatestoneLineshow; the DragList cells are separate objects and are
	    /// not held in this list.
	    /// </summary>
	    private List<StoneLine> stoneLineList = new List<StoneLine>();
        /// <summary>
        /// Static handle to the open window, set in OnStart and cleared in destroy.
        /// </summary>
        public static PetStoneWindow _instance;
	    private DragList dragList;



	    protected override void OnStart()
	    {
	        z = -550;
            _instance = this;
            InitUI();
	    }

	    public override void destroy()
	    {
            // Cleared before teardown so the static handle does not outlive the window.
            _instance = null;
            LoadManager.UnloadUnusedAssets();
	        base.destroy();
		}

		private void InitUI()
		{
	        setSize(760,436);
            this.abt = LanUtil.getValue(264085);
            this.updateReaderQ(3500);
		    // petData must be loaded here, before InitData reads ALLPetStone from it.
		    petData = MountEvolutionConfig.getPetConfig();
		    var line = UICreate.createUISprite(content, "board1", 380, 27);
		    line.SetDimensions(725,50);
		    line.depth = 2;
		    var labl = UICreate.createLabelType(content, LanUtil.getValue(264086), 127024, 360, 27, 1, 1, 20);
		    labl.depth = 3;
            labl.effectStyle = UILabel.Effect.None;


            var back = UICreate.createUISprite(content, "window_board", 380, -147);
	        back.SetDimensions(726,404 );
	        back.depth = 1;

		    // A horizontal DragList that builds its rows as PetStoneCell instances rather than
		    // StoneLine objects.
		    dragList = new DragList(gameObject, new Vector4(0, -110, 712, 340), DragList.Horizontal, "dragList");
            dragList.setCell<PetStoneCell>(120, 712, 1, 1, 0);
            dragList.setLocation(380, -135);
            dragList.setBarVisible(false);
            dragList.depth = getParentDepth() + 1;
            dragList.dragable();

            InitData();
	    }
		
		
		public void InitData(){
	        // ALLPetStone supplies the stone item ids that become the list's rows; setListData
	        // hands the list to the DragList built in InitUI.
	        var list =  JsonUtil.getMiniObject(petData, "ALLPetStone") as List<object>;
		    dragList.setListData(list);
		}



        public void updatestoneLineshow()
        {
            for (int i = 0; i < stoneLineList.Count; i++)
            {
                stoneLineList[i].updateshow();
            }          
        }


        void OnBtnClick(GameObject go)
        {
            // Sends the button name as a string, whereas PetStoneCell sends the slot index as an
            // int; StoneLine names its button after its slot index.
            AppFacade.getInstance().SendNotification("spetUseSpiritStone", go.name);
        }
		
	}
