/// <summary>
/// Parameterless delegate returning nothing, usable for any no-argument callback.
/// </summary>
public delegate void VoidCallback();
