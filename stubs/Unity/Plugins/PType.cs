// Stand-in for the host's protobuf runtime type registry (ProtoBuf.PType): contract types of the hot-fix assembly by name.
using System;
using System.Collections.Generic;

namespace ProtoBuf
{
    /// <summary>
    /// The host's protobuf runtime resolves contract types that live in the hot-fix assembly by
    /// name; the hot-fix code registers each of them once at start. protobuf-net itself needs no
    /// registration, so the stand-in only keeps the map.
    /// </summary>
    public static class PType
    {
        private static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        public static void RegisterType(string name, Type type)
        {
            if (string.IsNullOrEmpty(name) || type == null)
            {
                return;
            }
            lock (s_Types)
            {
                s_Types[name] = type;
            }
        }
    }
}
