// Stand-in for Unity's engine (UnityEngine.SceneManagement): scenes and their loading; a loaded scene starts empty.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1,
    }

    public struct Scene
    {
        internal int m_Handle;

        internal Scene(int handle)
        {
            m_Handle = handle;
        }

        public string name
        {
            get { return SceneManager.NameOf(m_Handle); }
        }

        /// <summary>The scene's place in the build list: the first scene is 0, others count up in the order they first load.</summary>
        public int buildIndex
        {
            get { return SceneManager.BuildIndexOf(m_Handle); }
        }

        public bool IsValid()
        {
            return m_Handle != 0;
        }
    }

    public static class SceneManager
    {
        /// <summary>The scene of objects kept by DontDestroyOnLoad.</summary>
        internal const int DontDestroyOnLoadHandle = -1;

        private const string FirstSceneName = "Main";

        private static readonly List<string> s_BuildList = new List<string> { FirstSceneName };
        private static readonly Dictionary<int, string> s_Loaded = new Dictionary<int, string>();
        private static int s_NextHandle = 1;

        static SceneManager()
        {
            ActiveHandle = s_NextHandle++;
            s_Loaded[ActiveHandle] = FirstSceneName;
        }

        internal static int ActiveHandle { get; private set; }

        /// <summary>Called when a loaded scene has switched in.</summary>
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return new Scene(ActiveHandle);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return LoadSceneAsync(sceneName, LoadSceneMode.Single);
        }

        /// <summary>
        /// Loads the scene over the next frame: progress reaches 0.9 when loaded, and the scene
        /// switches in once allowSceneActivation is true. Single mode first destroys every object of
        /// the scenes loaded before, except those kept by DontDestroyOnLoad.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            return new SceneLoadOperation(sceneName, mode);
        }

        internal static string NameOf(int handle)
        {
            string name;
            if (handle == DontDestroyOnLoadHandle)
            {
                return "DontDestroyOnLoad";
            }
            return s_Loaded.TryGetValue(handle, out name) ? name : null;
        }

        internal static int BuildIndexOf(int handle)
        {
            string name;
            return s_Loaded.TryGetValue(handle, out name) ? s_BuildList.IndexOf(name) : -1;
        }

        internal static void Activate(string sceneName, LoadSceneMode mode)
        {
            if (!s_BuildList.Contains(sceneName))
            {
                s_BuildList.Add(sceneName);
            }
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject root in GameObject.Roots.ToArray())
                {
                    if (root.m_SceneHandle != DontDestroyOnLoadHandle)
                    {
                        Object.DestroyNow(root);
                    }
                }
                s_Loaded.Clear();
            }
            int handle = s_NextHandle++;
            s_Loaded[handle] = sceneName;
            if (mode == LoadSceneMode.Single)
            {
                ActiveHandle = handle;
            }
            if (sceneLoaded != null)
            {
                sceneLoaded(new Scene(handle), mode);
            }
        }

        private sealed class SceneLoadOperation : AsyncOperation
        {
            private readonly string m_SceneName;
            private readonly LoadSceneMode m_Mode;

            public SceneLoadOperation(string sceneName, LoadSceneMode mode)
            {
                m_SceneName = sceneName;
                m_Mode = mode;
            }

            internal override void Step()
            {
                progress = 0.9f;
                if (allowSceneActivation)
                {
                    Activate(m_SceneName, m_Mode);
                    Complete();
                }
            }
        }
    }
}
