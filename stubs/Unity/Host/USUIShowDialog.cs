// Stand-in for the host project's cut-scene event (USUIShowDialog): shows a text-story dialog and waits for it to end.
using System;
using UnityEngine;

public class USUIShowDialog : MonoBehaviour
{
    /// <summary>Handed to the hot-fix dialog, which calls it when the dialog ends.</summary>
    public Action OnDialogStop;
}
