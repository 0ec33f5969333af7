/*
 * Spawns projectile patterns into an EntityManager: one straight shot, two parallel shots, or a
 * fan of five or nine. Each pattern picks from fixed direction tables, downward only for
 * Direction.Down and upward for anything else, and scales a direction by shotSpeed to make the
 * velocity. The caller's projectileType string goes onto every projectile and decides how
 * EntityManager pairs it for collision.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PewPew
{
	static class ShotTypes
	{
		/// <summary>
		/// Upward directions ordered from leftmost to rightmost; each has length close to 1, so
		/// velocity magnitude is about shotSpeed, and each left entry mirrors its right partner in
		/// X.
		/// </summary>
		static Vector2 upNeg30 = new Vector2(-0.50000f, -0.86603f);
		static Vector2 upNeg225 = new Vector2(-0.38000f, -0.92000f);
		static Vector2 upNeg15 = new Vector2(-0.25882f, -0.96593f);
		static Vector2 upNeg75 = new Vector2(-0.13000f, -0.99000f);
		/// <summary>
		/// up0 is the straight-ahead direction shared by every pattern.
		/// </summary>
		static Vector2 up0 = new Vector2(0.00000f, -1.00000f);
		static Vector2 upPos75 = new Vector2(0.13000f, -0.99000f);
		static Vector2 upPos15 = new Vector2(0.25882f, -0.96593f);
		static Vector2 upPos225 = new Vector2(0.38000f, -0.92000f);
		static Vector2 upPos30 = new Vector2(0.50000f, -0.86603f);

		/// <summary>
		/// Same directions with Y flipped for downward fire, since screen Y grows downward.
		/// </summary>
		static Vector2 downNeg30 = new Vector2(-0.50000f, 0.86603f);
		static Vector2 downNeg225 = new Vector2(-0.38000f, 0.92000f);
		static Vector2 downNeg15 = new Vector2(-0.25882f, 0.96593f);
		static Vector2 downNeg75 = new Vector2(-0.13000f, 0.99000f);
		static Vector2 down0 = new Vector2(0.00000f, 1.00000f);
		static Vector2 downPos75 = new Vector2(0.13000f, 0.99000f);
		static Vector2 downPos15 = new Vector2(0.25882f, 0.96593f);
		static Vector2 downPos225 = new Vector2(0.38000f, 0.92000f);
		static Vector2 downPos30 = new Vector2(0.50000f, 0.86603f);

		public static void FireWideSpreadShot(Vector2 start, PewPew.Direction direction, string projectileType, int shotSpeed, EntityManager em)
		{
			// Nine projectiles from the same start point, symmetric about straight ahead, added
			// from left to right.
			if (ShootingDown(direction))
			{
				// With shotSpeed 8, downNeg30 gives a velocity of about (-4, 6.93) per update.
				em.AddEntity(new Projectile(start, downNeg30 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, downNeg225 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, downNeg15 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, downNeg75 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, down0 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, downPos75 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, downPos15 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, downPos225 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, downPos30 * shotSpeed, projectileType));
			}
			else
			{
				em.AddEntity(new Projectile(start, upNeg30 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, upNeg225 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, upNeg15 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, upNeg75 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, up0 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, upPos75 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, upPos15 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, upPos225 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, upPos30 * shotSpeed, projectileType));
			}
		}

		/// <summary>
		/// Five-projectile fan using the middle five directions of the nine-way spread.
		/// </summary>
		public static void FireNarrowSpreadShot(Vector2 start, PewPew.Direction direction, string projectileType, int shotSpeed, EntityManager em)
		{
			if (ShootingDown(direction))
			{
				em.AddEntity(new Projectile(start, downNeg15 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, downNeg75 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, down0 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, downPos75 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, downPos15 * shotSpeed, projectileType));
			}
			else
			{
				// The same middle five as the downward branch, so up and down fans are mirror
				// images.
				em.AddEntity(new Projectile(start, upNeg15 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, upNeg75 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, up0 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, upPos75 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(start, upPos15 * shotSpeed, projectileType));
			}
		}

		/// <summary>
		/// One straight shot from start; with shotSpeed 8 it moves 8 pixels per update.
		/// </summary>
		public static void FireSingleShot(Vector2 start, PewPew.Direction direction, string projectileType, int shotSpeed, EntityManager em)
		{
			if (ShootingDown(direction))
				em.AddEntity(new Projectile(start, down0 * shotSpeed, projectileType));
			else
				em.AddEntity(new Projectile(start, up0 * shotSpeed, projectileType));
		}

		/// <summary>
		/// Two parallel straight shots 32 pixels apart, each 16 pixels either side of start;
		/// Projectile then centers its sprite on those points.
		/// </summary>
		public static void FireDoubleShot(Vector2 start, PewPew.Direction direction, string projectileType, int shotSpeed, EntityManager em)
		{
			if (ShootingDown(direction))
			{
				em.AddEntity(new Projectile(new Vector2(start.X - 16, start.Y), down0 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(new Vector2(start.X + 16, start.Y), down0 * shotSpeed, projectileType));
			}
			else
			{
				em.AddEntity(new Projectile(new Vector2(start.X - 16, start.Y), up0 * shotSpeed, projectileType));
				em.AddEntity(new Projectile(new Vector2(start.X + 16, start.Y), up0 * shotSpeed, projectileType));
			}
		}

		/// <summary>
		/// Only Direction.Down counts as downward; any other value, including Left or Right,
		/// selects the upward tables.
		/// </summary>
		private static bool ShootingDown(PewPew.Direction dir)
		{
			if (dir == PewPew.Direction.Down)
				return true;
			else
				return false;
		}
	}
}
