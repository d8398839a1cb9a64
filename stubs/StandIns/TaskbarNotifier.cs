// Stand-in for CustomUIControls.TaskbarNotifier, an outside skinned pop-up control that is not
// here: a borderless form that draws its skin, the close button and the title/content text, and
// raises ContentClick when the content rectangle is clicked.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CustomUIControls
{
    public class TaskbarNotifier : Form
    {
        Image closeImage;
        ImageAttributes closeAttributes;
        Point closeLocation;

        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            TitleText = "";
            ContentText = "";
        }

        string titleText, contentText;
        public string TitleText { get { return titleText; } set { titleText = value; Invalidate(); } }
        public string ContentText { get { return contentText; } set { contentText = value; Invalidate(); } }
        public Rectangle TitleRectangle { get; set; }
        public Rectangle ContentRectangle { get; set; }
        public event EventHandler ContentClick;

        /// <summary>The skin: sets the form's picture and size; transparencyColor is see-through.</summary>
        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            BackgroundImage = image;
            ClientSize = image.Size;
            TransparencyKey = transparencyColor;
        }

        /// <summary>The close button, drawn at position with transparencyColor left out.</summary>
        public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
            closeImage = image;
            closeLocation = position;
            closeAttributes = new ImageAttributes();
            closeAttributes.SetColorKey(transparencyColor, transparencyColor);
        }

        Rectangle CloseRectangle
        {
            get { return closeImage == null ? Rectangle.Empty : new Rectangle(closeLocation, closeImage.Size); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (closeImage != null)
                e.Graphics.DrawImage(closeImage, CloseRectangle, 0, 0, closeImage.Width, closeImage.Height, GraphicsUnit.Pixel, closeAttributes);
            TextRenderer.DrawText(e.Graphics, TitleText, Font, TitleRectangle, ForeColor, TextFormatFlags.WordBreak);
            TextRenderer.DrawText(e.Graphics, ContentText, Font, ContentRectangle, ForeColor, TextFormatFlags.WordBreak);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (CloseRectangle.Contains(e.Location))
                Hide();
            else if (ContentRectangle.Contains(e.Location) && ContentClick != null)
                ContentClick(this, EventArgs.Empty);
        }
    }
}
