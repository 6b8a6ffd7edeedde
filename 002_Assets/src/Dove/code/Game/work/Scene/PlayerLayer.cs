/*
 * Display layer that parents the avatars of visible players under its GameObject. addAllThing
 * walks every thing from ThingUtil and attaches in-view UserPlayers that are not RolePlayers. It
 * records them in hadAddThing and removes out-of-view things parented to this layer, sparing
 * GlobalVar.player.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

namespace AssemblyCSharp
{
    public class PlayerLayer:BaseLayer
    {
        private int count = 0;
        public ArrayList hadAddThing = new ArrayList();
        private int sortCount = 0;


        public PlayerLayer(int level):base(level)
        {
           
        }

        public void addAllThing()
        {
            // count starts from the previous list size and is then adjusted while hadAddThing is
            // rebuilt from scratch.
            count = hadAddThing.Count;
            hadAddThing.Clear();
            foreach (KeyValuePair<string, ThingPlayer> kv in ThingUtil.things())
            {
                if (SceneRange.isInView(kv.Value.currentPoint.x, kv.Value.currentPoint.y))
                {
                    if (kv.Value is UserPlayer && !(kv.Value is RolePlayer))
                    {
                        // Avatars already under this layer are only recorded, so updateInView runs
                        // only when an avatar is newly attached.
                        if (kv.Value.avatar.transform.parent != layerObj.transform)
                        {
                            addThing(kv.Value);
                            hadAddThing.Add(kv.Value);
                            count++;
                        }
                        else
                        {
                            hadAddThing.Add(kv.Value);
                            count++;
                        }
                       
                        
                    }
                    else if (kv.Value is RolePlayer)
                    {
                        // RolePlayers in view are left where they are.
                        continue;
                    }
                }
                else
                {
                    
                    // Out-of-view things are removed only when they are parented here and are not
                    // the local player.
                    if (kv.Value.avatar.transform.parent == layerObj.transform &&  kv.Value != GlobalVar.player)
                    {
                        kv.Value.removeFromStage();
                        count--;
                    }
                }

                
            }


        }

        public void addThing(ThingPlayer thing)
        {
            // Reparenting happens before updateInView, so the view update sees the avatar under
            // this layer.
            thing.avatar.transform.parent = layerObj.transform;
            thing.updateInView();
        }



    }
}
