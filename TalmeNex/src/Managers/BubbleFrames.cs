/*
 * Keeps one BubbleFrame per corner type in static fields shared by every instance. The first
 * constructor call builds them and later ones reuse them. Shape and offset requests are sent to
 * the matching frame by LocationType.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TalmeNex.Managers
{
	public class BubbleFrames
	{
		static BubbleFrame ul = null;
		static BubbleFrame dl = null;
		static BubbleFrame dr = null;
		static BubbleFrame ur = null;

		public BubbleFrames()
		{
			if (ul == null)
				ul = new BubbleFrame(BubbleFrame.LocationType.LEFT_UP);

			if (dr == null)
				dr = new BubbleFrame(BubbleFrame.LocationType.RIGHT_DOWN);

			if (dl == null)
				dl = new BubbleFrame(BubbleFrame.LocationType.LEFT_DOWN);

			if (ur == null)
				ur = new BubbleFrame(BubbleFrame.LocationType.RIGHT_UP);
		}
		public void SetFrame(BubbleFrame.LocationType type, ref Form frm)
		{
			// UNKNOWN borrows the LEFT_UP shape; UNDEFINED matches no branch and leaves the form
			// unchanged.
			if (type == BubbleFrame.LocationType.LEFT_UP || type == BubbleFrame.LocationType.UNKNOWN)
			{
				ul.SetRegion(ref frm);
			}
			else if (type == BubbleFrame.LocationType.LEFT_DOWN)
			{
				dl.SetRegion(ref frm);
			}
			else if (type == BubbleFrame.LocationType.RIGHT_DOWN)
			{
				dr.SetRegion(ref frm);
			}
			else if (type == BubbleFrame.LocationType.RIGHT_UP)
			{
				ur.SetRegion(ref frm);
			}
		}
		public Point GetOffset(BubbleFrame.LocationType type)
		{
			if (type == BubbleFrame.LocationType.LEFT_UP)
			{
				return ul.Offset;
			}
			if (type == BubbleFrame.LocationType.LEFT_DOWN)
			{
				return dl.Offset;
			}
			if (type == BubbleFrame.LocationType.RIGHT_DOWN)
			{
				return dr.Offset;
			}
			if (type == BubbleFrame.LocationType.RIGHT_UP)
			{
				return ur.Offset;
			}
			if (type == BubbleFrame.LocationType.UNKNOWN)
			{
				Point pt = ul.Offset;
				// UNKNOWN shifts the LEFT_UP offset: (-121 + 165, -196 + 230) gives (44, 34).
				return new Point(pt.X + 165, ul.Offset.Y +230);
			}

			// Reached for UNDEFINED or for any value outside the named enum members.
			return new Point(0, 0);
		}
	}
}
