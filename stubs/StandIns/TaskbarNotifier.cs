// Stand-in for CustomUIControls.TaskbarNotifier, an outside skinned pop-up control that is not
// here: a borderless form with the members the program sets when it builds its notifier. The
// program never shows the notifier (Main.Notify is empty), so nothing here draws or clicks.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomUIControls
{
    public class TaskbarNotifier : Form
    {
        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            ContentText = "";
        }

        public string ContentText { get; set; }
        public Rectangle TitleRectangle { get; set; }
        public Rectangle ContentRectangle { get; set; }
        /// <summary>A click on the shown notifier's text; the program never shows it.</summary>
        public event EventHandler ContentClick;

        /// <summary>The skin: sets the form's picture and size; transparencyColor is see-through.</summary>
        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            BackgroundImage = image;
            ClientSize = image.Size;
            TransparencyKey = transparencyColor;
        }

        /// <summary>The close button's picture; nothing draws it while the notifier is never shown.</summary>
        public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
        }
    }
}
