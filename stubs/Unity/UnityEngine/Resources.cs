// Stand-in for Unity's engine (UnityEngine): assets loaded by path; the stand-in has no art, so every load gives a blank placeholder (a prefab's with the names and texts its description gives, see PlaceholderPrefab).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        /// <summary>
        /// The asset at path. A prefab is a blank placeholder GameObject (its Find and GetComponent fill
        /// in blank children and components); a component type gives that component on such a
        /// placeholder; another asset type gives a blank asset where one can be made, else null.
        /// The same path and type give the same asset each time.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null)
            {
                return null;
            }
            if (systemTypeInstance == null)
            {
                systemTypeInstance = typeof(Object);
            }
            string key = systemTypeInstance.FullName + "|" + path;
            Object asset;
            if (s_Loaded.TryGetValue(key, out asset) && Object.IsAlive(asset))
            {
                return asset;
            }
            asset = MakePlaceholder(path, systemTypeInstance);
            if (asset != null)
            {
                s_Loaded[key] = asset;
            }
            return asset;
        }

        private static Object MakePlaceholder(string path, Type type)
        {
            string name = path;
            int slash = name.LastIndexOf('/');
            if (slash >= 0)
            {
                name = name.Substring(slash + 1);
            }
            if (type.IsAssignableFrom(typeof(GameObject)))
            {
                return MakePlaceholderPrefab(name, path);
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                return type.IsAbstract ? null : MakePlaceholderPrefab(name, path).GetComponent(type);
            }
            if (!typeof(Object).IsAssignableFrom(type) || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
            {
                return null;
            }
            Object blank = (Object)Activator.CreateInstance(type);
            blank.name = name;
            return blank;
        }

        private static GameObject MakePlaceholderPrefab(string name, string path)
        {
            GameObject prefab = new GameObject(name, false);
            prefab.m_IsAsset = true;
            prefab.m_IsPlaceholder = true;
            prefab.m_Prefab = new PlaceholderPrefab(path);
            prefab.m_Prefab.MakeScriptParts(prefab);
            return prefab;
        }
    }
}
