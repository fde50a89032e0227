// Stand-in for Unity's engine (UnityEngine): the running player (platform, paths, frame rate, log hook, quit).
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }

    /// <summary>Priority of background loading threads.</summary>
    public enum ThreadPriority
    {
        Low = 0,
        BelowNormal = 1,
        Normal = 2,
        High = 4,
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        /// <summary>Every message that Debug logs, as in Unity.</summary>
        public static event LogCallback logMessageReceived;

        /// <summary>The desktop player of the machine the stand-in runs on, unless the host set another
        /// (the example runs the project as the editor does, reading the table folder).</summary>
        public static RuntimePlatform platform
        {
            get
            {
                if (s_Platform.HasValue)
                {
                    return s_Platform.Value;
                }
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    return RuntimePlatform.WindowsPlayer;
                }
                if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    return RuntimePlatform.OSXPlayer;
                }
                return RuntimePlatform.LinuxPlayer;
            }
            set { s_Platform = value; }
        }
        private static RuntimePlatform? s_Platform;

        public static bool isPlaying
        {
            get { return true; }
        }

        public static string unityVersion
        {
            get { return "stand-in"; }
        }

        /// <summary>The player's data folder: "Data" beside the program.</summary>
        public static string dataPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Data").Replace('\\', '/'); }
        }

        public static string streamingAssetsPath
        {
            get { return dataPath + "/StreamingAssets"; }
        }

        /// <summary>Frames per second the player aims at; -1 is the platform's default.</summary>
        public static int targetFrameRate { get; set; } = -1;

        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.BelowNormal;

        /// <summary>Whether the machine has a network interface up (a desktop counts as local area network).</summary>
        public static NetworkReachability internetReachability
        {
            get
            {
                return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()
                    ? NetworkReachability.ReachableViaLocalAreaNetwork
                    : NetworkReachability.NotReachable;
            }
        }

        /// <summary>Asks the player to stop: the host's program sees PlayerLoop.quitRequested.</summary>
        public static void Quit()
        {
            Debug.Log("Application.Quit");
            PlayerLoop.quitRequested = true;
        }

        /// <summary>No browser in the stand-in: the address is logged.</summary>
        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL " + url);
        }

        internal static void RaiseLogMessage(string condition, string stackTrace, LogType type)
        {
            LogCallback handler = logMessageReceived;
            if (handler != null)
            {
                handler(condition, stackTrace, type);
            }
        }
    }
}
