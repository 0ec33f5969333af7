using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PewPew
{
	class EntityManager
	{
		LinkedList<Entity> entityList;

		#region Constructors and destructors
		public EntityManager()
		{
			entityList = new LinkedList<Entity>();
		}
		#endregion

		#region Functions
		public void AddEntity(Entity entity)
		{
			entityList.AddLast(entity);
		}

		public void RemoveEntity(Entity entity)
		{
			entityList.Remove(entity);
		}

		/// <summary>
		/// Checks each entity against those after it, then removes it if far off screen or updates
		/// it otherwise; the list must not be empty.
		/// </summary>
		public void Update(GameTime gameTime, Rectangle screenBounds)
		{
			Boolean remove;
			LinkedListNode<Entity> entityNode = entityList.First;
			// The next node is saved before removal because removing a node clears its Next link.
			LinkedListNode<Entity> nextNode = entityNode.Next;

			while (true)
			{
				remove = false;
				Entity entity = entityNode.Value;  //get the entity from the node

				CompareAgainst(entityNode);	//compare it against other entities

				// Margins are two sprite sizes, except eleven heights above the top so wrapped
				// enemies can re-enter; removed entities are not updated. The player's ship is never
				// removed, as the game still moves it and fires from it.
				if (entity.Pos.X < 0 - entity.Width * 2)
					remove = true;
				else if (entity.Pos.X > screenBounds.Width + entity.Width * 2)
					remove = true;
				else if (entity.Pos.Y < 0 - entity.Height * 11)
					remove = true;
				else if (entity.Pos.Y > screenBounds.Height + entity.Height * 2)
					remove = true;

				if (remove == true && entity.GetEntityType() != "Player")
				{
					RemoveEntity(entity);   //remove out off node
					entity.Dispose();		//clean up object
					entity = null;			
				}
				else
					entity.Update(gameTime);

				entityNode = nextNode;			// set current node to next node
				if (entityNode == null)			// if node is null we are at the end of the list
					break;						// and so we break the loop
				if (entityNode.Next != null)	//if we are not at the end of the list
					nextNode = entityNode.Next; //get next node as entity
				else
					nextNode = null;
			}
		}

		/// <summary>
		/// Pairs are checked only forward in the list, so each pair is tested once.
		/// </summary>
		private void CompareAgainst(LinkedListNode<Entity> nodeA)
		{
			LinkedListNode<Entity> nodeB = nodeA;
			Entity entityA = nodeA.Value;

			while (true)					// > Findind entity B <
			{
				nodeB = nodeB.Next;
				if (nodeB == null)
					break;
				Entity entityB = nodeB.Value;

				// Skips pairs that must not hit each other: the player with its own shots, shots
				// with shots, enemies with enemies.
				if (entityA.GetEntityType() == "Player")
					if (entityB.GetEntityType() == "Player")
						continue;

				if (entityA.GetEntityType() == "Player")
					if (entityB.GetEntityType() == "PlayerProjectile")
						continue;

				if (entityA.GetEntityType() == "PlayerProjectile")
					if (entityB.GetEntityType() == "PlayerProjectile")
						continue;

				if (entityA.GetEntityType() == "Enemy")
					if (entityB.GetEntityType() == "Enemy")
						continue;

				if (Collision.Intersects(entityA, entityB))
				{
					// Hit objects are moved a height past the top margin rather than deleted; the bounds
					// check then removes them, all but the player's ship.
					entityA.Pos = new Vector2(entityA.Pos.X, 0 - entityA.Height * 12);
					entityB.Pos = new Vector2(entityB.Pos.X, 0 - entityB.Height * 12);
				}
			}
		}

		public void Draw(SpriteBatch spriteBatch)
		{
			foreach (Entity e in entityList)
				e.Draw(spriteBatch);
		}
		#endregion
	}
}
