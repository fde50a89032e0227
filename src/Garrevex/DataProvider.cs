using System;
using UnityEngine;
using UnityEngine.Networking;

namespace Garrevex
{
  public partial class DataProvider
  {
    /// <summary>
    /// Static, so subscribers are shared by every instance; null until something subscribes, so
    /// invoke with a null check.
    /// </summary>
    public static Action<Type, int, int> OnInvaildDataEvent = null;
    public static Action<Type> OnCollectDataType = null;
    public bool IsOnlineLoad;
    private ReadAllTextDelegate readAllTextHandler;
    private ReadFinishDelegate readFinishDelegate;
    public bool HasLoadServerListConfig;
    public LogDelegate logHandler;
  }
}
