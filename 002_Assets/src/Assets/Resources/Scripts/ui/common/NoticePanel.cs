/*
 * Builds a container under the given parent that holds one clickable inlay button; pressing it
 * asks the facade to open the "fashionauto" module, and setLocation moves the container.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class NoticePanel
    {
        private GameObject content;
        private CustomInlayButton noticeImage;

        public NoticePanel(GameObject parent)
        {
            content = UICreate.createGameObject(parent, 0, 0, 0);
            content.name = "NoticePanel";
            content.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            if (noticeImage == null)
            {
                noticeImage = MainWinUtil.getInlayIcon(content, "notice", "icon_guaji.png", "icon_guaji_click.png", "", 60, 56, 10, 0, true);
                noticeImage.onClick = new UIEventListener.VoidDelegate(onClick);
                noticeImage.isChangeState = true;
            }
        }

        private void onClick(GameObject btn)
        {
            AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("fashionauto", 0, 0));
          
        }

        public void setLocation(int x, int y, int z = 0)
        {
            // Sets the world position, not the local one, so x and y are world units rather than
            // coordinates in the parent's space.
            content.gameObject.transform.position = new Vector3(x, y, z);
        }
    }
}
