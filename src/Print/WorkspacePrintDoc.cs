/*
 * Prints one page per workspace of a project by pointing an off-screen WorkspaceControl at each
 * workspace in turn, rendering it to a bitmap and scaling that into the page margins.
 * LastPrintedWorkspace is the cursor shared by OnBeginPrint, which resets it and sets the page
 * count, and printBody, which prints one page and advances it.
 */
using System.Drawing.Printing;
using System.Drawing;

using Rensatix.Settings;
using Rensatix.Controls;

namespace Rensatix.Print
{
    /// <summary>
    /// Prints a list of workspaces in a project. Good for a quick summary.
    /// </summary>
    public class WorkspacePrintDoc : TemplatePrintDoc
    {
        /// <summary>
        /// Index of the next workspace to print; it is reset at the start of each print job.
        /// </summary>
        protected int LastPrintedWorkspace = 0;

        /// <summary>
        /// A single control is reused for every page; its Project is set only by the constructor
        /// that takes a project.
        /// </summary>
        private WorkspaceControl c = new WorkspaceControl();

        public WorkspacePrintDoc()
        {
        }

        public WorkspacePrintDoc(Project proj)
            : base(proj)
        {
            c.Project = proj;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);

            LastPrintedWorkspace = 0;
            // There is one page per workspace, so TotalPages equals the workspace count.
            TotalPages = c.Project.Workspaces.Count;
        }

        public override void printBody(PrintPageEventArgs e)
        {
            base.printBody(e);

            c.Workspace = c.Project.Workspaces[LastPrintedWorkspace];
            Bitmap b = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));

            int drawingSpaceW = e.MarginBounds.Width;
            // 100 units of height are held back: 50 above the image and the remaining 50 below it.
            int drawingSpaceH = e.MarginBounds.Height - 100;

            int dispW = drawingSpaceW;
            // The image is scaled to the full margin width while keeping the bitmap's aspect
            // ratio; for example, an 800x400 bitmap in a 650-wide area gives 650x325.
            int dispH = (drawingSpaceW * b.Height) / b.Width;

            // If that is too tall, the image is fitted to the height instead; for example, a
            // 400x800 bitmap gives 1300 at width 650, and with 900 available it becomes 450x900.
            if (dispH > drawingSpaceH)
            {
                dispH = drawingSpaceH;
                dispW = (drawingSpaceH * b.Width) / b.Height;
            }

            e.Graphics.DrawImage(b, new Rectangle(
                e.MarginBounds.Left, e.MarginBounds.Top + 50, dispW, dispH));
                // Top 50 here is for the title.

            ++LastPrintedWorkspace;
        }
    }
}
