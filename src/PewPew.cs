/*
 * Sets up and runs a MonoGame game with one keyboard-driven ship and 108 enemies, all registered
 * with a single EntityManager. The constructor fixes the window at 1024x768, builds the ship and
 * six groups of eighteen enemies at positions derived from the window width, and adds them all to
 * the manager. Initialize creates the static ContentManager, and the LoadContent that follows uses
 * it to give the background and every entity its texture. Each Update polls the keyboard to drive
 * the ship, then advances the scrolling background and every managed entity. Draw renders the
 * background and then the entities in one sprite batch.
 */
namespace PewPew
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class PewPew : Microsoft.Xna.Framework.Game
    {
        #region fields
        /// <summary>
        /// Refreshed from Keyboard.GetState at the start of each CheckKeyboardInput call. Only the
        /// current frame's state is kept, so every check asks whether a key is held now, not
        /// whether it was just pressed.
        /// </summary>
        KeyboardState currentKeyboardState;
        GraphicsDeviceManager graphics;
        /// <summary>
        /// Holds every entity in play: the ship and all 108 enemies are added in the constructor,
        /// and ship.Fire is handed this same manager. Update and Draw reach the entities only
        /// through it.
        /// </summary>
        EntityManager entityManager;
        SpriteBatch spriteBatch;
        /// <summary>
        /// Created in LoadContent, so it is null until then. Update and Draw rely on the framework
        /// having called LoadContent before the first frame.
        /// </summary>
        ScrollingBackground myBackground;
        /// <summary>
        /// Kept in its own field as well as in the manager, because keyboard input calls Move, Fire
        /// and SwitchShotType on it directly.
        /// </summary>
        Ship ship;
        /// <summary>
        /// Six groups of eighteen follow, prefixed e, a, b, c, d and f. In each group, fields 01 to
        /// 09 are Enemy1 and 10 to 18 are Enemy2, giving 54 of each type. The constructor places
        /// each group's Enemy1 column left of the window centre and its Enemy2 column at the
        /// mirrored offset on the right.
        /// </summary>
        Enemy1 e01;
        Enemy1 e02;
        Enemy1 e03;
        Enemy1 e04;
        Enemy1 e05;
        Enemy1 e06;
        Enemy1 e07;
        Enemy1 e08;
        Enemy1 e09;
        Enemy2 e10;
        Enemy2 e11;
        Enemy2 e12;
        Enemy2 e13;
        Enemy2 e14;
        Enemy2 e15;
        Enemy2 e16;
        Enemy2 e17;
        Enemy2 e18;
        /// <summary>
        /// The a group repeats the e layout one column further out, 64 pixels either side of centre
        /// instead of 32.
        /// </summary>
        Enemy1 a01;
        Enemy1 a02;
        Enemy1 a03;
        Enemy1 a04;
        Enemy1 a05;
        Enemy1 a06;
        Enemy1 a07;
        Enemy1 a08;
        Enemy1 a09;
        Enemy2 a10;
        Enemy2 a11;
        Enemy2 a12;
        Enemy2 a13;
        Enemy2 a14;
        Enemy2 a15;
        Enemy2 a16;
        Enemy2 a17;
        Enemy2 a18;
        /// <summary>
        /// The b group sits a third column out, 96 pixels either side of centre.
        /// </summary>
        Enemy1 b01;
        Enemy1 b02;
        Enemy1 b03;
        Enemy1 b04;
        Enemy1 b05;
        Enemy1 b06;
        Enemy1 b07;
        Enemy1 b08;
        Enemy1 b09;
        Enemy2 b10;
        Enemy2 b11;
        Enemy2 b12;
        Enemy2 b13;
        Enemy2 b14;
        Enemy2 b15;
        Enemy2 b16;
        Enemy2 b17;
        Enemy2 b18;
        /// <summary>
        /// The c group uses the 32-pixel columns again, but starts at positive y rather than above
        /// the top edge.
        /// </summary>
        Enemy1 c01;
        Enemy1 c02;
        Enemy1 c03;
        Enemy1 c04;
        Enemy1 c05;
        Enemy1 c06;
        Enemy1 c07;
        Enemy1 c08;
        Enemy1 c09;
        Enemy2 c10;
        Enemy2 c11;
        Enemy2 c12;
        Enemy2 c13;
        Enemy2 c14;
        Enemy2 c15;
        Enemy2 c16;
        Enemy2 c17;
        Enemy2 c18;
        /// <summary>
        /// The d group is the positive-y counterpart of the a group, at 64 pixels either side of
        /// centre.
        /// </summary>
        Enemy1 d01;
        Enemy1 d02;
        Enemy1 d03;
        Enemy1 d04;
        Enemy1 d05;
        Enemy1 d06;
        Enemy1 d07;
        Enemy1 d08;
        Enemy1 d09;
        Enemy2 d10;
        Enemy2 d11;
        Enemy2 d12;
        Enemy2 d13;
        Enemy2 d14;
        Enemy2 d15;
        Enemy2 d16;
        Enemy2 d17;
        Enemy2 d18;
        /// <summary>
        /// The f group is the positive-y counterpart of the b group, at 96 pixels either side of
        /// centre.
        /// </summary>
        Enemy1 f01;
        Enemy1 f02;
        Enemy1 f03;
        Enemy1 f04;
        Enemy1 f05;
        Enemy1 f06;
        Enemy1 f07;
        Enemy1 f08;
        Enemy1 f09;
        Enemy2 f10;
        Enemy2 f11;
        Enemy2 f12;
        Enemy2 f13;
        Enemy2 f14;
        Enemy2 f15;
        Enemy2 f16;
        Enemy2 f17;
        Enemy2 f18;
        /// <summary>
        /// Static, so code can reach it through the ContentManager property without holding the
        /// game instance. It is assigned in Initialize and disposed in UnloadContent, so it is null
        /// before the first and disposed after the second.
        /// </summary>
        static private ContentManager contentManager;
        #endregion

        /// <summary>
        /// Passed to Ship.Move by CheckKeyboardInput, one call per held arrow key. Because it is
        /// public and nested, code outside this class names it PewPew.Direction.
        /// </summary>
        public enum Direction { Left, Right, Up, Down}

        #region constructor
        /// <summary>
        /// Builds every game object before Initialize and LoadContent run, so the ship and enemies
        /// exist here without textures, and LoadContent attaches those later. Each object is
        /// created and then added to the entity manager. All positions are fixed from the window
        /// size at this moment.
        /// </summary>
        public PewPew()
        {
            // Created first so that it exists before any entity is added further down.
            entityManager = new EntityManager();
            graphics = new GraphicsDeviceManager(this);
            // Every start position below is computed from Window.ClientBounds, so the window is
            // set to 1024x768 first: the first ApplyChanges creates the device, the second resizes
            // the window. The positions do not move when the resolution changes later.
            graphics.ApplyChanges();
            graphics.PreferredBackBufferWidth = 1024;
            graphics.PreferredBackBufferHeight = 768;
            graphics.ApplyChanges();
            // Window.ClientBounds.Width / 2 is integer division done before the float conversion:
            // a 1024 width gives 512, and an odd width such as 1025 also gives 512. The ship
            // therefore starts horizontally centred and 64 pixels above the bottom edge, at (512,
            // 704) for a 768-pixel height.
            ship = new Ship(new Vector2(Window.ClientBounds.Width / 2, Window.ClientBounds.Height - 64));
            // The e group's Enemy1 column sits 32 pixels left of centre, x = 480 at a 1024 width.
            // It is stacked every 32 pixels upward from y = -32 to y = -288, so all nine start
            // above the visible area.
            e01 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, -32f));
            e02 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, -64f));
            e03 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, -96f));
            e04 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, -128f));
            e05 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, -160f));
            e06 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, -192f));
            e07 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, -224f));
            e08 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, -256f));
            e09 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, -288f));

            // The Enemy2 column mirrors it at 32 pixels right of centre, x = 544. Its y values are
            // the same nine, -32 to -288, but in a different order: e10 takes -288 and e11 to e18
            // take -32 to -256. Each row still pairs one Enemy1 with one Enemy2.
            e10 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, -288f));
            e11 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, -32f));
            e12 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, -64f));
            e13 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, -96f));
            e14 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, -128f));
            e15 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, -160f));
            e16 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, -192f));
            e17 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, -224f));
            e18 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, -256f));

            // This is the same pattern at 64 pixels from centre. At a 1024 width the Enemy1 column
            // is x = 448 and the Enemy2 column below is x = 576, with y again running from -32 to
            // -288.
            a01 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, -32f));
            a02 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, -64f));
            a03 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, -96f));
            a04 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, -128f));
            a05 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, -160f));
            a06 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, -192f));
            a07 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, -224f));
            a08 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, -256f));
            a09 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, -288f));

            // As with e10, a10 takes the deepest slot, y = -288, and a11 to a18 fill -32 to -256.
            a10 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, -288f));
            a11 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, -32f));
            a12 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, -64f));
            a13 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, -96f));
            a14 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, -128f));
            a15 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, -160f));
            a16 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, -192f));
            a17 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, -224f));
            a18 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, -256f));

            // This is the outermost column pair above the screen, 96 pixels from centre: x = 416
            // for Enemy1 and x = 608 for Enemy2 at a 1024 width.
            b01 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, -32f));
            b02 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, -64f));
            b03 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, -96f));
            b04 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, -128f));
            b05 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, -160f));
            b06 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, -192f));
            b07 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, -224f));
            b08 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, -256f));
            b09 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, -288f));

            // b10 again takes y = -288, so the Enemy2 column covers the same nine rows as b01 to
            // b09.
            b10 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, -288f));
            b11 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, -32f));
            b12 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, -64f));
            b13 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, -96f));
            b14 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, -128f));
            b15 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, -160f));
            b16 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, -192f));
            b17 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, -224f));
            b18 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, -256f));

            // From here the y values are positive, 32 to 288, so the c, d and f groups start
            // inside the visible area rather than above it. With a 768-pixel height the lowest
            // row, y = 288, is still well above the ship at y = 704.
            c01 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, 32f));
            c02 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, 64f));
            c03 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, 96f));
            c04 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, 128f));
            c05 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, 160f));
            c06 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, 192f));
            c07 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, 224f));
            c08 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, 256f));
            c09 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 32f, 288f));

            // c10 takes y = 288, the lowest of the nine rows, and c11 to c18 fill 32 to 256,
            // matching the order used in the e group.
            c10 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, 288f));
            c11 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, 32f));
            c12 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, 64f));
            c13 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, 96f));
            c14 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, 128f));
            c15 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, 160f));
            c16 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, 192f));
            c17 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, 224f));
            c18 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 32f, 256f));

            // The d group matches the c group but sits 64 pixels from centre, at x = 448 and x =
            // 576 for a 1024 width.
            d01 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, 32f));
            d02 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, 64f));
            d03 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, 96f));
            d04 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, 128f));
            d05 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, 160f));
            d06 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, 192f));
            d07 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, 224f));
            d08 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, 256f));
            d09 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 64f, 288f));

            d10 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, 288f));
            d11 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, 32f));
            d12 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, 64f));
            d13 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, 96f));
            d14 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, 128f));
            d15 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, 160f));
            d16 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, 192f));
            d17 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, 224f));
            d18 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 64f, 256f));

            // The f group matches the c group at 96 pixels from centre, the widest pair in the
            // visible area, at x = 416 and x = 608 for a 1024 width.
            f01 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, 32f));
            f02 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, 64f));
            f03 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, 96f));
            f04 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, 128f));
            f05 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, 160f));
            f06 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, 192f));
            f07 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, 224f));
            f08 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, 256f));
            f09 = new Enemy1(new Vector2(Window.ClientBounds.Width / 2 - 96f, 288f));

            f10 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, 288f));
            f11 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, 32f));
            f12 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, 64f));
            f13 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, 96f));
            f14 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, 128f));
            f15 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, 160f));
            f16 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, 192f));
            f17 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, 224f));
            f18 = new Enemy2(new Vector2(Window.ClientBounds.Width / 2 + 96f, 256f));
            

            #endregion

            #region Entity Management

          
            // Registration happens in the constructor, before LoadContent, so the manager holds
            // entities that have no texture yet. Its first Update and Draw come only after
            // LoadContent. Entities are added ship first, then each group from 01 to 18, 109 in
            // total.
            entityManager.AddEntity(ship);
            entityManager.AddEntity(e01);
            entityManager.AddEntity(e02);
            entityManager.AddEntity(e03);
            entityManager.AddEntity(e04);
            entityManager.AddEntity(e05);
            entityManager.AddEntity(e06);
            entityManager.AddEntity(e07);
            entityManager.AddEntity(e08);
            entityManager.AddEntity(e09);
            entityManager.AddEntity(e10);
            entityManager.AddEntity(e11);
            entityManager.AddEntity(e12);
            entityManager.AddEntity(e13);
            entityManager.AddEntity(e14);
            entityManager.AddEntity(e15);
            entityManager.AddEntity(e16);
            entityManager.AddEntity(e17);
            entityManager.AddEntity(e18);

            // The a group is added in field order, its Enemy1 entries before its Enemy2 entries.
            entityManager.AddEntity(a01);
            entityManager.AddEntity(a02);
            entityManager.AddEntity(a03);
            entityManager.AddEntity(a04);
            entityManager.AddEntity(a05);
            entityManager.AddEntity(a06);
            entityManager.AddEntity(a07);
            entityManager.AddEntity(a08);
            entityManager.AddEntity(a09);
            entityManager.AddEntity(a10);
            entityManager.AddEntity(a11);
            entityManager.AddEntity(a12);
            entityManager.AddEntity(a13);
            entityManager.AddEntity(a14);
            entityManager.AddEntity(a15);
            entityManager.AddEntity(a16);
            entityManager.AddEntity(a17);
            entityManager.AddEntity(a18);

            entityManager.AddEntity(b01);
            entityManager.AddEntity(b02);
            entityManager.AddEntity(b03);
            entityManager.AddEntity(b04);
            entityManager.AddEntity(b05);
            entityManager.AddEntity(b06);
            entityManager.AddEntity(b07);
            entityManager.AddEntity(b08);
            entityManager.AddEntity(b09);
            entityManager.AddEntity(b10);
            entityManager.AddEntity(b11);
            entityManager.AddEntity(b12);
            entityManager.AddEntity(b13);
            entityManager.AddEntity(b14);
            entityManager.AddEntity(b15);
            entityManager.AddEntity(b16);
            entityManager.AddEntity(b17);
            entityManager.AddEntity(b18);

            // The groups starting at positive y (c, d and f) are added after the three groups that
            // start above the screen.
            entityManager.AddEntity(c01);
            entityManager.AddEntity(c02);
            entityManager.AddEntity(c03);
            entityManager.AddEntity(c04);
            entityManager.AddEntity(c05);
            entityManager.AddEntity(c06);
            entityManager.AddEntity(c07);
            entityManager.AddEntity(c08);
            entityManager.AddEntity(c09);
            entityManager.AddEntity(c10);
            entityManager.AddEntity(c11);
            entityManager.AddEntity(c12);
            entityManager.AddEntity(c13);
            entityManager.AddEntity(c14);
            entityManager.AddEntity(c15);
            entityManager.AddEntity(c16);
            entityManager.AddEntity(c17);
            entityManager.AddEntity(c18);

            entityManager.AddEntity(d01);
            entityManager.AddEntity(d02);
            entityManager.AddEntity(d03);
            entityManager.AddEntity(d04);
            entityManager.AddEntity(d05);
            entityManager.AddEntity(d06);
            entityManager.AddEntity(d07);
            entityManager.AddEntity(d08);
            entityManager.AddEntity(d09);
            entityManager.AddEntity(d10);
            entityManager.AddEntity(d11);
            entityManager.AddEntity(d12);
            entityManager.AddEntity(d13);
            entityManager.AddEntity(d14);
            entityManager.AddEntity(d15);
            entityManager.AddEntity(d16);
            entityManager.AddEntity(d17);
            entityManager.AddEntity(d18);

            entityManager.AddEntity(f01);
            entityManager.AddEntity(f02);
            entityManager.AddEntity(f03);
            entityManager.AddEntity(f04);
            entityManager.AddEntity(f05);
            entityManager.AddEntity(f06);
            entityManager.AddEntity(f07);
            entityManager.AddEntity(f08);
            entityManager.AddEntity(f09);
            entityManager.AddEntity(f10);
            entityManager.AddEntity(f11);
            entityManager.AddEntity(f12);
            entityManager.AddEntity(f13);
            entityManager.AddEntity(f14);
            entityManager.AddEntity(f15);
            entityManager.AddEntity(f16);
            entityManager.AddEntity(f17);
            entityManager.AddEntity(f18);
        }
        #endregion

        #region MonoGame



        /// <summary>
        /// Gives read-only access to the shared static field and returns whatever it holds. Callers
        /// therefore get null before Initialize and a disposed manager after UnloadContent.
        /// </summary>
        static public ContentManager ContentManager
        {
            get
            {
                return contentManager;
            }
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // Shows the system cursor over the game window.
            IsMouseVisible = true;

            // Built from the game's service container, so it can find the graphics device service
            // that GraphicsDeviceManager registered in the constructor. It must be set before
            // base.Initialize, because that call runs LoadContent, which loads the background
            // texture through this manager.
            contentManager = new ContentManager(this.Services);
            // Asset names used later, such as Textures/ship and Textures/background9, are resolved
            // relative to this folder.
            contentManager.RootDirectory = "Content";

            // set resolution
            graphics.PreferredBackBufferWidth = 1024;
            graphics.PreferredBackBufferHeight = 768;
            // The constructor has already applied this size; applying it again keeps the 1024x768
            // back buffer for base.Initialize and LoadContent.
            graphics.ApplyChanges();

            // Initializes any components and then calls LoadContent, so everything above is in
            // place before any texture is loaded.
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // The background is created here rather than in the constructor, so myBackground is
            // valid only once LoadContent has run. Update and Draw use it every frame after that.
            myBackground = new ScrollingBackground();
            // Loads through the static ContentManager property rather than the Game's own Content
            // property. This texture therefore belongs to the manager that UnloadContent disposes.
            Texture2D backgroundImage = ContentManager.Load<Texture2D>("Textures/background9");

            // pass in the graphic device and backgroundimage into the Load method
            myBackground.Load(GraphicsDevice, backgroundImage);


            // Each entity gets only an asset name, relative to the Content root set in Initialize.
            // These calls work on the objects the constructor already created and registered, so
            // nothing new is added to the manager here.
            ship.LoadContent("Textures/ship");
            // Every enemy, Enemy1 and Enemy2 alike, is given the same asset, Textures/enemy01.
            // Giving one type a different look means changing the name in its nine calls per
            // group.
            e01.LoadContent("Textures/enemy01");
            e02.LoadContent("Textures/enemy01");
            e03.LoadContent("Textures/enemy01");
            e04.LoadContent("Textures/enemy01");
            e05.LoadContent("Textures/enemy01");
            e06.LoadContent("Textures/enemy01");
            e07.LoadContent("Textures/enemy01");
            e08.LoadContent("Textures/enemy01");
            e09.LoadContent("Textures/enemy01");
            // e10 is the first Enemy2 in this list, yet it loads the same enemy01 asset as the
            // Enemy1 entries above.
            e10.LoadContent("Textures/enemy01");
            e11.LoadContent("Textures/enemy01");
            e12.LoadContent("Textures/enemy01");
            e13.LoadContent("Textures/enemy01");
            e14.LoadContent("Textures/enemy01");
            e15.LoadContent("Textures/enemy01");
            e16.LoadContent("Textures/enemy01");
            e17.LoadContent("Textures/enemy01");
            e18.LoadContent("Textures/enemy01");
            a01.LoadContent("Textures/enemy01");
            a02.LoadContent("Textures/enemy01");
            a03.LoadContent("Textures/enemy01");
            a04.LoadContent("Textures/enemy01");
            a05.LoadContent("Textures/enemy01");
            a06.LoadContent("Textures/enemy01");
            a07.LoadContent("Textures/enemy01");
            a08.LoadContent("Textures/enemy01");
            a09.LoadContent("Textures/enemy01");
            a10.LoadContent("Textures/enemy01");
            a11.LoadContent("Textures/enemy01");
            a12.LoadContent("Textures/enemy01");
            a13.LoadContent("Textures/enemy01");
            a14.LoadContent("Textures/enemy01");
            a15.LoadContent("Textures/enemy01");
            a16.LoadContent("Textures/enemy01");
            a17.LoadContent("Textures/enemy01");
            a18.LoadContent("Textures/enemy01");
            b01.LoadContent("Textures/enemy01");
            b02.LoadContent("Textures/enemy01");
            b03.LoadContent("Textures/enemy01");
            b04.LoadContent("Textures/enemy01");
            b05.LoadContent("Textures/enemy01");
            b06.LoadContent("Textures/enemy01");
            b07.LoadContent("Textures/enemy01");
            b08.LoadContent("Textures/enemy01");
            b09.LoadContent("Textures/enemy01");
            b10.LoadContent("Textures/enemy01");
            b11.LoadContent("Textures/enemy01");
            b12.LoadContent("Textures/enemy01");
            b13.LoadContent("Textures/enemy01");
            b14.LoadContent("Textures/enemy01");
            b15.LoadContent("Textures/enemy01");
            b16.LoadContent("Textures/enemy01");
            b17.LoadContent("Textures/enemy01");
            b18.LoadContent("Textures/enemy01");
            c01.LoadContent("Textures/enemy01");
            c02.LoadContent("Textures/enemy01");
            c03.LoadContent("Textures/enemy01");
            c04.LoadContent("Textures/enemy01");
            c05.LoadContent("Textures/enemy01");
            c06.LoadContent("Textures/enemy01");
            c07.LoadContent("Textures/enemy01");
            c08.LoadContent("Textures/enemy01");
            c09.LoadContent("Textures/enemy01");
            c10.LoadContent("Textures/enemy01");
            c11.LoadContent("Textures/enemy01");
            c12.LoadContent("Textures/enemy01");
            c13.LoadContent("Textures/enemy01");
            c14.LoadContent("Textures/enemy01");
            c15.LoadContent("Textures/enemy01");
            c16.LoadContent("Textures/enemy01");
            c17.LoadContent("Textures/enemy01");
            c18.LoadContent("Textures/enemy01");
            d01.LoadContent("Textures/enemy01");
            d02.LoadContent("Textures/enemy01");
            d03.LoadContent("Textures/enemy01");
            d04.LoadContent("Textures/enemy01");
            d05.LoadContent("Textures/enemy01");
            d06.LoadContent("Textures/enemy01");
            d07.LoadContent("Textures/enemy01");
            d08.LoadContent("Textures/enemy01");
            d09.LoadContent("Textures/enemy01");
            d10.LoadContent("Textures/enemy01");
            d11.LoadContent("Textures/enemy01");
            d12.LoadContent("Textures/enemy01");
            d13.LoadContent("Textures/enemy01");
            d14.LoadContent("Textures/enemy01");
            d15.LoadContent("Textures/enemy01");
            d16.LoadContent("Textures/enemy01");
            d17.LoadContent("Textures/enemy01");
            d18.LoadContent("Textures/enemy01");
            f01.LoadContent("Textures/enemy01");
            f02.LoadContent("Textures/enemy01");
            f03.LoadContent("Textures/enemy01");
            f04.LoadContent("Textures/enemy01");
            f05.LoadContent("Textures/enemy01");
            f06.LoadContent("Textures/enemy01");
            f07.LoadContent("Textures/enemy01");
            f08.LoadContent("Textures/enemy01");
            f09.LoadContent("Textures/enemy01");
            f10.LoadContent("Textures/enemy01");
            f11.LoadContent("Textures/enemy01");
            f12.LoadContent("Textures/enemy01");
            f13.LoadContent("Textures/enemy01");
            f14.LoadContent("Textures/enemy01");
            f15.LoadContent("Textures/enemy01");
            f16.LoadContent("Textures/enemy01");
            f17.LoadContent("Textures/enemy01");
            f18.LoadContent("Textures/enemy01");
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
            // This unloads what the Game's own Content property loaded. The textures came through
            // the static manager, which is disposed too, unloading them.
            Content.Unload();
            // After this the static field still refers to the disposed manager. The ContentManager
            // property must not be used to load anything once unloading has begun.
            contentManager.Dispose();
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {

            #region inputmanager
            // Input is read before anything else updates, so Move, Fire and SwitchShotType run
            // before the background and entities are updated in the same frame.
            CheckKeyboardInput(gameTime);
            #endregion

            // Runs before the entity update, though the two work independently and neither
            // receives the other.
            myBackground.Update(gameTime);
            // Receives the current client bounds each frame, unlike the start positions, which
            // were computed once in the constructor.
            entityManager.Update(gameTime, Window.ClientBounds);

            // Called last, so any game components update after the game's own objects.
            base.Update(gameTime);
        }

        /// <summary>
        /// Polls the keyboard once per frame and acts on every key that is held. The checks are
        /// independent ifs, so Left and Up together call Move twice in one frame, and Left with
        /// Right calls it for both directions.
        /// </summary>
        private void CheckKeyboardInput(GameTime gameTime)
        {
            currentKeyboardState = Keyboard.GetState();

            // Exit only requests shutdown and there is no return after it. The remaining key
            // checks below still run in the frame where Escape is held.
            if (currentKeyboardState.IsKeyDown(Keys.Escape))
            {
                Exit();
            }

            // The four arrow checks are separate ifs, not else-ifs, so diagonal movement means two
            // Move calls per frame, each given the same gameTime.
            if (currentKeyboardState.IsKeyDown(Keys.Left))
            {
                ship.Move(Direction.Left, gameTime);
            }
            if (currentKeyboardState.IsKeyDown(Keys.Right))
            {
                ship.Move(Direction.Right, gameTime);
            }
            if (currentKeyboardState.IsKeyDown(Keys.Up))
            {
                ship.Move(Direction.Up, gameTime);
            }
            if (currentKeyboardState.IsKeyDown(Keys.Down))
            {
                ship.Move(Direction.Down, gameTime);
            }
            // Fire is called on every frame that Space stays down, since nothing compares against
            // the previous frame. It receives the same entity manager that updates and draws
            // everything.
            if (currentKeyboardState.IsKeyDown(Keys.Space))
            {
                ship.Fire(gameTime, entityManager);
            }
            // A held F calls SwitchShotType on every frame it stays down, not once per press; the
            // ship also receives gameTime with each call.
            if (currentKeyboardState.IsKeyDown(Keys.F))
            {
                ship.SwitchShotType(gameTime);
            }
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // Clears to dark grey first. Any area the background texture does not cover shows this
            // colour.
            graphics.GraphicsDevice.Clear(Color.DarkGray);

            // Deferred sorting keeps sprites in submission order, so the background drawn first
            // ends up behind every entity. Alpha blending lets transparent texture areas show what
            // lies beneath.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            // pass in the sprite batch to the background
            myBackground.Draw(spriteBatch);
            // Drawn inside the same Begin/End pair as the background and after it, which is what
            // puts the entities on top.
            entityManager.Draw(spriteBatch);
            spriteBatch.End();
            // Draws any game components after the sprite batch has ended, so they appear over the
            // background and entities.
            base.Draw(gameTime);
            // After all drawing, texture slot 0 of the device is cleared, so the last texture
            // bound there does not stay attached between frames.
            base.GraphicsDevice.Textures[0] = null;
        }
        #endregion
    }
}
