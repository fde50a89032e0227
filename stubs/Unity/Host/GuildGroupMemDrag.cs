// Stand-in for the host project's drag script on a guild group member row (GuildGroupMemDrag, an NGUI UIDragDropItem): the row is dragged like any drag-and-drop item.
public class GuildGroupMemDrag : UIDragDropItem
{
}
