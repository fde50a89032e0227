using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
/// <summary>
/// Turns protocol messages into their protobuf-net bodies and back. A message is known by the id
/// in its [MessageAttribute(id)]; Init builds the id and type tables once, by reflection over the
/// assembly that holds the message classes. The tables are shared, so the transport can use them
/// after NetworkSystem.Init has run Init on its instance.
/// </summary>
public class ProtoNetSerialize
{
	private static Dictionary<ushort, Type> s_IdToType;

	private static Dictionary<Type, ushort> s_TypeToId;

	private static readonly object s_InitLock = new object();

	/// <summary>
	/// Builds the tables. Calling it again does nothing. Two classes with one id keep the first
	/// one found, and the clash is logged.
	/// </summary>
	public void Init()
	{
		lock (s_InitLock)
		{
			if (s_IdToType != null)
			{
				return;
			}
			Dictionary<ushort, Type> idToType = new Dictionary<ushort, Type>();
			Dictionary<Type, ushort> typeToId = new Dictionary<Type, ushort>();
			foreach (Type type in GetTypes(typeof(MessageAttribute).Assembly))
			{
				MessageAttribute attr = (MessageAttribute)Attribute.GetCustomAttribute(type, typeof(MessageAttribute), false);
				if (attr == null)
				{
					continue;
				}
				Type other;
				if (idToType.TryGetValue(attr.Opcode, out other))
				{
					Debug.LogError(string.Format("ProtoNetSerialize: id {0} is on both {1} and {2}; {1} is used", attr.Opcode, other.FullName, type.FullName));
					continue;
				}
				idToType.Add(attr.Opcode, type);
				typeToId.Add(type, attr.Opcode);
			}
			s_TypeToId = typeToId;
			s_IdToType = idToType;
		}
	}

	private static Type[] GetTypes(Assembly assembly)
	{
		try
		{
			return assembly.GetTypes();
		}
		catch (ReflectionTypeLoadException ex)
		{
			return Array.FindAll(ex.Types, t => t != null);
		}
	}

	/// <summary>
	/// The message class for a wire id, or null when no class carries it.
	/// </summary>
	public static Type GetMessageType(ushort id)
	{
		Type type;
		return CheckInit().TryGetValue(id, out type) ? type : null;
	}

	/// <summary>
	/// Writes the message's body and gives its wire id. A class without MessageAttribute cannot go
	/// on the wire and throws.
	/// </summary>
	public static byte[] Serialize(object msg, out ushort id)
	{
		CheckInit();
		if (!s_TypeToId.TryGetValue(msg.GetType(), out id))
		{
			throw new ArgumentException("No MessageAttribute on " + msg.GetType().FullName);
		}
		using (MemoryStream stream = new MemoryStream())
		{
			Serializer.NonGeneric.Serialize(stream, msg);
			return stream.ToArray();
		}
	}

	/// <summary>
	/// Reads a body of count bytes at offset as the class of the id. Returns null for an id that no
	/// class carries.
	/// </summary>
	public static object Deserialize(ushort id, byte[] buffer, int offset, int count)
	{
		Type type = GetMessageType(id);
		if (type == null)
		{
			return null;
		}
		using (MemoryStream stream = new MemoryStream(buffer, offset, count, false))
		{
			return Serializer.NonGeneric.Deserialize(type, stream);
		}
	}

	private static Dictionary<ushort, Type> CheckInit()
	{
		Dictionary<ushort, Type> idToType = s_IdToType;
		if (idToType == null)
		{
			throw new InvalidOperationException("ProtoNetSerialize.Init has not run");
		}
		return idToType;
	}
}
}
