// Stand-in for the WindowsShell library's CommandLinkButton, a Windows command link button
// (a caption with a note under it). It is a plain Button that draws its NoteText under the caption.
using System.Drawing;
using System.Windows.Forms;

namespace WindowsShell
{
    public class CommandLinkButton : Button
    {
        private string noteText = "";

        public CommandLinkButton()
        {
            this.TextAlign = ContentAlignment.TopLeft;
        }

        /// <summary>
        /// The smaller text shown under the caption.
        /// </summary>
        public string NoteText
        {
            get { return noteText; }
            set { noteText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle note = new Rectangle(6, Font.Height + 10, Width - 12, Height - Font.Height - 14);
            TextRenderer.DrawText(e.Graphics, noteText, Font, note, SystemColors.GrayText, TextFormatFlags.WordBreak);
        }
    }
}
