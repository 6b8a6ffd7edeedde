/*
 * Declares a delegate taking one UnityEngine Material and returning nothing.
 */
using UnityEngine;

public delegate void ShaderCallback(Material m);
