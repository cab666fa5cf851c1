/*
 * Pointer states of a workspace. "Can" states mark a move or resize that is ready to start, and
 * "ing" states mark one under way; the rest cover point editing and the port search.
 */
namespace Rensatix.Controls
{
    public enum WorkspaceStatus
    {
        None, CanMove, Moving, CanResizeWidth, CanResizeHeight, CanResizeBoth, ResizingWidth, ResizingHeight, ResizingBoth,
        CanMovePoint, MovingPoint, FoundDevPortA, FoundDevPortB, SearchingDevPortB
    }
}
