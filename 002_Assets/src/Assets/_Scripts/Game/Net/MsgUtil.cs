/*
 * Keeps one multicast delegate per key. Adding a handler chains it onto that delegate, callFunc
 * runs the chain in order, and removeEventListener drops every handler of the key at once.
 * serialize and unSerialize turn messages into bytes and back through in-memory streams.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AssemblyCSharp
{
    //the event bus by string key (a ByteCode's type id, a connection's name, "mapLoaded" …) and protobuf-net for the Proto… messages
    public static class MsgUtil
    {
        public delegate void funcDelegate(object o);

        private static Dictionary<string, funcDelegate> listeners = new Dictionary<string, funcDelegate>();

        public static void addEventListener(string key, funcDelegate fun)
        {
            funcDelegate old;
            listeners.TryGetValue(key, out old);
            // For a new key, old is null and null + fun gives just fun; adding the same handler
            // twice makes it run twice.
            listeners[key] = old + fun;
        }

        public static void removeEventListener(string key)
        {
            listeners.Remove(key);
        }

        public static void removeAllEventListener()
        {
            listeners.Clear();
        }

        public static void callFunc(string key, object o)
        {
            funcDelegate fun;
            if (listeners.TryGetValue(key, out fun)) fun(o);
        }

        public static object unSerialize(byte[] body, Type type)
        {
            return ProtoBuf.Serializer.NonGeneric.Deserialize(type, new MemoryStream(body));
        }

        public static byte[] serialize(object msg)
        {
            MemoryStream stream = new MemoryStream();
            ProtoBuf.Serializer.NonGeneric.Serialize(stream, msg);
            return stream.ToArray();
        }
    }
}
