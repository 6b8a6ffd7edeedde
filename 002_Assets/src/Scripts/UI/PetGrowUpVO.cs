/// <summary>
/// Carries a pet's name, IDs and growth fields, read by PetGrowUpItem and PetTitle.
/// </summary>
public class PetGrowUpVO
{
    public string petName;
    public long petID;
    public int petTypeID;
    public int growth_level;
    public int growth_value;
    public int index;
    public int success_flag;
    public int change_value;
    public int upgrade_flag;
}
