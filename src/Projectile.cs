/*
 * Bullet that moves by its fixed velocity each update, regardless of elapsed time.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PewPew
{
	class Projectile : Entity
	{
		public Projectile(Vector2 start, Vector2 velocity, string type)
			: base(start, velocity)
		{
			LoadContent("Textures/bullet1");
			// Shifts left by half the sprite width so start marks the bullet's horizontal center.
			Pos = new Vector2(Pos.X - Width / 2, Pos.Y);
			SetEntityType(type);
		}

		public override void Update(GameTime gameTime)
		{
			Pos += Vel;
		}
	}
}
