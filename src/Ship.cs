/*
 * Player ship: input calls Move to push velocity and Fire or SwitchShotType for weapons, while
 * Update damps and applies the velocity. Firing and switching are each throttled to once per 150
 * ms of total game time, and shots go into the given EntityManager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PewPew
{
	class Ship : Entity
	{
		/// <summary>
		/// Switching steps through these in declared order and wraps after SpreadWideShot.
		/// </summary>
		enum ShotType { SingleShot, DoubleShot, SpreadNarrowShot, SpreadWideShot }

		const int SHOTSPEED = 8;
		private double lastFired;
		private double lastSwitched;
		private ShotType shotType;

		public Ship(Vector2 start)
			: base(start)
		{
			lastFired = 0;
			SetEntityType("Player");
			shotType = ShotType.SingleShot;
		}

		public void SwitchShotType(GameTime gameTime)
		{
			if (gameTime.TotalGameTime.TotalMilliseconds - lastSwitched > 150)
			{
				shotType++;
				if (shotType > ShotType.SpreadWideShot)
					shotType = ShotType.SingleShot;

				lastSwitched = gameTime.TotalGameTime.TotalMilliseconds;
			}
		}

		public void Move(PewPew.Direction dir, GameTime gt)
		{
			Vector2 direction = Vector2.Zero;
			// Push grows with frame time: 16 ms gives 0.64 added to Vel, which the Vel setter then
			// clamps.
			float speed = 0.04f * gt.ElapsedGameTime.Milliseconds;
			switch (dir)
			{
				case PewPew.Direction.Left:  direction = new Vector2(-1, 0);
					break;
				case PewPew.Direction.Right:  direction = new Vector2(1, 0);
					break;
				case PewPew.Direction.Up: direction = new Vector2(0, -1);
					break;
				case PewPew.Direction.Down:  direction = new Vector2(0, 1);
					break;
			}
			direction *= speed;
			Vel += direction;
		}

		public override void Update(GameTime gt)
		{
			// Damping by 0.875 each update: 0.64 becomes 0.56, then 0.49, which the Vel setter
			// snaps to zero.
			Vel = Vel * 0.875f;
			Pos = Pos + Vel;
		}

		public void Fire(GameTime gameTime, EntityManager entityManager)
		{
			if (gameTime.TotalGameTime.TotalMilliseconds - lastFired > 150)
			{
				switch(shotType)
				{
					// Shots start at the ship's horizontal center on its top edge.
					case ShotType.SingleShot: ShotTypes.FireSingleShot(new Vector2(Pos.X + Width / 2, Pos.Y), PewPew.Direction.Up, "PlayerProjectile", SHOTSPEED, entityManager);
						break;
					case ShotType.DoubleShot: ShotTypes.FireDoubleShot(new Vector2(Pos.X + Width / 2, Pos.Y), PewPew.Direction.Up, "PlayerProjectile", SHOTSPEED, entityManager);
						break;
					case ShotType.SpreadNarrowShot: ShotTypes.FireNarrowSpreadShot(new Vector2(Pos.X + Width / 2, Pos.Y), PewPew.Direction.Up, "PlayerProjectile", SHOTSPEED, entityManager);
						break;
					case ShotType.SpreadWideShot: ShotTypes.FireWideSpreadShot(new Vector2(Pos.X + Width / 2, Pos.Y), PewPew.Direction.Up, "PlayerProjectile", SHOTSPEED, entityManager);
						break;
				}
				lastFired = gameTime.TotalGameTime.TotalMilliseconds;
			}
		}
	}
}
