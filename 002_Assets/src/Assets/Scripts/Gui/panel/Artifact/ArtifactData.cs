/*
 * Holds one VO for each of the three artifacts: HP, attack and crit.
 */
using msg;
using AssemblyCSharp;

public class ArtifactData
{
	public ArtifactVO hpVO;
	public ArtifactVO attackVO;
	public ArtifactVO critVO;
}
