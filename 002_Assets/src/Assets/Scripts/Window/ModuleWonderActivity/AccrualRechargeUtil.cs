/*
 * Keeps one Proto81401804 message in a static field so that other classes can read it.
 */
using UnityEngine;
using Proto;
public class AccrualRechargeUtil {
	public static Proto81401804 data;
	
}
