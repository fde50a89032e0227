/*
 * Filters enemy-change notices: it returns unless the main player exists and its ServerID equals
 * TargetId, and only then finds the sender's character in the scene by SenderId.
 */
using Garrevex;
using Games.LogicObj;

internal class GC_EnemyChanged_Handler
{
    public static void Execute(object msg)
    {
        GC_EnemyChanged enemyChanged = msg as GC_EnemyChanged;

        if (enemyChanged == null)
        {
            return;
        }

        Obj_MainPlayer m_mainPlayer = ObjManager.Instance.MainPlayer;

        if (null == m_mainPlayer)
        {
            return;
        }

        if (m_mainPlayer.ServerID != enemyChanged.TargetId)
        {
            return;
        }

        Obj_Character enemyObj = ObjManager.GetInstance().FindObjCharacterInScene(enemyChanged.SenderId);
    }
}
