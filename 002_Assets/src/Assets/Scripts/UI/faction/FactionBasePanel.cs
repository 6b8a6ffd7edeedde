/*
 * Base Unity component for faction tab panels that implement ITabbed. Start calls the overridable
 * createChildren, which resets the local scale to one. The other ITabbed members are empty
 * defaults: isCreated returns true and both titles are empty.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class FactionBasePanel : MonoBehaviour ,  ITabbed
    {
        public bool isInitOver = false;


        protected virtual void createChildren()
        {
            gameObject.transform.localScale = Vector3.one;
        }

        private void Start()
        {
            createChildren();
        }

        public virtual void init()
        {
        }

        public virtual void dispose()
        {
        }

        public virtual bool isCreated()
        {
            return true;
        }

        public virtual string getTitle()
        {
            return "";
        }

        public virtual string getEnglishTitle()
        {
            return "";
        }

        public virtual void clean()
        {
        }
    }
		
}
