/*
 * Flight paths return the step to add to an enemy's position, not a new position; each falls by
 * elapsed milliseconds over 8, e.g. 16 ms gives 2 pixels.
 */
using System;
using Microsoft.Xna.Framework;

namespace PewPew
{
	class FP_Down : FlightPath
	{
		public Vector2 Update(GameTime gameTime, Vector2 pos)
		{
			float speed = gameTime.ElapsedGameTime.Milliseconds / 8f;

			return new Vector2(0, speed);
		}
	}

	class FP_DownSin : FlightPath
	{
		public Vector2 Update(GameTime gameTime, Vector2 pos)
		{
			float speed = gameTime.ElapsedGameTime.Milliseconds / 8f;
			// Above the top edge the sway is off, so a wrapped enemy drops straight in; on screen
			// the sideways step stays within one pixel.
			if (pos.Y >= 0)
				return new Vector2((float)Math.Sin(pos.Y / 25), speed);
			else
				return new Vector2(0, speed);
		}
	}

	class FP_DownCos : FlightPath
	{
		public Vector2 Update(GameTime gameTime, Vector2 pos)
		{
			float speed = gameTime.ElapsedGameTime.Milliseconds / 8f;
			if (pos.Y >= 0)
				return new Vector2((float)Math.Cos(pos.Y / 25), speed);
			else
				return new Vector2(0, speed);
		}
	}

	interface FlightPath
	{
		Vector2 Update(GameTime gameTime, Vector2 pos);
	}
}
