/// <summary>
/// Flaunt payload: type picks the panel, msg holds the serialized proto and petskillvo feeds
/// PetSkillIntro.
/// </summary>
public class FlauntVO{
	public int type=0;
	public byte[] msg = null;
	public long flaunt_id;
	public PetSkillInfoVO petskillvo;
}
