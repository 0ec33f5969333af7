/*
 * Base enemy tagged "Enemy", so EntityManager skips enemy-enemy collision pairs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PewPew
{
	class Enemy : Entity
	{
		public Enemy(Vector2 start)
			: base(start)
		{
			SetEntityType("Enemy");
		}
	}
}
