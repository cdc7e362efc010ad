using System.Drawing;

namespace SQLiteForensicExplorer.View
{
    /// <summary>
    /// Fonts of the dialogs that are made anew each time they open (wait, warning, scan, export and stop) and of the hex
    /// viewer, one of each for all of them: a font left to the finalizer is freed by libgdiplus on the finalizer's
    /// thread, which under Mono corrupts its heap while the window's thread draws text, and the program aborts.
    /// </summary>
    internal static class ViewFonts
    {
        internal static readonly Font HEADER = new Font("Segoe UI", 10F, FontStyle.Bold);
        internal static readonly Font BOLD = new Font("Segoe UI", 9F, FontStyle.Bold);
        internal static readonly Font MESSAGE = new Font("Segoe UI", 9F);
        internal static readonly Font HEX = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
    }
}
