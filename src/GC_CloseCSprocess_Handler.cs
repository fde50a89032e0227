/*
 * On a GC_CloseCSprocess message, restores the camera through CameraLogic; other messages are
 * ignored.
 */
using Garrevex;

public class GC_CloseCSprocess_Handler {
    public static void Execute(object msg)
    {
        if (!(msg is GC_CloseCSprocess))
        {
            return;
        }

        CameraLogic.Instance.RecoverCamera();
    }
}
