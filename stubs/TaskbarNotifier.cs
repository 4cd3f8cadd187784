// Stand-in: CustomUIControls.TaskbarNotifier is a popup control from outside the project that no
// registry serves. This small replacement is written from its callers in FormTracTaskTray: a
// borderless, topmost window at the bottom right of the screen that paints a bitmap, a title and
// a content text, stays for a while and goes, and raises ContentClick on a click in the content.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomUIControls
{
    public class TaskbarNotifier : Form
    {
        private Bitmap BackgroundBitmap;
        private string TitleText = "";
        private string ContentText = "";
        private Timer HideTimer = new Timer();

        public Rectangle TitleRectangle { get; set; }
        public Rectangle ContentRectangle { get; set; }

        public event EventHandler ContentClick;

        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            HideTimer.Tick += delegate { HideTimer.Stop(); Hide(); };
            // Invoke is called from a worker thread before the first Show.
            CreateHandle();
        }

        public void SetBackgroundBitmap(string path, Color transparencyColor)
        {
            BackgroundBitmap = new Bitmap(path);
            TransparencyKey = transparencyColor;
            Size = BackgroundBitmap.Size;
        }

        // Times in milliseconds; the window appears and goes at once, without the show and hide
        // animations.
        public void Show(string title, string content, int timeToShow, int timeToStay, int timeToHide)
        {
            TitleText = title;
            ContentText = content;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            Show();
            Invalidate();
            HideTimer.Stop();
            HideTimer.Interval = timeToStay;
            HideTimer.Start();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (BackgroundBitmap != null)
            {
                e.Graphics.DrawImage(BackgroundBitmap, 0, 0, BackgroundBitmap.Width, BackgroundBitmap.Height);
            }
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, TitleText, bold, TitleRectangle, Color.Black, TextFormatFlags.Left);
            }
            TextRenderer.DrawText(e.Graphics, ContentText, Font, ContentRectangle, Color.Blue,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (ContentRectangle.Contains(e.Location) && ContentClick != null)
            {
                ContentClick(this, EventArgs.Empty);
            }
        }
    }
}
