/*
 * Pet entity data. The constructor sets kind to PET and category to "mounts", the same text as
 * AnCategory.MOUNTS.
 */
namespace AssemblyCSharp
{
    public class PetData : AnData
    {
        public long ownerId;
        public bool self;
        public int ability;
        public int growth_lvl;
        
        public PetData()
        {
            kind = AnKind.PET;
            category = "mounts";
        }
    }
}
