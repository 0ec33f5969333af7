/*
 * Decides whether two entities touch: a strict rectangle test screens the pair, then the pixels
 * inside the overlap are checked for both sprites being opaque at once.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PewPew
{
	class Collision
	{
		public static bool Intersects(Rectangle a, Rectangle b)
		{
			// Strict comparisons, so rectangles that only share an edge do not intersect.
			return (a.Right > b.Left
					&& a.Left < b.Right
					&& a.Bottom > b.Top
					&& a.Top < b.Bottom);
		}

		public static bool Intersects(Entity a, Entity b)
		{
			if (Intersects(a.Bounds, b.Bounds))
			{
				uint[] data1 = new uint[a.Texture.Width * a.Texture.Height];
				a.Texture.GetData(data1);

				uint[] data2 = new uint[b.Texture.Width * b.Texture.Height];
				b.Texture.GetData(data2);

				int left = Math.Max(a.Bounds.X, b.Bounds.X);
				int right = Math.Min(a.Bounds.X + a.Bounds.Width, b.Bounds.X + b.Bounds.Width);
				int top = Math.Max(a.Bounds.Y, b.Bounds.Y);
				int bottom = Math.Min(a.Bounds.Y + a.Bounds.Height, b.Bounds.Y + b.Bounds.Height);

				for (int y = top; y < bottom; y++)
				{
					for (int x = left; x < right; x++)
					{
						// Each pixel is found row-major relative to its own sprite's bounds; the
						// top byte of the packed value is taken as alpha, and above 20 counts as
						// solid.
						uint alpha1 = (data1[(x - a.Bounds.X) + (y - a.Bounds.Y) * a.Texture.Width] & 0xFF000000) >> 24;
						uint alpha2 = (data2[(x - b.Bounds.X) + (y - b.Bounds.Y) * b.Texture.Width] & 0xFF000000) >> 24;

						if (alpha1 > 20 && alpha2 > 20)
							return true;
					}
				}

			}

			return false;
		}
	}
}
