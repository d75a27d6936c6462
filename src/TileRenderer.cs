using System.Drawing;

namespace Tiles
{
	public class TileRenderer : TileSheetBase
	{
		public TileRenderer ()
		{
			// Parameterless construction runs Init and also opens the pips image.
			this.Load(true);
		}
		
		public TileRenderer(bool a)
		{
			// With false nothing is loaded, and with true Load runs but skips the pips step.
			if (a)
			{
				this.Load(false);
			}
		}
		
		private void Load(bool a)
		{
			try
			{
				TileSheetBase.e = 2;
				
				this.Init(TileSheetBase.e);
				
				if (a)
				{
					this.OpenPips(18, TileSheetBase.e, TileSheetBase.e, ref this.pips, ref this.g).Close();
				}
			}
			catch
			{
				// Any exception from Init or OpenPips is caught here and handled by Blank instead
				// of leaving construction.
				this.Blank();
			}
		}
		
		public override int FrameWidth
		{
			get
			{
				return 70;
			}
		}
		
		public override int FrameHeight
		{
			get
			{
				return 100;
			}
		}
		public override Bitmap RenderTile(int a, int b)
		{
			// c is the source y offset in pixels and d the cell index along a row of the sheet.
			int c = 0;
			int d = b;
			if (a == 5)
			{
				c = 1;
			}
			else
			{
				d = 5 * (a - 1);
				// For b of 1 or less cell 5*(a-1) is cut, and for b of 11 or more b-10 is added,
				// so a=2, b=12 cuts cell 7.
				if (b > 1)
				{
					if (b >= 11)
					{
						d += b - 10;
					}
					else
					{
						if (a > 2)
						{
							c = this.FrameHeight;
						}
						// For b from 2 to 10 the tile is drawn from the pips image instead, so
						// a=4, b=3 gives d=10 and c=100 and the source rectangle starts at x=700.
						d = b - 2; 
						if (a % 2 == 0)
						{
							d += 9;
						}
						Bitmap bitmap = new Bitmap(this.FrameWidth, this.FrameHeight);
						Graphics graphics = Graphics.FromImage(bitmap);
						try
						{
							graphics.DrawImage(this.pips, this.frame, new Rectangle(this.FrameWidth * d, c, this.FrameWidth, this.FrameHeight), GraphicsUnit.Pixel);
							graphics.DrawImage(this.overlay, this.frame, 0, 0, this.FrameWidth, this.FrameHeight, GraphicsUnit.Pixel, this.key);
						}
						finally
						{
							graphics.Dispose();
						}
						return bitmap;
					}
				}
			}
			return base.Cut(d, c, ref this.sheet);
		}
		protected override Bitmap RenderOffsetTile(int a)
		{
			// Offset tiles come from cell 20 onward in the first row.
			return base.Cut(20 + a, 0, ref this.sheet);
		}
		
	}
}
