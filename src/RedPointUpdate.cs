using System;

/// <summary>
/// One red-point check that the menus run spread over frames. A check with frameMode 0 runs in one
/// call (func); a check with frameMode 1 is sliced (func2 runs once a frame, frameMode 2 while it
/// is running, until func2 answers true). needUpdate marks a check as due; UpdateTime is when it
/// last ran.
/// </summary>
public class RedPointUpdate
{
    public Action func;
    public Func<bool> func2;
    public string funcName;
    public int frameMode;
    public bool needUpdate;
    public float UpdateTime;

    public RedPointUpdate(Action func, string funcName)
    {
        this.func = func;
        this.funcName = funcName;
        frameMode = 0;
    }

    public RedPointUpdate(Func<bool> func2, string funcName, int frameMode)
    {
        this.func2 = func2;
        this.funcName = funcName;
        this.frameMode = frameMode;
    }
}
