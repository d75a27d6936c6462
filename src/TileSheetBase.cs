// The art in src/ is a blank placeholder.
using System.Drawing;
using System.Drawing.Imaging;

namespace Tiles
{
	public abstract class TileSheetBase
	{
		protected static int e;
		protected Bitmap s, h, g, l;
		protected ImageAttributes i;
		protected Rectangle n;
		
		public abstract int FrameWidth { get; }
		public abstract int FrameHeight { get; }
		public abstract Bitmap RenderTile(int a, int b);
		protected abstract Bitmap RenderOffsetTile(int a);
		
		public Bitmap RenderOffset(int a)
		{
			return this.RenderOffsetTile(a);
		}
		
		protected void Init(int a)
		{
			this.n = new Rectangle(0, 0, this.FrameWidth, this.FrameHeight);
			this.i = new ImageAttributes();
			this.i.SetColorKey(Color.White, Color.White);
			this.s = new Bitmap(typeof(TileSheetBase), "sheet.png");
			this.l = new Bitmap(typeof(TileSheetBase), "overlay.png");
		}
		
		protected System.IO.Stream OpenPips(int a, int b, int c, ref Bitmap d, ref Bitmap f)
		{
			System.IO.Stream x = typeof(TileSheetBase).Assembly.GetManifestResourceStream("Tiles.pips.png");
			f = new Bitmap(x);
			d = f.Clone(new Rectangle(0, 0, this.FrameWidth * a, this.FrameHeight * b), f.PixelFormat);
			return x;
		}
		
		protected void Blank()
		{
			this.s = this.h = this.l = new Bitmap(1, 1);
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
				f.DrawImage(c, this.n, new Rectangle(this.FrameWidth * a, this.FrameHeight * b, this.FrameWidth, this.FrameHeight), GraphicsUnit.Pixel);
			}
			finally
			{
				f.Dispose();
			}
			return d;
		}
	}
}
