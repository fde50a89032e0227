// Stand-in for Unity's engine (UnityEngine): what a blank placeholder prefab cannot know, the names and
// label texts of its parts that the code reads as data, the script methods its buttons and toggles call, its toggles' groups and the
// host scripts its parts carry (made with the prefab, so that their Awake runs in each copy), from a description file
// of the prefab (Host/Prefabs/<load path>.txt in the host's data folder, the current folder).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public sealed partial class GameObject
    {
        /// <summary>On the root of a placeholder prefab (and its copies, and copies of its parts): its description.</summary>
        internal PlaceholderPrefab m_Prefab;
        /// <summary>On a copy of a prefab's part (a row copied from its template): that part's path below the prefab, with a slash.</summary>
        internal string m_PrefabPart = "";
    }

    /// <summary>
    /// A placeholder prefab's description: lines `PATH<TAB>KEY<TAB>VALUE` (# starts a comment), PATH
    /// being a part's path below the prefab as the placeholder makes it (the blank names dump shows).
    /// When the placeholder makes that part, it takes the `name`, or its label shows the `text`, or it
    /// has its `children` (that many blank children, the prefab's fixed rows), or (`active` false) starts hidden; an
    /// input's `label` is the part at the path VALUE; a button's `onClick` (made with the prefab) calls the script method VALUE
    /// (Class.Method) on the prefab's root, or (PATH/Class.Method) on its part at PATH, as the prefab's button wiring does; a toggle's `onChange`
    /// calls the script method VALUE (as `onClick`'s) at each change and at its start, as NGUI's toggle does; a toggle's `group` is the
    /// radio group VALUE that the prefab's toggles of one list share; a part with a `script` is made with
    /// the prefab and carries the host script VALUE (a class of the host's), as the prefab's part does; a list with `rows` `named`, whose
    /// rows the code copies from a template and finds by their names, finds no row of a name it has not made.
    /// </summary>
    public sealed class PlaceholderPrefab
    {
        /// <summary>Set by the host: calls a script method (Class.Method) on a prefab's root object; the last argument is the
        /// clicked (or changed) part, which NGUI's event delegate passes to a method that takes a GameObject.</summary>
        public static Action<GameObject, string, GameObject> CallScript;

        private readonly Dictionary<string, string> m_Values = new Dictionary<string, string>();

        internal PlaceholderPrefab(string loadPath)
        {
            string file = Path.Combine("Host", "Prefabs", loadPath + ".txt");
            if (!File.Exists(file))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('\t');
                if (!line.StartsWith("#") && parts.Length == 3)
                {
                    m_Values[parts[0] + "\t" + parts[1]] = parts[2];
                }
            }
        }

        /// <summary>Gives a part the placeholder has just made the name or text its prefab's description says.</summary>
        internal static void Describe(GameObject part)
        {
            string text = Value(part, "text");
            if (text != null)
            {
                part.GetComponent<UILabel>().text = text;
            }
            part.name = Value(part, "name") ?? part.name;
            if (Value(part, "active") == "false")
            {
                // A part that the prefab holds hidden starts inactive.
                part.SetActive(false);
            }
            string children = Value(part, "children");
            if (children != null)
            {
                // A part that the prefab lays out with a fixed number of children (rows) has them at once.
                part.transform.GetChild(int.Parse(children) - 1);
            }
            string group = Value(part, "group");
            if (group != null)
            {
                part.GetComponent<UIToggle>().group = int.Parse(group);
            }
            string call = Value(part, "onClick");
            if (call != null)
            {
                // The button of the prefab's copy that is clicked calls on that copy: on its root, or (VALUE
                // PATH/Class.Method) on its part at PATH that carries the script, as the prefab's wiring names its target.
                part.AddComponent<UIButton>().onClick.Add(new EventDelegate(() => Call(UIButton.current.gameObject, call)));
            }
            string change = Value(part, "onChange");
            if (change != null)
            {
                // A toggle's change (each flip, and its start) calls as a wired click does.
                part.GetComponent<UIToggle>().onChange.Add(new EventDelegate(() => Call(UIToggle.current.gameObject, change)));
            }
            string script = Value(part, "script");
            if (script != null)
            {
                part.AddComponent(Type.GetType(script));
            }
        }

        /// <summary>Calls the script method that a wiring names (Class.Method, or PATH/Class.Method) on the part's prefab (copy).</summary>
        private static void Call(GameObject part, string call)
        {
            int slash = call.LastIndexOf('/');
            Transform root = Root(part);
            CallScript((slash < 0 ? root : root.Find(call.Substring(0, slash))).gameObject, call.Substring(slash + 1), part);
        }

        /// <summary>Makes on the new placeholder prefab the parts that carry a host script or a wired click, as the prefab holds them.</summary>
        internal void MakeScriptParts(GameObject prefab)
        {
            foreach (string key in m_Values.Keys)
            {
                if (key.EndsWith("\tscript") || key.EndsWith("\tonClick"))
                {
                    prefab.transform.Find(key.Substring(0, key.IndexOf('\t')));
                }
            }
        }

        /// <summary>The root of the placeholder prefab (or copy) that the part belongs to.</summary>
        private static Transform Root(GameObject part)
        {
            Transform root = part.transform;
            while (root != null && root.gameObject.m_Prefab == null)
            {
                root = root.parent;
            }
            return root;
        }

        /// <summary>The part of the same prefab that the description names for this part and key, if any.</summary>
        internal static T Part<T>(GameObject part, string key) where T : Component
        {
            string path = Value(part, key);
            Transform root = Root(part);
            return path != null ? root.Find(path.Substring(root.gameObject.m_PrefabPart.Length)).GetComponent<T>() : null;
        }

        /// <summary>A copy of a prefab's part (Instantiate of a row template) reads that part's description, and the parts it names are
        /// the copy's own, as Instantiate points references within the copied tree at the copies.</summary>
        internal static void Copied(GameObject source, GameObject copy)
        {
            string path = "";
            Transform above = Above(source.transform, ref path);
            if (above != null)
            {
                copy.m_Prefab = above.gameObject.m_Prefab;
                copy.m_PrefabPart = above.gameObject.m_PrefabPart + path;
            }
        }

        /// <summary>The first of part and its parents that is a prefab's root (or copy), null if none; the names passed on the way go before path.</summary>
        private static Transform Above(Transform part, ref string path)
        {
            for (; part != null && part.gameObject.m_Prefab == null; part = part.parent)
            {
                path = part.name + "/" + path;
            }
            return part;
        }

        /// <summary>What the description of the prefab above says for this part and key; null when nothing.</summary>
        internal static string Value(GameObject part, string key)
        {
            string path = part.name;
            Transform above = Above(part.transform.parent, ref path);
            string value = null;
            if (above != null)
            {
                above.gameObject.m_Prefab.m_Values.TryGetValue(above.gameObject.m_PrefabPart + path + "\t" + key, out value);
            }
            return value;
        }
    }
}
