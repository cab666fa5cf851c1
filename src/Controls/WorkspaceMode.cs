/*
 * The three modes a workspace can be in: move, wire or run.
 */
namespace Rensatix.Controls
{
    public enum WorkspaceMode
    {
        Move, Wire, Run
    }
}
