/*
 * Enemy that drifts down a sine-swayed path and, after passing Y 768, wraps to 32 pixels above the
 * top.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PewPew
{
	class Enemy1 : Enemy
	{
		FlightPath flightPath;

		public Enemy1(Vector2 start)
			: base(start)
		{
			flightPath = new FP_DownSin();
		}
		public override void Update(GameTime gameTime)
		{
			Pos += flightPath.Update(gameTime, Pos);
			if (Pos.Y > 768)
				Pos = new Vector2(Pos.X, -32);
		}

	}
}
