// Stand-in for the game's server: accepts the client on 127.0.0.1, prints each message it gets and answers from a script of rules.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Garrevex;

namespace GameServer
{
    /// <summary>
    /// dotnet run --project stubs/GameServer -- --port P [--script FILE]
    /// Frames are the client's: a 4-byte big-endian length of the rest, the 2-byte big-endian
    /// message id, the protobuf body. Ids and classes are the client's own (ProtoNetSerialize).
    /// A script line "on NAME send NAME {json}" answers each NAME message with one reply; several
    /// lines for one message answer in file order. "on NAME when FIELD=VALUE send NAME {json}"
    /// answers only a NAME message whose field FIELD reads VALUE (or one of VALUE's comma-separated values),
    /// "when FIELD!=VALUE" only one whose field reads none of them; "after MS" before send sends the
    /// reply MS milliseconds later, as a server's later news. "with NAME FIELD=VALUE" after the
    /// trigger has the rule read (its when and its "$field" copies) the last NAME message this
    /// connection sent before, the server's state that message set, or before any a NAME whose
    /// FIELD reads VALUE, the state at login. Blank lines and lines starting with # are skipped.
    /// </summary>
    public static class Program
    {
        private sealed class Rule
        {
            public Type On;
            public Type Send;
            public Type With;
            public object WithBefore;
            public JsonElement Fields;
            public string WhenField;
            public string[] WhenValues;
            public bool WhenNot;
            public int After;
            public int Line;
        }

        private static readonly Regex s_RuleLine = new Regex(@"^on\s+(\S+)(?:\s+with\s+(\S+)\s+(\w+)=(\S+))?(?:\s+when\s+(\w+)(!?)=(\S+))?(?:\s+after\s+(\d+))?\s+send\s+(\S+)\s*(\{.*\})?\s*$");

        private static readonly object s_OutLock = new object();

        private static List<Rule> s_Rules = new List<Rule>();

        public static int Main(string[] args)
        {
            int port = 0;
            string script = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    int.TryParse(args[i + 1], out port);
                }
                else if (args[i] == "--script")
                {
                    script = args[i + 1];
                }
            }
            if (port <= 0 || port > 65535)
            {
                Console.Error.WriteLine("usage: GameServer --port P [--script FILE]");
                return 2;
            }
            new ProtoNetSerialize().Init();
            if (script != null)
            {
                try
                {
                    s_Rules = LoadRules(script);
                }
                catch (Exception ex) when (ex is FormatException || ex is IOException || ex is JsonException)
                {
                    Console.Error.WriteLine(script + ": " + ex.Message);
                    return 2;
                }
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Print(string.Format("listening on 127.0.0.1:{0}, {1} rules", port, s_Rules.Count));
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(() => Serve(client));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private static List<Rule> LoadRules(string path)
        {
            Dictionary<string, List<Type>> byName = MessageTypesByName();
            List<Rule> rules = new List<Rule>();
            string[] lines = File.ReadAllLines(path);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string where = string.Format("line {0}: ", i + 1);
                Match match = s_RuleLine.Match(line);
                if (!match.Success)
                {
                    throw new FormatException(where + "not \"on NAME [with NAME FIELD=VALUE] [when FIELD[!]=VALUE] [after MS] send NAME {json}\"");
                }
                Rule rule = new Rule
                {
                    On = FindType(byName, match.Groups[1].Value, where),
                    Send = FindType(byName, match.Groups[9].Value, where),
                    With = match.Groups[2].Success ? FindType(byName, match.Groups[2].Value, where) : null,
                    Fields = JsonDocument.Parse(match.Groups[10].Success ? match.Groups[10].Value : "{}").RootElement,
                    WhenField = match.Groups[5].Success ? match.Groups[5].Value : null,
                    WhenValues = match.Groups[7].Value.Split(','),
                    WhenNot = match.Groups[6].Value == "!",
                    After = match.Groups[8].Success ? int.Parse(match.Groups[8].Value) : 0,
                    Line = i + 1,
                };
                try
                {
                    if (rule.With != null)
                    {
                        rule.WithBefore = Activator.CreateInstance(rule.With);
                        PropertyInfo property = rule.With.GetProperty(match.Groups[3].Value);
                        if (property == null)
                        {
                            throw new FormatException(rule.With.Name + " has no field " + match.Groups[3].Value);
                        }
                        property.SetValue(rule.WithBefore, Convert.ChangeType(match.Groups[4].Value, property.PropertyType, CultureInfo.InvariantCulture));
                    }
                    // A trial fill against an empty trigger (or the with message before any) checks the names, "$field" copies and the when field now.
                    object trial = rule.With != null ? rule.WithBefore : Activator.CreateInstance(rule.On);
                    MessageJson.Fill(rule.Send, rule.Fields, trial);
                    if (rule.WhenField != null)
                    {
                        Array.ForEach(rule.WhenValues, v => MessageJson.Reads(trial, rule.WhenField, v));
                    }
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidOperationException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
                {
                    throw new FormatException(where + ex.Message);
                }
                rules.Add(rule);
            }
            return rules;
        }

        private static Dictionary<string, List<Type>> MessageTypesByName()
        {
            Dictionary<string, List<Type>> byName = new Dictionary<string, List<Type>>();
            Type[] types;
            try
            {
                types = typeof(MessageAttribute).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = Array.FindAll(ex.Types, t => t != null);
            }
            foreach (Type type in types)
            {
                if (type.GetCustomAttribute<MessageAttribute>(false) == null)
                {
                    continue;
                }
                foreach (string name in new[] { type.Name, type.FullName })
                {
                    List<Type> list;
                    if (!byName.TryGetValue(name, out list))
                    {
                        byName[name] = list = new List<Type>();
                    }
                    if (!list.Contains(type))
                    {
                        list.Add(type);
                    }
                }
            }
            return byName;
        }

        private static Type FindType(Dictionary<string, List<Type>> byName, string name, string where)
        {
            List<Type> list;
            if (!byName.TryGetValue(name, out list))
            {
                throw new FormatException(where + "no message class " + name);
            }
            if (list.Count > 1)
            {
                throw new FormatException(where + name + " is more than one class; give the full name");
            }
            return list[0];
        }

        private static void Serve(TcpClient client)
        {
            string peer = client.Client.RemoteEndPoint.ToString();
            Print("connect " + peer);
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    // The last message of each class this connection sent, for the "with" rules.
                    Dictionary<Type, object> last = new Dictionary<Type, object>();
                    byte[] head = new byte[4];
                    while (ReadAll(stream, head, 4))
                    {
                        int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
                        if (length < 2 || length > 16 * 1024 * 1024)
                        {
                            Print(string.Format("bad frame length {0} from {1}, closing", length, peer));
                            break;
                        }
                        byte[] frame = new byte[length];
                        if (!ReadAll(stream, frame, length))
                        {
                            break;
                        }
                        ushort id = (ushort)((frame[0] << 8) | frame[1]);
                        object msg;
                        try
                        {
                            msg = ProtoNetSerialize.Deserialize(id, frame, 2, length - 2);
                        }
                        catch (Exception ex)
                        {
                            Print(string.Format("recv id {0}, {1} bytes, unreadable: {2}", id, length - 2, ex.Message));
                            continue;
                        }
                        if (msg == null)
                        {
                            Print(string.Format("recv id {0}, {1} bytes: no message class has this id", id, length - 2));
                            continue;
                        }
                        Print("recv " + msg.GetType().Name + " " + MessageJson.Print(msg));
                        Answer(stream, msg, last);
                        last[msg.GetType()] = msg;
                    }
                }
            }
            catch (IOException ex)
            {
                Print(string.Format("{0}: {1}", peer, ex.Message));
            }
            Print("disconnect " + peer);
        }

        private static void Answer(NetworkStream stream, object received, Dictionary<Type, object> last)
        {
            // The delayed replies of this ask, the last of each delay: one of the same delay goes out after it, in file order.
            Dictionary<int, Task> later = new Dictionary<int, Task>();
            foreach (Rule rule in s_Rules)
            {
                if (rule.On != received.GetType())
                {
                    continue;
                }
                object read = received;
                if (rule.With != null && !last.TryGetValue(rule.With, out read))
                {
                    read = rule.WithBefore;
                }
                if (rule.WhenField != null && Array.Exists(rule.WhenValues, v => MessageJson.Reads(read, rule.WhenField, v)) == rule.WhenNot)
                {
                    continue;
                }
                object reply;
                try
                {
                    reply = MessageJson.Fill(rule.Send, rule.Fields, read);
                }
                catch (Exception ex)
                {
                    Print(string.Format("rule on line {0}: {1}", rule.Line, ex.Message));
                    continue;
                }
                if (rule.After > 0)
                {
                    Task before;
                    later[rule.After] = (later.TryGetValue(rule.After, out before) ? before : Task.Delay(rule.After)).ContinueWith(_ => Send(stream, rule, reply));
                }
                else
                {
                    Send(stream, rule, reply);
                }
            }
        }

        /// <summary>Writes one reply frame; a delayed reply may write while the connection's thread answers, so one at a time.</summary>
        private static void Send(NetworkStream stream, Rule rule, object reply)
        {
            lock (stream)
            {
                ushort id;
                byte[] body = ProtoNetSerialize.Serialize(reply, out id);
                int length = 2 + body.Length;
                byte[] frame = new byte[4 + length];
                frame[0] = (byte)(length >> 24);
                frame[1] = (byte)(length >> 16);
                frame[2] = (byte)(length >> 8);
                frame[3] = (byte)length;
                frame[4] = (byte)(id >> 8);
                frame[5] = (byte)id;
                Buffer.BlockCopy(body, 0, frame, 6, body.Length);
                stream.Write(frame, 0, frame.Length);
                Print("send " + rule.Send.Name + " " + MessageJson.Print(reply));
            }
        }

        private static bool ReadAll(NetworkStream stream, byte[] buffer, int count)
        {
            int done = 0;
            while (done < count)
            {
                int read = stream.Read(buffer, done, count - done);
                if (read == 0)
                {
                    return false;
                }
                done += read;
            }
            return true;
        }

        private static void Print(string line)
        {
            lock (s_OutLock)
            {
                Console.WriteLine(line);
            }
        }
    }
}
