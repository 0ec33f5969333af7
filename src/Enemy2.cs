/*
 * Enemy that drifts down a cosine-swayed path and, after passing Y 768, wraps to 32 pixels above
 * the top.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PewPew
{
	class Enemy2 : Enemy
	{
		FlightPath flightPath;

		public Enemy2(Vector2 start)
			: base(start)
		{
			flightPath = new FP_DownCos();
		}
		public override void Update(GameTime gameTime)
		{
			Pos += flightPath.Update(gameTime, Pos);
			if (Pos.Y > 768)
				Pos = new Vector2(Pos.X, -32);
		}

	}
}
