/*
 * Creates a layer GameObject whose z position is the negated level, so higher levels sit at lower
 * z.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class BaseLayer
    {

        public GameObject layerObj;

        public BaseLayer(int level)
        {
            layerObj = new GameObject();
            layerObj.transform.localPosition = new Vector3(0,0, -level);
        }
    }
}
