// The art in src/ is a blank placeholder.
using System.Drawing;
using System.Drawing.Imaging;

namespace Tiles
{
	public abstract class TileSheetBase
	{
		/// <summary>
		/// Static, so one value is shared by every instance; Cut passes it to Init.
		/// </summary>
		protected static int e;
		protected Bitmap sheet, pips, g, overlay;
		protected ImageAttributes key;
		protected Rectangle frame;
		
		public abstract int FrameWidth { get; }
		public abstract int FrameHeight { get; }
		public abstract Bitmap RenderTile(int a, int b);
		protected abstract Bitmap RenderOffsetTile(int a);
		
		public Bitmap RenderOffset(int a)
		{
			return this.RenderOffsetTile(a);
		}
		
		/// <summary>
		/// Sets the frame rectangle from the subclass's frame size, makes white transparent for
		/// draws given key, and loads sheet and overlay as embedded resources.
		/// </summary>
		protected void Init(int a)
		{
			this.frame = new Rectangle(0, 0, this.FrameWidth, this.FrameHeight);
			this.key = new ImageAttributes();
			this.key.SetColorKey(Color.White, Color.White);
			this.sheet = new Bitmap(typeof(TileSheetBase), "sheet.png");
			this.overlay = new Bitmap(typeof(TileSheetBase), "overlay.png");
		}
		
		protected System.IO.Stream OpenPips(int a, int b, int c, ref Bitmap d, ref Bitmap f)
		{
			// The returned stream must stay open while f is used, since a Bitmap read from a
			// stream depends on it.
			System.IO.Stream x = typeof(TileSheetBase).Assembly.GetManifestResourceStream("Tiles.pips.png");
			f = new Bitmap(x);
			// d is the top-left block, a frames across and b frames down.
			d = f.Clone(new Rectangle(0, 0, this.FrameWidth * a, this.FrameHeight * b), f.PixelFormat);
			return x;
		}
		
		protected void Blank()
		{
			// All three fields then share one 1x1 bitmap.
			this.sheet = this.pips = this.overlay = new Bitmap(1, 1);
		}
		
		protected Bitmap Cut(int a, int b, ref Bitmap c)
		{
			if (c == null)
			{
				this.Init(TileSheetBase.e);
			}
			Bitmap d = new Bitmap(this.FrameWidth, this.FrameHeight);
			Graphics f = Graphics.FromImage(d);
			try
			{
				// Copies column a, row b: with 70x100 frames, a = 5 and b = 1 read source
				// rectangle (350, 100, 70, 100).
				f.DrawImage(c, this.frame, new Rectangle(this.FrameWidth * a, this.FrameHeight * b, this.FrameWidth, this.FrameHeight), GraphicsUnit.Pixel);
			}
			finally
			{
				f.Dispose();
			}
			return d;
		}
	}
}
