// The start: does the host's part for the hot-fix assembly. It makes the stand-in world, hands in
// the host's data (the server list pointing at the server stand-in on this machine, notice text,
// the table folder), calls HotFixStart.Start() and runs frames. Commands come one a line from
// stdin or from the file named as first argument:
//   frames N | dump | click PATH | type PATH TEXT | quit
// (a name repeated among a node's active children: the first as it is, the next Row#2, Row#3 ...)
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public static class Program
{
    private const float FrameTime = 1f / 30f;

    public static int Main(string[] args)
    {
        // Settings: where the data folder is and the port of the server stand-in (see README).
        string dataDir = Path.GetFullPath(Environment.GetEnvironmentVariable("GARREVEX_DATA") ?? "data");
        string port = Environment.GetEnvironmentVariable("GARREVEX_SERVER_PORT") ?? "7100";

        GameObject uiRoot = StartHost(dataDir, port);

        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        string line;
        while ((line = input.ReadLine()) != null && !PlayerLoop.quitRequested)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            string[] parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            switch (parts[0])
            {
                case "frames":
                    RunFrames(parts.Length > 1 ? int.Parse(parts[1]) : 1);
                    break;
                case "dump":
                    Console.Write(Dump(uiRoot));
                    break;
                case "click":
                    // The path is the rest of the line: a part's name may hold a space (`Scroll View`).
                    string path = line.Substring(parts[0].Length).Trim();
                    Console.WriteLine(UICamera.Click(Lookup(uiRoot, path)) ? "clicked " + path : "no active object " + path);
                    RunFrames(5);
                    break;
                case "type":
                    Type(uiRoot, parts[1], parts.Length > 2 ? parts[2] : string.Empty);
                    RunFrames(1);
                    break;
                case "quit":
                    return 0;
                default:
                    Console.WriteLine("unknown command: " + parts[0]);
                    break;
            }
        }
        return 0;
    }

    /// <summary>The host's part: the stand-in world, the host's data, then HotFixStart.Start(). Returns the UI root.</summary>
    public static GameObject StartHost(string dataDir, string port)
    {
        // The table reader reads "<current folder>/Assets/BundleData/Tables/<path>".
        Directory.SetCurrentDirectory(dataDir);
        // The host runs the project as the editor does: tables from that folder, the account typed in.
        Application.platform = RuntimePlatform.LinuxEditor;

        // The host's scene: the UI root with its camera.
        GameObject uiRoot = new GameObject("UI Root");
        uiRoot.AddComponent<UIRoot>();
        UnityEngine.Object.DontDestroyOnLoad(uiRoot);
        GameObject camera = new GameObject("Camera");
        camera.transform.parent = uiRoot.transform;
        camera.AddComponent<Camera>();
        camera.AddComponent<UICamera>();
        // The blank camera that stands in for the scene while a full panel is open (UIManager hides it otherwise).
        GameObject mainCamera = new GameObject("Mian Camera");
        mainCamera.transform.parent = uiRoot.transform;
        mainCamera.AddComponent<Camera>();

        // The host's data: one server, on this machine.
        GfxLogicBrige.Instance.TxtServerList = string.Join("\t", "1", "Local", "127.0.0.1", port, "0", "1", "1", "1", "1", "") + "\n";
        GfxLogicBrige.Instance.TxtNoticeList = File.ReadAllText(Path.Combine(dataDir, "Host", "notice.txt"));
        GfxLogicBrige.Instance.TxtMaintainInfo = File.ReadAllText(Path.Combine(dataDir, "Host", "maintain.txt"));

        // The channel SDK signs in with this machine's user; the game account is typed on the login screen.
        ChanConnector.Account = Environment.UserName;

        // The prefabs' button wiring: a described button calls its window script's method by name.
        PlaceholderPrefab.CallScript = (root, call, clicked) =>
        {
            string[] names = call.Split('.');
            ComponentBase script = ComponentFactory.Inst.GetComponent(root, names[0]);
            // A method that takes an argument (a GameObject) gets the clicked part, as the prefab's wiring passes its button.
            System.Reflection.MethodInfo method = script.GetType().GetMethod(names[1]);
            method.Invoke(script, method.GetParameters().Length == 0 ? null : new object[] { clicked });
        };

        HotFixStart.Start();
        return uiRoot;
    }

    public static void RunFrames(int count)
    {
        for (int i = 0; i < count && !PlayerLoop.quitRequested; i++)
        {
            PlayerLoop.RunFrame(FrameTime);
            // Frames run in real time, so the loading threads and the network keep pace with them.
            System.Threading.Thread.Sleep((int)(FrameTime * 1000));
        }
    }

    /// <summary>The object at a path as dump prints it (below the UI root), or null; looks up without filling in.
    /// A name repeated among active siblings takes its place after the first, as dump prints it: Row, Row#2, Row#3 ...</summary>
    public static GameObject Lookup(GameObject uiRoot, string path)
    {
        Transform node = uiRoot.transform;
        foreach (string part in path.Split('/'))
        {
            string name = part;
            int place;
            int mark = part.LastIndexOf('#');
            if (mark > 0 && int.TryParse(part.Substring(mark + 1), out place))
            {
                name = part.Substring(0, mark);
            }
            else
            {
                place = 1;
            }
            Transform next = null;
            foreach (Transform child in node)
            {
                if (child.name == name && child.gameObject.activeInHierarchy && --place == 0)
                {
                    next = child;
                    break;
                }
            }
            if (next == null)
            {
                return null;
            }
            node = next;
        }
        return node.gameObject;
    }

    private static void Type(GameObject uiRoot, string path, string text)
    {
        GameObject go = Lookup(uiRoot, path);
        UIInput field = go != null ? go.GetComponent<UIInput>() : null;
        if (field == null)
        {
            Console.WriteLine("no input at " + path);
            return;
        }
        field.value = text;
        Console.WriteLine("typed into " + path);
    }

    /// <summary>The active UI: each active panel and what its widgets show.</summary>
    public static string Dump(GameObject uiRoot)
    {
        StringBuilder sb = new StringBuilder();
        DumpChildren(uiRoot.transform, string.Empty, sb);
        return sb.ToString();
    }

    /// <summary>The component if the node has one; unlike GetComponent(s) it makes none on a placeholder.</summary>
    private static T Peek<T>(Transform node) where T : Component
    {
        T found;
        return node.gameObject.TryGetComponent(out found) ? found : null;
    }

    private static void DumpNode(Transform node, string path, StringBuilder sb)
    {
        if (!node.gameObject.activeInHierarchy)
        {
            return;
        }
        if (Peek<UIPanel>(node) != null)
        {
            sb.AppendLine("[panel] " + path);
        }
        if (Peek<UIButton>(node) != null)
        {
            sb.AppendLine("  " + path + " button");
        }
        UILabel label = Peek<UILabel>(node);
        if (label != null && !string.IsNullOrEmpty(label.text))
        {
            sb.AppendLine("  " + path + " label: " + label.text);
        }
        UISprite sprite = Peek<UISprite>(node);
        if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName))
        {
            sb.AppendLine("  " + path + " sprite: " + sprite.spriteName);
        }
        UIToggle toggle = Peek<UIToggle>(node);
        if (toggle != null)
        {
            sb.AppendLine("  " + path + " toggle: " + toggle.value);
        }
        UIInput field = Peek<UIInput>(node);
        if (field != null)
        {
            sb.AppendLine("  " + path + " input: " + field.value);
        }
        DumpChildren(node, path + "/", sb);
    }

    /// <summary>The active children, a name repeated among them marked with its place after the first (Row, Row#2 ...).</summary>
    private static void DumpChildren(Transform node, string prefix, StringBuilder sb)
    {
        Dictionary<string, int> seen = new Dictionary<string, int>();
        foreach (Transform child in node)
        {
            if (!child.gameObject.activeInHierarchy)
            {
                continue;
            }
            int place;
            seen.TryGetValue(child.name, out place);
            seen[child.name] = ++place;
            DumpNode(child, prefix + (place > 1 ? child.name + "#" + place : child.name), sb);
        }
    }
}
