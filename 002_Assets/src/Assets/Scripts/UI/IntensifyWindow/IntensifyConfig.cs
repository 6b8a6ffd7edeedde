/*
 * Holds the stat key strings used across the enhancement code, and loads the "equipProperty"
 * config table lazily and caches it for IntensifyUtil.GetForce.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AssemblyCSharp;

public class IntensifyConfig
{
    public const string ATTACK="attack";
    public const string DEFENCE = "defence";
    public const string HEALTH = "health";
    public const string CRIT = "crit";
    public const string TOUGHNESS = "toughness";
    public const string HIT = "hit";
    public const string DODGE = "dodge";
    public const string MAGIC="magic";
    public const string DAMAGE="damage";//伤害属性，自定义
    public const string REDUCTION = "reduction";//减免属性，自定义

	static Dictionary<String, System.Object> config = null;
	public static Dictionary<String, System.Object> getConfig(){
		// Loaded from ConfigManager on first use. If the result is not a dictionary, the field
		// stays null and the next call tries again.
		if(config == null){
			config = ConfigManager.getInstance().getMiniJson("equipProperty") as Dictionary<String, System.Object>;
		}
		return config;
	}
    public static int intensifyMax = 24;

}
