/*
 * Shapes a window from a bubble bitmap. The constructor picks an image and a position offset for
 * each corner type. InitRegion turns the image's non-black pixels into a Region. SetRegion then
 * puts the image and the shape on a form, on that form's UI thread.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace TalmeNex.Managers
{
	public class BubbleFrame
	{
		private delegate void SetFormCallback(ref Form frm);
		public enum LocationType {LEFT_UP  = 0, LEFT_DOWN = 5, RIGHT_DOWN = 10, RIGHT_UP = 15, UNKNOWN = 20, UNDEFINED = 25};
		private LocationType type;
		private Region region;
		private Bitmap backGround;
		private System.Drawing.Point positionOffset;

		public BubbleFrame(LocationType typeToSet)
		{
			type = typeToSet;
			// Only the four corner types get an image and an offset. UNKNOWN and UNDEFINED leave
			// backGround null and the offset at (0, 0), so InitRegion returns early and region
			// stays null.
			if (typeToSet == LocationType.LEFT_UP)
			{
				backGround = Properties.Resources.bubble_bottom_right;
				positionOffset = new Point(-121, -196);
			}

			if (typeToSet == LocationType.LEFT_DOWN)
			{
				backGround = Properties.Resources.bubble_up_right;
				positionOffset = new Point(-121, -1);
			}

			if (typeToSet == LocationType.RIGHT_DOWN)
			{
				backGround = Properties.Resources.bubble_up_left;
				positionOffset = new Point(-81, -2);
			}

			if (typeToSet == LocationType.RIGHT_UP)
			{
				backGround = Properties.Resources.bubble_bottom_left;
				positionOffset = new Point(-81, -197);
			}

			InitRegion();
		}

		public void InitRegion()
		{
			if (backGround == null) return;

			GraphicsPath path = new GraphicsPath();
			
			// create a region from the visble area of the bitmap
			for (int x = 0; x < backGround.Width; x++)
				for (int y = 0; y < backGround.Height; y++)
				{
					Color pixel = backGround.GetPixel(x, y);
					// Alpha is ignored, so only pure black (0, 0, 0) pixels fall outside the
					// shape; every other pixel adds a 1×1 rectangle.
					if (pixel.R != 0 || pixel.G != 0 || pixel.B != 0)
						path.AddRectangle(new Rectangle(x, y, 1, 1));
				}
			region = new Region(path);
			path.Dispose();
		}



		public void SetRegion(ref Form frm)
		{
			try
			{
				if (frm.InvokeRequired)
				{
					// Queues this same call on the form's thread without waiting for it, and the
					// work happens in that queued call.
					frm.BeginInvoke(new SetFormCallback(SetRegion), new object[] { frm });
					return;
				}

				frm.BackgroundImage = backGround;
				try
				{
					// Each form gets its own clone, so the cached region can be used again for
					// other forms.
					frm.Region = region.Clone();
					frm.Refresh();
				}
				catch
				{
					try
					{
						if (region == null) this.InitRegion();
						frm.Region = region.Clone();
						frm.Refresh();
					}
					catch
					{
						try
						{
							this.InitRegion();
							frm.Region = region;
							frm.Refresh();
						}
						catch
						{

						}
					}
				}
			}
			catch
			{

			}

		}
		public Point Offset
		{
			get
			{
				return positionOffset;
			}
		}
	}
}
