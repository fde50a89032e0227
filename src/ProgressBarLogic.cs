using UnityEngine;

/// <summary>
/// Logic of the progress bar panel ("ProgressBar") shown while the main player collects or
/// channels. Callers hand it what runs when the progress starts, breaks and finishes, as
/// ProgressDelegate, through Event_SetProgressBarDelegate.
/// </summary>
public class ProgressBarLogic : ComponentBase
{
    public delegate void ProgressDelegate();
}
