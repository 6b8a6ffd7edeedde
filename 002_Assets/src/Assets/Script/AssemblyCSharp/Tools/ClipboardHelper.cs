/*
 * Reads and writes the system clipboard through GUIUtility's non-public static systemCopyBuffer
 * property, which is found by reflection on first use and cached in a static field.
 */
using System.Reflection;
using UnityEngine;


public class ClipboardHelper
{
    static PropertyInfo GetSystemCopyBufferProperty()
    {
        if (m_systemCopyBufferProperty == null)
        {
            System.Type guiUtilityType = typeof(GUIUtility);
            // Only non-public static members are searched; if nothing matches, an exception is
            // thrown instead of returning null.
            m_systemCopyBufferProperty = guiUtilityType.GetProperty("systemCopyBuffer", BindingFlags.Static | BindingFlags.NonPublic);
            if (m_systemCopyBufferProperty == null)
                throw new System.Exception("Can't access internal member 'GUIUtility.systemCopyBuffer' it may have been removed / renamed");
        }
        return m_systemCopyBufferProperty;
    }

    public static string clipBoard
    {
        get
        {
            PropertyInfo property = GetSystemCopyBufferProperty();
            // Null is passed as the target because the property is static.
            return (string)property.GetValue(null, null);
        }
        set
        {
            PropertyInfo property = GetSystemCopyBufferProperty();
            property.SetValue(null, value, null);
        }
    }

    static PropertyInfo m_systemCopyBufferProperty = null;
}
