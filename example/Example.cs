/*
 * Renders three tiles and one offset tile with a default TileRenderer, saving each as a PNG and
 * printing its size.
 */
using System;
using System.Drawing;
using Tiles;

class Example
{
	static void W(Bitmap a, string b)
	{
		a.Save(b);
		Console.WriteLine(b + " " + a.Width + " x " + a.Height);
	}
	
	static void Main()
	{
		TileRenderer t = new TileRenderer();
		W(t.RenderTile(1, 1), "ace.png");
		W(t.RenderTile(2, 3), "pip.png");
		W(t.RenderTile(5, 1), "five.png");
		W(t.RenderOffset(1), "offset.png");
	}
}
