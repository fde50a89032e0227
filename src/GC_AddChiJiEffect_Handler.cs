using Garrevex;

/// <summary>
/// The battle-royale safe zone changed: with the flag set the scene redraws its safe-zone ring
/// for the current circle.
/// </summary>
public class GC_AddChiJiEffect_Handler
{
    public static void Execute(object msg)
    {
        GC_AddChiJiEffect packet = msg as GC_AddChiJiEffect;
        if (packet == null)
        {
            return;
        }

        if (packet.bFlag)
        {
            GameManager.gameManager.ShowChiJiSceneEffect();
        }
    }
}
