/*
 * Stores a particle scale factor and a flag; Start takes no action.
 */
using UnityEngine;

public class ParticleScaler : MonoBehaviour 
{
	public float particleScale = 0.003125f;
	public bool alsoScaleGameobject = false;
	private float prevScale = 1f;
	
	void Start () {
	}
}
