/*
 * Pairs an integer event type with an untyped data payload.
 */
using UnityEngine;

public class TaskEventVO
{
    public int type;
    public System.Object data;
}
