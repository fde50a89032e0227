using UnityEngine;

/// <summary>
/// Battery readings of the status bar on iOS: the level from 0 to 100 (as the platform readers
/// report it) and the state, 1 while charging (which turns on the charging icon), 0 otherwise.
/// </summary>
public class PhoneInfoLogicHelper
{
    public float GetiOSBatteryLevel()
    {
        float level = SystemInfo.batteryLevel;
        if (level < 0f)
        {
            return 0f;
        }
        return level * 100f;
    }

    public int GetiOSBatteryState()
    {
        return SystemInfo.batteryStatus == BatteryStatus.Charging ? 1 : 0;
    }
}
