/*
 * Holds two static callback hooks on DataProvider, both null until something assigns them.
 */
using System;
using UnityEngine;

namespace Garrevex
{
  public partial class DataProvider
  {
    public static Action<Type, int, int> OnInvaildDataEvent = null;
    /// <summary>
    /// Takes only a Type, unlike the three-argument hook above.
    /// </summary>
    public static Action<Type> OnCollectDataType = null;
  }
}
