/*
 * Plain pair of maximum and current hit points, with nothing keeping currentHp within MaxHp.
 */
using UnityEngine;

public class BloodPoolData
{
	public int MaxHp;

	public int currentHp ;
}
