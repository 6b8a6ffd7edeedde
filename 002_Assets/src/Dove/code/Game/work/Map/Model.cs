/*
 * Lazily creates one shared Model on the first getInstance call; it carries the cellV list.
 */
using System.Collections;
using UnityEngine;

namespace AssemblyCSharp
{
    class Model
    {
        public ArrayList cellV;


        private static Model _instance;
        public static Model getInstance()
        {
            if (_instance == null) _instance = new Model();
            return _instance;
        }

    }
}
