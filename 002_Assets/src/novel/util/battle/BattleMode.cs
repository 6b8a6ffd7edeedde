/*
 * Displays the player's current PK mode as a clickable badge with a text label; clicking it sends
 * a menuOpen notification for the FightModeWindow module. The badge sprite and label text are
 * picked from the mode's integer value, and the static helpers give the same short and detailed
 * texts to other code.
 */
using System;
using UnityEngine;

namespace AssemblyCSharp
{
	public class BattleMode : MonoBehaviour
	{
        int curMode;
        private UILabel stateLabel;
        private UISprite modebg;

	    void Start()
	    {
	        this.initUI();
	    }

	    private void initUI()
	    {
	        this.modebg = UICreate.createUISprite(this.gameObject, "bg_mode_" + (int)this.CurrentMode, 0, 0,
	                new UIEventListener.VoidDelegate(this.OnStateClick), null);

            modebg.SetDimensions(20, 50);
            modebg.depth = NGUITools.CalculateNextDepth(this.gameObject);
	        UISprite bg = UICreate.createUISprite(this.gameObject, "user_bg_zmsanjiao", 0, -18, null, null);
	        bg.depth = NGUITools.CalculateNextDepth(this.gameObject);
	        this.stateLabel = UICreate.createLabelType(this.modebg.gameObject, "", 101, -8, 4, 20, 46, 16);
	    }

	    private void OnStateClick(GameObject go)
	    {
	        AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen",
	                new ModuleParam("FightModeWindow", 0, 0, null, null));
	    }

        public BattleModeEnum CurrentMode
        {
            // Reads the mode from player data; the setter updates only the badge and the label,
            // not pk_state, and needs Start to have built them first.
            get { return PlayerData.getInstance().data.pk_state; }
            set
            {
                modebg.spriteName = string.Format("bg_mode_{0}", (int)value);
                // The text key is 111800 plus the mode; Span mode uses the next key when the
                // current ps id differs from ServerConfig.psId.
                stateLabel.text = value == BattleModeEnum.Span
                    ? SpanManager.GetInstance().CurpsId == ServerConfig.psId ? LanUtil.getValue(111800 + (int) value) : LanUtil.getValue(111800 + (int) value+1)
                    : LanUtil.getValue(111800 + (int) value);
            }
        }

        private bool IsCanChange()
        {
            return true;
        }

		
		public static string GetModeDesc(BattleModeEnum mode) 
		{
		    if (mode == BattleModeEnum.Span)
		    {
                return SpanManager.GetInstance().CurpsId == ServerConfig.psId ? LanUtil.getValue(111800 + (int) mode) : LanUtil.getValue(111800 + (int) mode + 1);
            }
		    return LanUtil.getValue(111800 + (int)mode);
		}

		public static string GetModeDetailDesc(BattleModeEnum mode) {
            // Detailed text keys start at 111810.
            return LanUtil.getValue(111810 + (int)mode);
        }
	}

}
