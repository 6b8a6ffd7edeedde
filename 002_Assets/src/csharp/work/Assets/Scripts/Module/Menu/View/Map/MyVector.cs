/*
 * Copies a Unity Vector3's x, y and z into plain public float fields.
 */
using UnityEngine;

public class MyVector
{
    public float x = 0;
    public float y = 0;
    public float z = 0;

    public MyVector(Vector3 pos) {
        x = pos.x;
        y = pos.y;
        z = pos.z;
    }
}
