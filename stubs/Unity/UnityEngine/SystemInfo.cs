// Stand-in for Unity's engine (UnityEngine): facts about the machine the stand-in runs on.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class SystemInfo
    {
        private static string s_DeviceUniqueIdentifier;

        /// <summary>Memory the process may use, in megabytes.</summary>
        public static int systemMemorySize
        {
            // Unity reports the machine's physical memory, while this reports the memory the .NET
            // garbage collector may use, which a container or heap limit can make smaller.
            get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
        }

        public static string deviceName
        {
            get { return Environment.MachineName; }
        }

        /// <summary>The machine's product name where the system tells it, "PC" otherwise.</summary>
        public static string deviceModel
        {
            get
            {
                string model = ReadFirstLine("/sys/class/dmi/id/product_name");
                return string.IsNullOrEmpty(model) ? "PC" : model;
            }
        }

        /// <summary>A hash of the machine's id (of its name where it has none).</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (s_DeviceUniqueIdentifier == null)
                {
                    string id = ReadFirstLine("/etc/machine-id");
                    if (string.IsNullOrEmpty(id))
                    {
                        id = Environment.MachineName;
                    }
                    using (SHA1 sha = SHA1.Create())
                    {
                        byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(id));
                        StringBuilder sb = new StringBuilder(hash.Length * 2);
                        foreach (byte b in hash)
                        {
                            sb.Append(b.ToString("x2"));
                        }
                        s_DeviceUniqueIdentifier = sb.ToString();
                    }
                }
                return s_DeviceUniqueIdentifier;
            }
        }

        /// <summary>Battery charge from 0 to 1, read from the system's first battery; -1 when there is none.</summary>
        public static float batteryLevel
        {
            get
            {
                int capacity;
                string text = ReadFirstLine("/sys/class/power_supply/BAT0/capacity");
                if (string.IsNullOrEmpty(text) || !int.TryParse(text, out capacity))
                {
                    return -1f;
                }
                return Math.Clamp(capacity, 0, 100) / 100f;
            }
        }

        /// <summary>Whether the system's first battery is charging; Unknown when there is none.</summary>
        public static BatteryStatus batteryStatus
        {
            get
            {
                switch (ReadFirstLine("/sys/class/power_supply/BAT0/status"))
                {
                    case "Charging": return BatteryStatus.Charging;
                    case "Discharging": return BatteryStatus.Discharging;
                    case "Not charging": return BatteryStatus.NotCharging;
                    case "Full": return BatteryStatus.Full;
                    default: return BatteryStatus.Unknown;
                }
            }
        }

        private static string ReadFirstLine(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    using (StreamReader reader = new StreamReader(path))
                    {
                        string line = reader.ReadLine();
                        return line != null ? line.Trim() : null;
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            return null;
        }
    }

    public enum BatteryStatus
    {
        Unknown,
        Charging,
        Discharging,
        NotCharging,
        Full,
    }
}
