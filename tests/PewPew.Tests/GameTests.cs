/*
 * Unit tests for the PewPew game, run against one real game instance that is shared through an
 * xUnit collection fixture, so every test can use its GraphicsDevice and loaded content. Helpers
 * build GameTime values and load entity textures. Another helper reads EntityManager's private
 * entity list by reflection. A fourth renders a ScrollingBackground offscreen and reports which
 * rows turn red. The tests cover the starting layout, enemy paths, background scrolling, ship
 * thrust and friction, the fire and weapon-switch cooldowns, collision rules, removal of entities
 * off screen, and quitting with Escape in a separately launched process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace PewPew
{
	/// <summary>
	/// One game for the whole run: RunOneFrame initializes it, which creates the GraphicsDevice and
	/// the static ContentManager and loads the content.
	/// </summary>
	public class GameFixture : IDisposable
	{
		public PewPew Game { get; } = new PewPew();

		public GameFixture()
		{
			// Ticks the game exactly once, so the constructor returns with the graphics device and
			// content ready for every test in the collection.
			Game.RunOneFrame();
		}

		public void Dispose()
		{
			Game.Dispose();
		}
	}

	/// <summary>
	/// The name must match the Collection attribute on GameTests. xUnit then builds a single
	/// GameFixture for the collection, disposes it after the last test, and does not run these
	/// tests in parallel with each other.
	/// </summary>
	[CollectionDefinition("Game")]
	public class GameCollection : ICollectionFixture<GameFixture>
	{
	}

	[Collection("Game")]
	public class GameTests
	{
		/// <summary>
		/// Bounds handed to EntityManager.Update, the same 1024x768 size the start test checks on
		/// the back buffer.
		/// </summary>
		static readonly Rectangle Screen = new Rectangle(0, 0, 1024, 768);
		readonly PewPew game;

		public GameTests(GameFixture fixture)
		{
			game = fixture.Game;
		}

		#region Helpers
		/// <summary>
		/// Elapsed defaults to one 16 ms frame. Tests that depend on cooldowns vary only the total
		/// time.
		/// </summary>
		static GameTime Time(double totalMilliseconds, double elapsedMilliseconds = 16)
		{
			return new GameTime(TimeSpan.FromMilliseconds(totalMilliseconds), TimeSpan.FromMilliseconds(elapsedMilliseconds));
		}

		/// <summary>
		/// Returns the same entity so it can be loaded and added in one expression.
		/// </summary>
		static T Loaded<T>(T entity, string texture) where T : Entity
		{
			entity.LoadContent(texture);
			return entity;
		}

		static LinkedList<Entity> Entities(EntityManager entityManager)
		{
			// GetField returns null if the private field is renamed, and GetValue then throws, so
			// such a rename breaks every test that uses this helper.
			return (LinkedList<Entity>)typeof(EntityManager).GetField("entityList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(entityManager);
		}

		/// <summary>
		/// The rows of a 1024x768 target in which the background draws a red pixel.
		/// </summary>
		int[] RedRows(ScrollingBackground background)
		{
			GraphicsDevice device = game.GraphicsDevice;
			using RenderTarget2D target = new RenderTarget2D(device, 1024, 768);
			using SpriteBatch spriteBatch = new SpriteBatch(device);
			// Drawing goes to the offscreen target. The transparent clear means only pixels the
			// background draws can match red.
			device.SetRenderTarget(target);
			device.Clear(Color.Transparent);
			spriteBatch.Begin();
			background.Draw(spriteBatch);
			spriteBatch.End();
			// Detaches the target before GetData reads it back.
			device.SetRenderTarget(null);
			Color[] pixels = new Color[1024 * 768];
			target.GetData(pixels);
			// Searches each 1024-pixel row slice for an exact Color.Red. The White tint leaves red
			// texels unchanged.
			return Enumerable.Range(0, 768).Where(y => Array.IndexOf(pixels, Color.Red, y * 1024, 1024) >= 0).ToArray();
		}
		#endregion

		#region Start
		[Fact]
		public void Start_Opens1024x768WithTheShipAnd108EnemiesInSixColumns()
		{
			Assert.Equal(1024, game.GraphicsDevice.PresentationParameters.BackBufferWidth);
			Assert.Equal(768, game.GraphicsDevice.PresentationParameters.BackBufferHeight);
			EntityManager entityManager = (EntityManager)typeof(PewPew).GetField("entityManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
			LinkedList<Entity> entities = Entities(entityManager);
			Assert.Equal(new Vector2(512, 704), Assert.Single(entities.OfType<Ship>()).Pos);
			// 54 of each enemy type gives the 108 in the test name. The column list below skips X
			// 512, the ship's column.
			Assert.Equal(54, entities.OfType<Enemy1>().Count());
			Assert.Equal(54, entities.OfType<Enemy2>().Count());
			// Those still above the top fall straight, so they still stand in their columns.
			Assert.Equal(new float[] { 416, 448, 480, 544, 576, 608 }, entities.OfType<Enemy>().Where(e => e.Pos.Y < 0).Select(e => e.Pos.X).Distinct().Order());
			Assert.All(entities, e => Assert.NotNull(e.Texture));
		}

		[Fact]
		public void Enemies_FlySineAndCosinePathsOnScreen_FallStraightAbove_AndWrapToTheTop()
		{
			Enemy1 sine = new Enemy1(new Vector2(100, 50));
			Enemy2 cosine = new Enemy2(new Vector2(100, 50));
			Enemy1 above = new Enemy1(new Vector2(100, -50));
			Enemy1 bottom1 = new Enemy1(new Vector2(100, 767));
			Enemy2 bottom2 = new Enemy2(new Vector2(100, 767));
			foreach (Enemy enemy in new Enemy[] { sine, cosine, above, bottom1, bottom2 })
				enemy.Update(Time(1000));

			// After one 16 ms frame at total 1000 ms, each on-screen enemy has moved 2 down and
			// sideways by sin(2) or cos(2). The enemy above the top only falls. Enemies starting
			// at Y 767 wrap to -32.
			Assert.Equal(new Vector2(100 + (float)Math.Sin(2), 52), sine.Pos);
			Assert.Equal(new Vector2(100 + (float)Math.Cos(2), 52), cosine.Pos);
			Assert.Equal(new Vector2(100, -48), above.Pos);
			Assert.Equal(-32, bottom1.Pos.Y);
			Assert.Equal(-32, bottom2.Pos.Y);
		}

		[Fact]
		public void Background_ScrollsDownWithTheFrameTime_AndWrapsByItsHeight()
		{
			Texture2D texture = new Texture2D(game.GraphicsDevice, 2, 8);
			Color[] pixels = Enumerable.Repeat(Color.Black, 16).ToArray();
			pixels[0] = pixels[1] = Color.Red;
			texture.SetData(pixels);
			ScrollingBackground background = new ScrollingBackground();
			background.Load(game.GraphicsDevice, texture);

			// 80 ms / 16 = 5, so the offset is 5. The texture's red row 0 lands on row 5, and the
			// upper copy at -3 is off screen. Next, 5 + 5 = 10 and 10 % 8 = 2.
			background.Update(Time(80, 80));
			Assert.Equal(new[] { 5 }, RedRows(background));
			background.Update(Time(160, 80));
			Assert.Equal(new[] { 2 }, RedRows(background));
		}
		#endregion

		#region Move
		[Fact]
		public void Move_ThrustsTheShipThatWay()
		{
			var ways = new[] { (PewPew.Direction.Left, -Vector2.UnitX), (PewPew.Direction.Right, Vector2.UnitX), (PewPew.Direction.Up, -Vector2.UnitY), (PewPew.Direction.Down, Vector2.UnitY) };
			foreach ((PewPew.Direction direction, Vector2 way) in ways)
			{
				Ship ship = new Ship(new Vector2(500, 400));
				ship.Move(direction, Time(1000));
				ship.Update(Time(1000));
				Vector2 moved = ship.Pos - new Vector2(500, 400);
				// Only the sign of each axis is compared, so the test checks the direction and
				// leaves the distance open.
				Assert.Equal(way, new Vector2(Math.Sign(moved.X), Math.Sign(moved.Y)));
			}
		}

		[Fact]
		public void Move_CapsTheSpeedAt15_AndFrictionBringsTheShipToAStop()
		{
			Ship ship = new Ship(new Vector2(500, 400));
			// A 500 ms thrust would go past the cap, so Vel stops at exactly 15.
			ship.Move(PewPew.Direction.Right, Time(1000, 500));
			Assert.Equal(new Vector2(15, 0), ship.Vel);

			// Thirty 16 ms frames are enough for friction to reach zero. One more frame must then
			// leave both velocity and position unchanged.
			for (int i = 0; i < 30; i++)
				ship.Update(Time(1000));
			Vector2 stopped = ship.Pos;
			ship.Update(Time(1000));
			Assert.Equal(Vector2.Zero, ship.Vel);
			Assert.Equal(stopped, ship.Pos);
		}
		#endregion

		#region Fire and switch weapon
		[Fact]
		public void Fire_AddsAShotThatFliesUp_AtMostOncePer150ms()
		{
			EntityManager entityManager = new EntityManager();
			Ship ship = Loaded(new Ship(new Vector2(500, 400)), "Textures/ship");
			entityManager.AddEntity(ship);

			ship.Fire(Time(1000), entityManager);
			// 100 ms after the first shot, so nothing is added. The later shot at 1151 passes
			// because the cooldown still counts from 1000: the rejected call did not restart it.
			ship.Fire(Time(1100), entityManager);
			Projectile shot = Assert.Single(Entities(entityManager).OfType<Projectile>());
			Assert.Equal(new Vector2(512, 400), shot.Pos);
			entityManager.Update(Time(1100), Screen);
			Assert.Equal(new Vector2(512, 392), shot.Pos);

			ship.Fire(Time(1151), entityManager);
			Assert.Equal(2, Entities(entityManager).OfType<Projectile>().Count());
		}

		[Fact]
		public void SwitchShotType_StepsSingleDoubleNarrowWideThenSingle_AtMostOncePer150ms()
		{
			EntityManager entityManager = new EntityManager();
			Ship ship = Loaded(new Ship(new Vector2(500, 400)), "Textures/ship");
			List<int> shotsPerFire = new List<int>();
			for (int i = 0; i < 5; i++)
			{
				// Fires are 200 ms apart, past the cooldown. The second switch, 100 ms after the
				// first, is ignored, so each pass steps exactly one weapon.
				double now = 1000 + i * 200;
				// The ship is never added, so the difference counts only new shots.
				int before = Entities(entityManager).Count;
				ship.Fire(Time(now), entityManager);
				shotsPerFire.Add(Entities(entityManager).Count - before);
				ship.SwitchShotType(Time(now));
				ship.SwitchShotType(Time(now + 100));
			}
			Assert.Equal(new[] { 1, 2, 5, 9, 1 }, shotsPerFire);
		}
		#endregion

		#region Hits
		[Fact]
		public void Hit_RemovesTheShotAndTheEnemy()
		{
			EntityManager entityManager = new EntityManager();
			Enemy enemy = Loaded(new Enemy(new Vector2(100, 100)), "Textures/enemy01");
			Projectile shot = new Projectile(new Vector2(116, 120), Vector2.Zero, "PlayerProjectile");
			entityManager.AddEntity(enemy);
			entityManager.AddEntity(shot);

			entityManager.Update(Time(1000), Screen);
			// Both the enemy and the zero-velocity shot on top of it are gone after one update.
			Assert.Empty(Entities(entityManager));
		}

		[Fact]
		public void Hit_NeverBetweenEnemies_ShotsOrTheShipAndItsShots_ButBetweenTheShipAndAnEnemy()
		{
			EntityManager entityManager = new EntityManager();
			Ship ship = Loaded(new Ship(new Vector2(500, 400)), "Textures/ship");
			Projectile shotA = new Projectile(new Vector2(516, 410), Vector2.Zero, "PlayerProjectile");
			Projectile shotB = new Projectile(new Vector2(518, 412), Vector2.Zero, "PlayerProjectile");
			Enemy enemyA = Loaded(new Enemy(new Vector2(100, 100)), "Textures/enemy01");
			Enemy enemyB = Loaded(new Enemy(new Vector2(110, 110)), "Textures/enemy01");
			foreach (Entity entity in new Entity[] { ship, shotA, shotB, enemyA, enemyB })
				entityManager.AddEntity(entity);

			// Every pair here overlaps: the ship and its two shots, and the two enemies. All five
			// must stay, with positions as asserted.
			entityManager.Update(Time(1000), Screen);
			Assert.Equal(new Vector2(500, 400), ship.Pos);
			Assert.Equal(new Vector2(512, 410), shotA.Pos);
			Assert.Equal(new Vector2(514, 412), shotB.Pos);
			Assert.Equal(new Vector2(100, 100), enemyA.Pos);
			Assert.Equal(new Vector2(110, 110), enemyB.Pos);

			Enemy rammer = Loaded(new Enemy(new Vector2(510, 380)), "Textures/enemy01");
			entityManager.AddEntity(rammer);
			// The rammer overlaps the ship. The ship is sent above the top, the rammer is removed,
			// and the original five remain in order.
			entityManager.Update(Time(1016), Screen);
			Assert.True(ship.Pos.Y < 0);
			Assert.Equal(new Entity[] { ship, shotA, shotB, enemyA, enemyB }, Entities(entityManager));
		}

		[Fact]
		public void Collision_IgnoresPixelsWithAlpha20OrLess_WhereTheBoxesOverlap()
		{
			Texture2D corner = new Texture2D(game.GraphicsDevice, 2, 2);
			Color faint = new Color(255, 255, 255, 20);
			corner.SetData(new[] { Color.White, faint, faint, faint });
			Texture2D solid = new Texture2D(game.GraphicsDevice, 2, 2);
			solid.SetData(Enumerable.Repeat(Color.White, 4).ToArray());
			Entity a = new Entity(Vector2.Zero) { Texture = corner };
			Entity b = new Entity(new Vector2(1, 1)) { Texture = solid };

			// At b = (1,1), only a's faint texel (1,1) overlaps b's texel (0,0), so there is no
			// hit. At (-1,-1), a's white texel (0,0) meets b's (1,1), which is a hit.
			Assert.False(Collision.Intersects(a, b));
			b.Pos = new Vector2(-1, -1);
			Assert.True(Collision.Intersects(a, b));
		}

		[Fact]
		public void EntitiesFarOffScreenAreRemoved_WhileThoseWaitingAboveTheTopAndTheShipStay()
		{
			EntityManager entityManager = new EntityManager();
			Vector2[] starts = { new Vector2(-65, 100), new Vector2(1024 + 65, 100), new Vector2(100, 768 + 65), new Vector2(100, -353), new Vector2(-64, 100), new Vector2(100, -352) };
			foreach (Vector2 start in starts)
				entityManager.AddEntity(Loaded(new Enemy(start), "Textures/enemy01"));

			entityManager.Update(Time(1000), Screen);
			// The first four start 65 past the left, right or bottom edge, or at Y -353, and are
			// removed. Those at X -64 and Y -352 stay.
			Assert.Equal(starts.Skip(4), Entities(entityManager).Select(e => e.Pos));

			Ship ship = Loaded(new Ship(new Vector2(1024 + 65, 100)), "Textures/ship");
			entityManager.AddEntity(ship);
			entityManager.Update(Time(1016), Screen);
			Assert.Contains(ship, Entities(entityManager));
			// No assertion follows, so this passes as long as firing from outside the screen does
			// not throw.
			ship.Fire(Time(1016), entityManager);
		}
		#endregion

		#region Escape
		[Fact]
		public void Escape_QuitsTheGame()
		{
			using Process pewPew = Process.Start(new ProcessStartInfo("dotnet", "PewPew.dll") { WorkingDirectory = AppContext.BaseDirectory });
			try
			{
				// Waits up to 60 s for a visible window named PewPew owned by the process. The
				// first output line is the window id. This needs an X session with timeout and
				// xdotool on the PATH.
				Process search = Process.Start(new ProcessStartInfo("timeout", $"60 xdotool search --sync --onlyvisible --pid {pewPew.Id} PewPew") { RedirectStandardOutput = true });
				string window = search.StandardOutput.ReadLine();
				// Focuses the window and holds Escape for half a second before releasing it.
				Process.Start("xdotool", $"windowfocus --sync {window} keydown Escape sleep 0.5 keyup Escape").WaitForExit();
				Assert.True(pewPew.WaitForExit(30000));
			}
			finally
			{
				// Kills the game if Escape did not close it, so a failed run leaves no process
				// behind.
				if (!pewPew.HasExited)
					pewPew.Kill();
			}
		}
		#endregion
	}
}
