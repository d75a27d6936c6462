/*
 * Checks TileRenderer output by swapping in synthetic sheets whose pixel colours record frame
 * column, row and sheet number, then comparing each rendered tile's size and centre pixel. Passes
 * and failures are counted in p and f, and the failure count is the exit code.
 */
using System;
using System.Drawing;
using Tiles;

class Tests : TileRenderer
{
	static int p, f;
	
	// Frame column x, row y of sheet K(a) has the colour (x, y, a).
	static Bitmap K(int a)
	{
		Bitmap b = new Bitmap(2100, 200);
		for (int x = 0; x < 2100; x++)
		{
			for (int y = 0; y < 200; y++)
			{
				b.SetPixel(x, y, Color.FromArgb(x / 70, y / 100, a));
			}
		}
		return b;
	}
	
	static void C(string a, Bitmap b, int x, int y, int z)
	{
		if (b.Width == 70 && b.Height == 100 && b.GetPixel(35, 50) == Color.FromArgb(x, y, z))
		{
			p++;
		}
		else
		{
			f++;
			Console.WriteLine("FAIL " + a);
		}
	}
	
	static int Main()
	{
		C("new, pip", new TileRenderer().RenderTile(1, 3), 255, 255, 255);
		C("unread sheet", new TileRenderer(false).RenderTile(1, 1), 255, 255, 255);
		Tests t = new Tests();
		// Protected fields are reachable because Tests derives from TileRenderer.
		t.sheet = K(1);
		t.pips = K(2);
		C("ace", t.RenderTile(2, 1), 5, 0, 1);
		C("face", t.RenderTile(3, 12), 12, 0, 1);
		C("a = 5", t.RenderTile(5, 7), 7, 1, 1);
		C("pip, odd a, overlay", t.RenderTile(1, 3), 1, 0, 2);
		C("pip, even a > 2", t.RenderTile(4, 3), 10, 1, 2);
		C("offset", t.RenderOffset(3), 23, 0, 1);
		Console.WriteLine(p + " passed, " + f + " failed");
		return f;
	}
}
