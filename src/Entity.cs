/*
 * Base game object holding a position, a clamped velocity, a texture and a type string that
 * EntityManager compares to choose colliding pairs and the one type never culled. Bounds, Width,
 * Height and Draw all read the texture, so LoadContent or the Texture setter must run before any
 * of them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PewPew
{
	public class Entity
	{
		#region Variables
		private Vector2 pos;
		private Vector2 vel;
		private string entityType;
		private Texture2D texture;
		#endregion

		#region Constructors and deconstructors
		public Entity(Vector2 start)
		{
			pos = start;
			vel = Vector2.Zero;
			SetEntityType("Entity");
		}

		public Entity(Vector2 start, Vector2 velocity)
		{
			pos = start;
			vel = velocity;
			SetEntityType("Entity");
		}

		public void Dispose()
		{
			// Only drops this entity's reference; nothing is unloaded here.
			texture = null;
		}
		#endregion

		#region Functions
		public Rectangle Bounds
		{
			get
			{
				return new Rectangle((int)RoundedPos.X, (int)RoundedPos.Y, texture.Width, texture.Height);	
			}
		}

		public Texture2D Texture
		{
			get
			{
				return texture;
			}
			set
			{
				texture = value;
			}
		}

		public int Width
		{
			get
			{
				return texture.Width;
			}
		}

		public int Height
		{
			get
			{
				return texture.Height;
			}
		}

		public Vector2 Pos
		{
			get
			{
				return pos;
			}
			set
			{
				pos = value;
			}
		}

		public Vector2 RoundedPos
		{
			get
			{
				// Math.Round rounds halves to even, so 2.5 becomes 2; Draw and Bounds both use
				// this, so drawn and collided pixels match.
				return new Vector2((float)Math.Round(Pos.X), (float)Math.Round(Pos.Y));
			}
		}

		public Vector2 Vel
		{
			get
			{
				return vel;
			}
			set
			{
				// Speeds above 15 are scaled back to 15 in the same direction, and speeds under
				// 0.5 snap to zero so damped motion comes to rest.
				if (value.Length() > 15)
				{
					value.Normalize();
					value = value * 15;
				}

				if (value.Length() < 0.5)
					value = Vector2.Zero;

				vel = value;
			}
		}

		public string GetEntityType()
		{
			return entityType;
		}

		protected void SetEntityType(String type)
		{
			entityType = type;
		}
		#endregion

		#region Render and update functions
		public void Draw(SpriteBatch spriteBatch)
		{
			spriteBatch.Draw(	texture,
								RoundedPos,
								Color.White);
		}

		public virtual void Update(GameTime gt)
		{
		}
		#endregion

		#region Load content
		public void LoadContent(string spriteImage)
		{
			texture = PewPew.ContentManager.Load<Texture2D>(spriteImage);
		}
		#endregion
	}
}
