/*
 * String constants for entity resource categories, used as ThingData.category values.
 */
using System;

public class AnCategory
{
	public const String NPC = "npc";
	public const String USER = "roles";
	public const String MOUNTS = "mounts";
	public const String MONSTER = "monster";
	public const String EFFECT = "effects";
    public const String SCENE_EFFECT = "sceneEffect";
    public const String PRODUCE = "produce";
}
