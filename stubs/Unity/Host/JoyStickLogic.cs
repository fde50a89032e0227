// Stand-in for the host project's on-screen joystick (JoyStickLogic, a script on the joystick prefab): while dragged on the ground it passes the target point to _DragOnLand, in the air the angle to _DragInSky; the hot-fix code sets those handlers at start.
using System;
using UnityEngine;

public class JoyStickLogic : MonoBehaviour
{
    public static Action<float> _DragInSky;
    public static Action<Vector3> _DragOnLand;
    public static Action _DragStopNextSkill;

    private static JoyStickLogic s_Instance;

    /// <summary>True while the stick is held and moves the player.</summary>
    public bool IsOnDragMove { get; private set; }

    public static JoyStickLogic Instance()
    {
        return s_Instance;
    }

    private void Awake()
    {
        s_Instance = this;
    }

    private void OnDestroy()
    {
        if (s_Instance == this)
        {
            s_Instance = null;
        }
    }

    /// <summary>Lets go of the stick: a drag in progress ends and stops driving the player.</summary>
    public void ReleaseJoyStick()
    {
        IsOnDragMove = false;
    }
}
