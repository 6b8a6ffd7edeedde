/*
 * Declares an empty Window subclass with no members of its own.
 */
using UnityEngine;
using Proto;
using AssemblyCSharp;

public class FayinWindow : Window
{ 
}
