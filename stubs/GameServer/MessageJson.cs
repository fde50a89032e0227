// Stand-in for the game's server: turns the client's message objects into JSON for printing, and fills them from the script's JSON.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using ProtoBuf;

namespace GameServer
{
    /// <summary>
    /// A message's fields are its members with [ProtoMember], under their C# names. Filling goes
    /// through the property setters, so the XxxSpecified flags of the classes are raised.
    /// </summary>
    public static class MessageJson
    {
        private static readonly JsonSerializerOptions s_PrintOptions = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
        };

        public static string Print(object msg)
        {
            JsonNode node = Describe(msg);
            return node == null ? "null" : node.ToJsonString(s_PrintOptions);
        }

        /// <summary>
        /// The message's fields; a field whose XxxSpecified says unset, and an empty list, are
        /// left out.
        /// </summary>
        private static JsonNode Describe(object value)
        {
            if (value == null)
            {
                return null;
            }
            Type type = value.GetType();
            if (value is string s)
            {
                return JsonValue.Create(s);
            }
            if (type.IsEnum)
            {
                return JsonValue.Create(value.ToString());
            }
            if (type.IsPrimitive || value is decimal)
            {
                return JsonSerializer.SerializeToNode(value, type, s_PrintOptions);
            }
            if (value is byte[] bytes)
            {
                return JsonValue.Create(Convert.ToBase64String(bytes));
            }
            if (value is IEnumerable items)
            {
                JsonArray array = new JsonArray();
                foreach (object item in items)
                {
                    array.Add(Describe(item));
                }
                return array;
            }
            JsonObject obj = new JsonObject();
            foreach (MemberInfo member in ProtoMembers(type))
            {
                PropertyInfo specified = type.GetProperty(member.Name + "Specified", BindingFlags.Public | BindingFlags.Instance);
                if (specified != null && specified.PropertyType == typeof(bool) && !(bool)specified.GetValue(value))
                {
                    continue;
                }
                object memberValue = GetValue(member, value);
                if (memberValue is ICollection collection && !(memberValue is byte[]) && collection.Count == 0)
                {
                    continue;
                }
                obj[member.Name] = Describe(memberValue);
            }
            return obj;
        }

        private static IEnumerable<MemberInfo> ProtoMembers(Type type)
        {
            return type.GetMembers(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => (m is PropertyInfo || m is FieldInfo) && m.GetCustomAttribute<ProtoMemberAttribute>() != null)
                .OrderBy(m => m.GetCustomAttribute<ProtoMemberAttribute>().Tag);
        }

        /// <summary>
        /// A new object of type with the JSON object's fields set. A string "$name" takes the
        /// value of the field name of the received message ("$name[i]" its list's entry i), "$now" the server's clock in the
        /// client's time base (milliseconds of DateTime.Now.Ticks), "$now+N" N milliseconds later, "$ticks" the same clock in
        /// DateTime ticks (a chat line's SendTime, which the chat labels read as ticks), "$today" the
        /// clock's day at 00:00 as a yyyyMMddHHmm number (the configuration's activity times), "$dayNN"
        /// (NN digits) the day as the client's daily refresh at five stamps it (yyMMdd, the day turning
        /// at 05:00) followed by NN: a mission data's day stamp * 100 + count (two digits), * 1000 + points (three).
        /// </summary>
        public static object Fill(Type type, JsonElement json, object received)
        {
            if (json.ValueKind != JsonValueKind.Object)
            {
                throw new FormatException(type.Name + " wants a JSON object, not " + json.ValueKind);
            }
            object obj = Activator.CreateInstance(type);
            foreach (JsonProperty field in json.EnumerateObject())
            {
                PropertyInfo property = type.GetProperty(field.Name, BindingFlags.Public | BindingFlags.Instance);
                FieldInfo plain = property == null ? type.GetField(field.Name, BindingFlags.Public | BindingFlags.Instance) : null;
                if (property == null && plain == null)
                {
                    throw new FormatException(type.Name + " has no field " + field.Name);
                }
                Type memberType = property != null ? property.PropertyType : plain.FieldType;
                object current = property != null ? (property.CanRead ? property.GetValue(obj) : null) : plain.GetValue(obj);
                if (IsList(memberType) && current != null && field.Value.ValueKind == JsonValueKind.Array)
                {
                    AddItems((IList)current, ListItemType(memberType), field.Value, received);
                    continue;
                }
                object value = ToValue(memberType, field.Value, received);
                if (property != null)
                {
                    if (!property.CanWrite)
                    {
                        throw new FormatException(type.Name + "." + field.Name + " cannot be set");
                    }
                    property.SetValue(obj, value);
                }
                else
                {
                    plain.SetValue(obj, value);
                }
            }
            return obj;
        }

        private static object ToValue(Type type, JsonElement json, object received)
        {
            if (json.ValueKind == JsonValueKind.String && json.GetString().StartsWith("$"))
            {
                return ChangeType(Reference(json.GetString().Substring(1), received), type);
            }
            if (json.ValueKind == JsonValueKind.Null)
            {
                return null;
            }
            Type underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
            {
                type = underlying;
            }
            if (type == typeof(string))
            {
                return json.ValueKind == JsonValueKind.String ? json.GetString() : json.GetRawText();
            }
            if (type == typeof(byte[]))
            {
                return Convert.FromBase64String(json.GetString());
            }
            if (type.IsEnum)
            {
                return json.ValueKind == JsonValueKind.String ? Enum.Parse(type, json.GetString()) : Enum.ToObject(type, json.GetInt64());
            }
            if (type == typeof(bool))
            {
                return json.GetBoolean();
            }
            if (type.IsPrimitive || type == typeof(decimal))
            {
                return ChangeType(json.ValueKind == JsonValueKind.String ? json.GetString() : json.GetRawText(), type);
            }
            if (type.IsArray)
            {
                Type itemType = type.GetElementType();
                JsonElement[] elements = json.EnumerateArray().ToArray();
                Array array = Array.CreateInstance(itemType, elements.Length);
                for (int i = 0; i < elements.Length; i++)
                {
                    array.SetValue(ToValue(itemType, elements[i], received), i);
                }
                return array;
            }
            if (IsList(type))
            {
                IList list = (IList)Activator.CreateInstance(type);
                AddItems(list, ListItemType(type), json, received);
                return list;
            }
            return Fill(type, json, received);
        }

        private static void AddItems(IList list, Type itemType, JsonElement json, object received)
        {
            foreach (JsonElement item in json.EnumerateArray())
            {
                list.Add(ToValue(itemType, item, received));
            }
        }

        private static bool IsList(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
        }

        private static Type ListItemType(Type type)
        {
            return type.GetGenericArguments()[0];
        }

        /// <summary>Whether the received message's field name, written out, is value.</summary>
        public static bool Reads(object received, string name, string value)
        {
            return Convert.ToString(Reference(name, received), CultureInfo.InvariantCulture) == value;
        }

        private static object Reference(string name, object received)
        {
            if (name == "now")
            {
                return DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
            }
            if (name.StartsWith("now+"))
            {
                return DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond + long.Parse(name.Substring(4), CultureInfo.InvariantCulture);
            }
            if (name == "ticks")
            {
                return DateTime.Now.Ticks;
            }
            if (name == "today")
            {
                return long.Parse(DateTime.Now.ToString("yyyyMMdd0000", CultureInfo.InvariantCulture));
            }
            if (name.Length > 3 && name.StartsWith("day") && name.Substring(3).All(char.IsDigit))
            {
                return long.Parse(DateTime.Now.AddHours(-5).ToString("yyMMdd", CultureInfo.InvariantCulture) + name.Substring(3));
            }
            int bracket = name.IndexOf('[');
            if (bracket > 0)
            {
                // "$list[i]": the list field's entry i (none in a shorter list, as in the trial fill).
                IList list = (IList)Reference(name.Substring(0, bracket), received);
                int index = int.Parse(name.Substring(bracket + 1, name.Length - bracket - 2));
                return index < list.Count ? list[index] : null;
            }
            Type type = received.GetType();
            PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property != null)
            {
                return property.GetValue(received);
            }
            FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
            if (field != null)
            {
                return field.GetValue(received);
            }
            throw new FormatException(type.Name + " has no field " + name + " to copy");
        }

        private static object ChangeType(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            Type underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (underlying.IsEnum)
            {
                return Enum.ToObject(underlying, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }
            return Convert.ChangeType(value, underlying, CultureInfo.InvariantCulture);
        }

        private static object GetValue(MemberInfo member, object obj)
        {
            return member is PropertyInfo property ? property.GetValue(obj) : ((FieldInfo)member).GetValue(obj);
        }
    }
}
