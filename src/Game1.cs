/*
 * Runs a two-player level in which two sprites move on their own, bounce off bricks and collect
 * pickups, with each player's score shown as a bar and a line of text. Each Update first moves a
 * player sprite through SpriteClass, then tests it against every brick and pickup in a fixed
 * else-if order, so each sprite reacts to at most one object per frame. Pickups change the shared
 * flag array t and the score fields, and Draw reads those same fields to choose textures and size
 * the bars. A sprite that touches the other while at least 50 points ahead gains 750 points. The
 * round ends once the combined total reaches 750, from pickups or from that gain; this stops both
 * sprites and shows the winner above everything else.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    /// <summary>
    /// Keeps every texture, sprite, score and flag as instance fields. The framework runs
    /// LoadContent (through base.Initialize) before the first Update and Draw, and until then the
    /// sprite and texture fields are null.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {    
        private GraphicsDeviceManager graphics;
        /// <summary>
        /// Main batch, used for the map, the pickups and both players; LoadContent also registers
        /// it as a service.
        /// </summary>
        private SpriteBatch spriteBatch;
        /// <summary>
        /// spriteBatch1, spriteBatch2 and spriteBatchf each hold one overlay layer: player 1's bar
        /// and text, player 2's bar and text, and the end screen.
        /// </summary>
        private SpriteBatch spriteBatch1;
        private SpriteBatch spriteBatch2;
        private SpriteBatch spriteBatchf;
        /// <summary>
        /// All three fonts come from the same asset, so text measured with one has the same size in
        /// the others.
        /// </summary>
        private SpriteFont Font1;
        private SpriteFont Font2;
        private SpriteFont Fontf;
        /// <summary>
        /// SG and SG2 are the normal images of player 1 and player 2; while a player's state is 1,
        /// Draw shows NG in their place.
        /// </summary>
        private Texture2D SG;
        private Texture2D SG2;
        private Texture2D B;
        private Texture2D B1x20;
        private Texture2D B1x2;
        private Texture2D B3x1;
        private Texture2D B1x6;
        private Texture2D B1x5;
        private Texture2D Bb;
        private Texture2D Bb3x2;
        private Texture2D Bb2x3;
        private Texture2D Bb1x4;
        /// <summary>
        /// golden is drawn for a pickup that is still in play and NG for one that has been taken.
        /// </summary>
        private Texture2D golden;
        private Texture2D NG;
        /// <summary>
        /// Both bar textures are read in two 44-pixel rows: rows from 45 down give the background
        /// and fill strip, rows from 0 give the frame drawn over it.
        /// </summary>
        private Texture2D pBar;
        private Texture2D FBar;
        /// <summary>
        /// Pickup flags indexed 1 to 19 to match G1 to G19: 1 means still in play and 0 means
        /// taken. The constructor sets entries 0 to 19 to 1. Update and Draw only read and write
        /// entries 1 to 19.
        /// </summary>
        private int[] t = new int[21];
        /// <summary>
        /// Each SoundEffect is played with Play(), so sounds that fire in the same frame overlap
        /// rather than queue.
        /// </summary>
        private SoundEffect coin;
        private SoundEffect change_position;
        private SoundEffect crash_wall;
        private SoundEffect state_change;
        private SoundEffect Win1;
        private SoundEffect Win2;
        /// <summary>
        /// Player 1's sprite, moved by Use(); touchSprite2 is player 2's, moved by Use2(). Both
        /// positions can be swapped by G16 to G18 or sent to (2000, 2000) when the other player
        /// catches them.
        /// </summary>
        private SpriteClass touchSprite;
        private SpriteClass touchSprite2;
        /// <summary>
        /// The brick sprites only serve as collision targets. Draw paints the same textures at its
        /// own copies of these positions, so a brick moved here without changing Draw would collide
        /// somewhere other than where it appears.
        /// </summary>
        private SpriteClass LBB1x20;
        private SpriteClass RBB1x20;
        private SpriteClass BB3x2_1;
        private SpriteClass BB3x2_2;
        private SpriteClass BB2x3;
        private SpriteClass BBb3x1;
        private SpriteClass BBb3x1_2;
        private SpriteClass BBb3x1_3;
        private SpriteClass BB1x4;
        private SpriteClass LDBB1x1;
        private SpriteClass LDBB1x1_1;
        private SpriteClass LDBBb1x2_1;
        private SpriteClass LDBBb1x2_2;
        private SpriteClass LDBBb1x6;
        private SpriteClass LDBBb1x5;
        private SpriteClass LDBBb1x1;
        private SpriteClass LDBBb3x1;
        private SpriteClass LDBBb2x1_1;
        private SpriteClass LDBBb2x1_2;
        private SpriteClass LDBBb2x1_3;
        private SpriteClass LDBBb2x1_4;
        private SpriteClass LUBB1x1_1;
        private SpriteClass LUBB1x1_2;
        private SpriteClass RDBB1x1_1;
        private SpriteClass RDBB1x1_2;
        private SpriteClass RDBB1x1_3;
        private SpriteClass RDBB1x1_4;
        private SpriteClass RDBBb1x5;
        private SpriteClass RDBBb1x6;
        private SpriteClass RUBB3x2;
        private SpriteClass RUBBb1x6;
        /// <summary>
        /// G1 to G15 give 50 points, G16 to G18 swap the two players' positions, and G19 sets the
        /// other player's state to 1. Draw does not read these objects' positions; it uses fixed
        /// coordinates and the flags in t.
        /// </summary>
        private SpriteClass G1;
        private SpriteClass G2;
        private SpriteClass G3;
        private SpriteClass G4;
        private SpriteClass G5;
        private SpriteClass G6;
        private SpriteClass G7;
        private SpriteClass G8;
        private SpriteClass G9;
        private SpriteClass G10;
        private SpriteClass G11;
        private SpriteClass G12;
        private SpriteClass G13;
        private SpriteClass G14;
        private SpriteClass G15;
        private SpriteClass G16;
        private SpriteClass G17;
        private SpriteClass G18;
        private SpriteClass G19;
        /// <summary>
        /// A value of 1 makes Draw show player 1 with the NG texture. Player 2 taking G19 sets it,
        /// and player 1 touching BB3x2_1, BB3x2_2 or BB2x3 sets it back to 0. SG2_state works the
        /// same way with the players swapped.
        /// </summary>
        private int SG1_state = 0;
        private int SG2_state = 0;
        /// <summary>
        /// play1_score and play2_score hold each player's points. point1 and point2 are copied from
        /// them after every change, and Draw and the end test read the copies.
        /// </summary>
        private int play1_score = 0;
        private int play2_score = 0;
        /// <summary>
        /// Sum of all points given to both players. The round ends at 750, which is exactly 15
        /// pickups at 50 each, or a single catch bonus.
        /// </summary>
        private int total = 0;
        private int point1 = 0;
        private int point2 = 0;
        /// <summary>
        /// Winner number used in the end text. It stays 0 until a catch or the end test sets it to
        /// 1 or 2.
        /// </summary>
        private int pf = 0;
        /// <summary>
        /// Sets only the back-buffer height to 600; the width stays at the framework default. The
        /// ContentManager looks for assets under the Content folder.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferHeight = 600;
            Content.RootDirectory = "Content";
            IsMouseVisible = true;
            // Marks pickups 1 to 19 as present before any content is loaded; index 0 is also set
            // but never read.
            for (int i = 0; i < 20; i++)
            {
                t[i] = 1;
            }
        }


        protected override void Initialize()
        {
            // In XNA the base Initialize calls LoadContent, so every texture and sprite below
            // exists before the first Update.
            base.Initialize();
        }


        /// <summary>
        /// Loads all assets, then builds one SpriteClass per player, brick and pickup. Each gets
        /// its texture, its start position and the viewport size as bounds.
        /// </summary>
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // Puts the main batch in the game's service container under the SpriteBatch type, so a
            // game component can get it from Services.
            Services.AddService(typeof(SpriteBatch), spriteBatch);

            //Load des ressources
            pBar = Content.Load<Texture2D>("Bar");
            // Bar and FBar give the players' score bars and the end-screen bar; both are cut into
            // the two source rows that Draw uses.
            FBar = Content.Load<Texture2D>("FBar");

            //Load des polices
            Font1 = this.Content.Load<SpriteFont>("Courier New");
            // Loading the same asset name again returns the asset the ContentManager already
            // cached.
            Font2 = this.Content.Load<SpriteFont>("Courier New");
            Fontf = this.Content.Load<SpriteFont>("Courier New");

            //Création des sprite pour la cleatlign des textes
            spriteBatch1 = new SpriteBatch(GraphicsDevice);
            // Each of these batches has its own Begin and End in Draw, which controls which layer
            // lands on top.
            spriteBatch2 = new SpriteBatch(GraphicsDevice);
            spriteBatchf = new SpriteBatch(GraphicsDevice);

            //Sours
            coin = Content.Load<SoundEffect>("coin");
            // These four sounds mark a pickup, a position swap, a state change and a bounce off a
            // brick.
            change_position = Content.Load<SoundEffect>("change_position");
            state_change = Content.Load<SoundEffect>("state_change");
            crash_wall = Content.Load<SoundEffect>("crash_wall");

            //Image
            Bb = Content.Load<Texture2D>("Brickbat");
            // The field names don't follow the asset names one to one: B is loaded from
            // "Brickbat2" and Bb from "Brickbat". Keep this in mind when changing a texture.
            B = Content.Load<Texture2D>("Brickbat2");
            B1x2 = Content.Load<Texture2D>("Brickbat1x2");
            B1x5 = Content.Load<Texture2D>("Brickbat1x5");
            B1x6 = Content.Load<Texture2D>("Brickbat1x6");
            B3x1 = Content.Load<Texture2D>("Brickbat3x1");
            B1x20 = Content.Load<Texture2D>("Brickbat1x20");
            Bb3x2 = Content.Load<Texture2D>("Brickbatb3x2");
            Bb2x3 =  Content.Load<Texture2D>("Brickbatb2x3");
            Bb1x4 = Content.Load<Texture2D>("Brickbatb1x4");
            // Player textures: SG for player 1 and SG2 for player 2.
            SG = Content.Load<Texture2D>("SquareGuy2");
            SG2 = Content.Load<Texture2D>("SquareGuy3");
            // golden marks a pickup still in play; NG marks a taken pickup and a player in state
            // 1.
            golden = Content.Load<Texture2D>("gold");
            NG = Content.Load<Texture2D>("nogold");

            //Position de départ
            touchSprite = new SpriteClass(SG, new Vector2(35, 70), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            touchSprite.SGvelocity = new Vector2(2, 2);
            // Player 2 starts at (730, 20), near the right wall, with the same velocity as player
            // 1.
            touchSprite2 = new SpriteClass(SG2, new Vector2(730, 20), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            touchSprite2.SGvelocity = new Vector2(2, 2);
            // Side walls at x 0 and x 770, both using the tall 1x20 texture. Unlike every other
            // brick, player 1 bounces off them without a sound.
            LBB1x20 = new SpriteClass(B1x20, new Vector2(0,  0), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RBB1x20 = new SpriteClass(B1x20, new Vector2(770, 0), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            // BB3x2_1, BB3x2_2 and BB2x3 are the blocks that also clear a player's state 1 in
            // Update; Draw tints them OrangeRed.
            BB3x2_1 = new SpriteClass(Bb3x2, new Vector2(220, 300), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            BB3x2_2 = new SpriteClass(Bb3x2, new Vector2(400, 300), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            BB2x3 = new SpriteClass(Bb2x3, new Vector2(280, 135), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            BBb3x1 = new SpriteClass(B3x1, new Vector2(470, 135), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            BBb3x1_2 = new SpriteClass(B3x1, new Vector2(500, 135), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            BBb3x1_3 = new SpriteClass(B3x1, new Vector2(530, 135), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            BB1x4 = new SpriteClass(Bb1x4, new Vector2(250, 35), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            // These coordinates must stay equal to the Pos values in Draw, because the drawn map
            // is built separately from these collision objects.
            LDBB1x1 = new SpriteClass(Bb, new Vector2(66, 500), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBB1x1_1 = new SpriteClass(Bb, new Vector2(66, 436), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb1x2_1 = new SpriteClass(B1x2, new Vector2(164, 430), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb1x2_2 = new SpriteClass(B1x2, new Vector2(164, 460), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb1x6 = new SpriteClass(B1x6, new Vector2(164, 535), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));            
            LDBBb1x5 = new SpriteClass(B1x5, new Vector2(30, 360), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb1x1 = new SpriteClass(B, new Vector2(140, 290), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb3x1 = new SpriteClass(B3x1, new Vector2(190, 150), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb2x1_1 = new SpriteClass(B1x2, new Vector2(30, 290), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb2x1_2 = new SpriteClass(B1x2, new Vector2(30, 150), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb2x1_3 = new SpriteClass(B1x2, new Vector2(130, 150), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb2x1_4 = new SpriteClass(B1x2, new Vector2(80, 220), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));

            LUBB1x1_1 = new SpriteClass(Bb, new Vector2(140, 50), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LUBB1x1_2 = new SpriteClass(Bb, new Vector2(30, 0), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RDBB1x1_1 = new SpriteClass(Bb, new Vector2(564, 500), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RDBB1x1_2 = new SpriteClass(Bb, new Vector2(564, 436), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RDBB1x1_3 = new SpriteClass(Bb, new Vector2(665, 500), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RDBB1x1_4 = new SpriteClass(Bb, new Vector2(665, 436), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RDBBb1x5 = new SpriteClass(B1x5, new Vector2(380, 535), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RDBBb1x6 = new SpriteClass(B1x6, new Vector2(594, 372), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RUBB3x2 = new SpriteClass(Bb3x2, new Vector2(600, 135), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RUBBb1x6 = new SpriteClass(B1x6, new Vector2(594, 63), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));

            // Pickup start positions; PosG1 to PosG19 in Draw repeat them exactly. A taken pickup
            // gets a new SGposition, but its drawn spot stays fixed.
            G1 = new SpriteClass(golden, new Vector2(132, 450), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G2 = new SpriteClass(golden, new Vector2(30, 325), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G3 = new SpriteClass(golden, new Vector2(30, 450), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G4 = new SpriteClass(golden, new Vector2(200, 20), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G5 = new SpriteClass(golden, new Vector2(140, 260), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G6 = new SpriteClass(golden, new Vector2(270, 270), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G7 = new SpriteClass(golden, new Vector2(500, 100), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G8 = new SpriteClass(golden, new Vector2(475, 228), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G9 = new SpriteClass(golden, new Vector2(650, 100), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G10 = new SpriteClass(golden, new Vector2(620, 335), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G11 = new SpriteClass(golden, new Vector2(735, 250), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G12 = new SpriteClass(golden, new Vector2(633, 435), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G13 = new SpriteClass(golden, new Vector2(270, 500), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G14 = new SpriteClass(golden, new Vector2(475, 500), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G15 = new SpriteClass(golden, new Vector2(360, 380), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G16 = new SpriteClass(golden, new Vector2(240, 180), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G17 = new SpriteClass(golden, new Vector2(550, 280), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G18 = new SpriteClass(golden, new Vector2(345, 540), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G19 = new SpriteClass(golden, new Vector2(360, 300), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));

        }


        /// <summary>
        /// Nothing to release here; the textures, fonts and sounds loaded through Content are
        /// managed by the ContentManager.
        /// </summary>
        protected override void UnloadContent()
        {
        }


        /// <summary>
        /// Runs one frame of play. It handles exit input, then moves player 1 and resolves player
        /// 1's collisions, then does the same for player 2. After that it clears states, checks for
        /// a catch and tests for the end of the round, in that order. Player 1 is always resolved
        /// first, so player 2's tests see any swap or pickup removal that player 1 caused in the
        /// same frame.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // Exits on the first controller's Back button or on Escape; both are polled every
            // frame.
            GamePadState currentstate = GamePad.GetState(PlayerIndex.One);
            if (currentstate.Buttons.Back == ButtonState.Pressed)
                this.Exit();

            KeyboardState key = Keyboard.GetState();
            if (key.IsKeyDown(Keys.Escape))
                this.Exit();

            //SquareGuy états 1
            touchSprite.Use();
            // A single else-if chain: only the first matching object in this order is handled each
            // frame. A sprite touching a brick and a pickup at once bounces and leaves the pickup
            // for a later frame. Bricks come before pickups, so bricks always win.
            if (touchSprite.Collides(LBB1x20))
            {
                // Negating the whole vector reverses both axes, so (2, 2) becomes (-2, -2) and the
                // sprite retraces its path instead of sliding along the brick.
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(RBB1x20))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(BB3x2_1))
            {
                // Every brick from here on also plays crash_wall for player 1; the two side walls
                // above do not.
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(BB3x2_2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(BB2x3))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(BBb3x1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(BBb3x1_2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(BBb3x1_3))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(BB1x4))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(LDBB1x1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(LDBB1x1_1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(LDBBb1x2_1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(LDBBb1x2_2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(LDBBb1x2_2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(LDBBb1x6))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(LDBBb1x5))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(LDBBb1x1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(LDBBb3x1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(LDBBb2x1_1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(LDBBb2x1_2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(LDBBb2x1_3))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(LDBBb2x1_4))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(LUBB1x1_1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(LUBB1x1_2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(RDBB1x1_1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(RDBB1x1_2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(RDBB1x1_3))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(RDBB1x1_4))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(RDBBb1x5))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(RDBBb1x6))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(RUBB3x2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(RUBBb1x6))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite.Collides(G1))
            {
                // Moving the pickup to (2000, 2000) puts it far outside the level's coordinates,
                // so the sprite stops overlapping it. Setting t[1] to 0 makes Draw show NG at the
                // pickup's fixed spot from the next frame on.
                G1.SGposition = new Vector2(2000, 2000);
                t[1] = 0;
                // Each ordinary pickup gives 50 points to the collector and to total. For example,
                // after player 1 takes three, play1_score, point1 and the share of total are all
                // 150.
                play1_score += 50;
                total += 50;
                // point1 has to be refreshed after every score change, because Draw and the end
                // test read point1 and not play1_score.
                point1 = play1_score;
                coin.Play();
            }
            else if (touchSprite.Collides(G2))
            {
                // G2 to G15 repeat the G1 handling with their own index in t, so a change to
                // pickup scoring has to be made in each block and again in player 2's chain.
                G2.SGposition = new Vector2(2000, 2000);
                t[2] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
                coin.Play();
            }
            else if (touchSprite.Collides(G3))
            {
                G3.SGposition = new Vector2(2000, 2000);
                t[3] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
                coin.Play();
            }
            else if (touchSprite.Collides(G4))
            {
                G4.SGposition = new Vector2(2000, 2000);
                t[4] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
                coin.Play();
            }
            else if (touchSprite.Collides(G5))
            {
                G5.SGposition = new Vector2(2000, 2000);
                t[5] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
                coin.Play();
            }
            else if (touchSprite.Collides(G6))
            {
                G6.SGposition = new Vector2(2000, 2000);
                t[6] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
                coin.Play();
            }
            else if (touchSprite.Collides(G7))
            {
                G7.SGposition = new Vector2(2000, 2000);
                t[7] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
                coin.Play();
            }
            else if (touchSprite.Collides(G8))
            {
                G8.SGposition = new Vector2(2000, 2000);
                t[8] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
                coin.Play();
            }
            else if (touchSprite.Collides(G9))
            {
                G9.SGposition = new Vector2(2000, 2000);
                t[9] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
                coin.Play();
            }
            else if (touchSprite.Collides(G10))
            {
                G10.SGposition = new Vector2(2000, 2000);
                t[10] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
                coin.Play();
            }
            else if (touchSprite.Collides(G11))
            {
                G11.SGposition = new Vector2(2000, 2000);
                t[11] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
                coin.Play();
            }
            else if (touchSprite.Collides(G12))
            {
                G12.SGposition = new Vector2(2000, 2000);
                t[12] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
                coin.Play();
            }
            else if (touchSprite.Collides(G13))
            {
                G13.SGposition = new Vector2(2000, 2000);
                t[13] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
                coin.Play();
            }
            else if (touchSprite.Collides(G14))
            {
                G14.SGposition = new Vector2(2000, 2000);
                t[14] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
                coin.Play();
            }
            else if (touchSprite.Collides(G15))
            {
                G15.SGposition = new Vector2(2000, 2000);
                t[15] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
                coin.Play();
            }
            else if (touchSprite.Collides(G16))
            {
                // G16 to G18 give no points: taking one removes it and swaps the two players'
                // positions.
                G16.SGposition = new Vector2(2000, 2000);
                t[16] = 0;
                // The temporary copy is needed because the first assignment overwrites
                // touchSprite's position. Example: with player 1 at (240, 180) and player 2 at
                // (600, 300), player 1 ends at (600, 300) and player 2 at (240, 180). Velocities
                // are not swapped.
                Vector2 Sgtemporarily = touchSprite.SGposition;
                touchSprite.SGposition = touchSprite2.SGposition;
                touchSprite2.SGposition = Sgtemporarily;
                change_position.Play();

            }
            else if (touchSprite.Collides(G17))
            {
                G17.SGposition = new Vector2(2000, 2000);
                t[17] = 0;
                Vector2 Sgtemporarily = touchSprite.SGposition;
                touchSprite.SGposition = touchSprite2.SGposition;
                touchSprite2.SGposition = Sgtemporarily;
                change_position.Play();
            }
            else if (touchSprite.Collides(G18))
            {
                G18.SGposition = new Vector2(2000, 2000);
                t[18] = 0;
                Vector2 Sgtemporarily = touchSprite.SGposition;
                touchSprite.SGposition = touchSprite2.SGposition;
                touchSprite2.SGposition = Sgtemporarily;
                change_position.Play();
            }
            else if (touchSprite.Collides(G19))
            {
                // Taking G19 changes the other player's state, not the collector's: player 1 sets
                // SG2_state here.
                G19.SGposition = new Vector2(2000, 2000);
                t[19] = 0;
                SG2_state = 1;
                state_change.Play();
            }

            //SquareGuy états 2
            touchSprite2.Use2();
            // Unlike player 1, player 2 plays crash_wall on the side walls as well.
            if (touchSprite2.Collides(LBB1x20))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(RBB1x20))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(BB3x2_1))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(BB3x2_2))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(BB2x3))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(BBb3x1))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(BBb3x1_2))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(BBb3x1_3))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(BB1x4))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(LDBB1x1))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(LDBB1x1_1))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(LDBBb1x2_1))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(LDBBb1x2_2))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(LDBBb1x2_2))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(LDBBb1x6))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(LDBBb1x5))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(LDBBb1x1))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(LDBBb3x1))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(LDBBb2x1_1))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(LDBBb2x1_2))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(LDBBb2x1_3))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(LDBBb2x1_4))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(LUBB1x1_1))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(LUBB1x1_2))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(RDBB1x1_1))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(RDBB1x1_2))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(RDBB1x1_3))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(RDBB1x1_4))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(RDBBb1x5))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(RDBBb1x6))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(RUBB3x2))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(RUBBb1x6))
            {
                touchSprite2.SGvelocity = -touchSprite2.SGvelocity;
                crash_wall.Play();
            }
            else if (touchSprite2.Collides(G1))
            {
                // The pickups are shared objects. Player 1's chain has already run this frame, so
                // a pickup player 1 took is at (2000, 2000) when player 2 is tested against it.
                G1.SGposition = new Vector2(2000, 2000);
                t[1] = 0;
                // Player 2's pickups add to play2_score and point2, but go into the same total as
                // player 1's, so the end test counts both players' pickups together.
                play2_score += 50;
                total += 50;
                point2 = play2_score;
                coin.Play();
            }
            else if (touchSprite2.Collides(G2))
            {
                G2.SGposition = new Vector2(2000, 2000);
                t[2] = 0;
                play2_score += 50;
                total += 50;
                point2 = play2_score;
                coin.Play();
            }
            else if (touchSprite2.Collides(G3))
            {
                G3.SGposition = new Vector2(2000, 2000);
                t[3] = 0;
                play2_score += 50;
                total += 50;
                point2 = play2_score;
                coin.Play();
            }
            else if (touchSprite2.Collides(G4))
            {
                G4.SGposition = new Vector2(2000, 2000);
                t[4] = 0;
                play2_score += 50;
                total += 50;
                point2 = play2_score;
                coin.Play();
            }
            else if (touchSprite2.Collides(G5))
            {
                G5.SGposition = new Vector2(2000, 2000);
                t[5] = 0;
                play2_score += 50;
                total += 50;
                point2 = play2_score;
                coin.Play();
            }
            else if (touchSprite2.Collides(G6))
            {
                G6.SGposition = new Vector2(2000, 2000);
                t[6] = 0;
                play2_score += 50;
                total += 50;
                point2 = play2_score;
                coin.Play();
            }
            else if (touchSprite2.Collides(G7))
            {
                G7.SGposition = new Vector2(2000, 2000);
                t[7] = 0;
                play2_score += 50;
                total += 50;
                point2 = play2_score;
                coin.Play();
            }
            else if (touchSprite2.Collides(G8))
            {
                G8.SGposition = new Vector2(2000, 2000);
                t[8] = 0;
                play2_score += 50;
                total += 50;
                point2 = play2_score;
                coin.Play();
            }
            else if (touchSprite2.Collides(G9))
            {
                G9.SGposition = new Vector2(2000, 2000);
                t[9] = 0;
                play2_score += 50;
                total += 50;
                point2 = play2_score;
                coin.Play();
            }
            else if (touchSprite2.Collides(G10))
            {
                G10.SGposition = new Vector2(2000, 2000);
                t[10] = 0;
                play2_score += 50;
                total += 50;
                point2 = play2_score;
                coin.Play();
            }
            else if (touchSprite2.Collides(G11))
            {
                G11.SGposition = new Vector2(2000, 2000);
                t[11] = 0;
                play2_score += 50;
                total += 50;
                point2 = play2_score;
                coin.Play();
            }
            else if (touchSprite2.Collides(G12))
            {
                G12.SGposition = new Vector2(2000, 2000);
                t[12] = 0;
                play2_score += 50;
                total += 50;
                point2 = play2_score;
                coin.Play();
            }
            else if (touchSprite2.Collides(G13))
            {
                G13.SGposition = new Vector2(2000, 2000);
                t[13] = 0;
                play2_score += 50;
                total += 50;
                point2 = play2_score;
                coin.Play();
            }
            else if (touchSprite2.Collides(G14))
            {
                G14.SGposition = new Vector2(2000, 2000);
                t[14] = 0;
                play2_score += 50;
                total += 50;
                point2 = play2_score;
                coin.Play();
            }
            else if (touchSprite2.Collides(G15))
            {
                G15.SGposition = new Vector2(2000, 2000);
                t[15] = 0;
                play2_score += 50;
                total += 50;
                point2 = play2_score;
                coin.Play();
            }
            else if (touchSprite2.Collides(G16))
            {
                G16.SGposition = new Vector2(2000, 2000);
                t[16] = 0;                
                // Same swap as in player 1's chain, seen from player 2's side; the result is
                // identical whichever player takes the pickup.
                Vector2 Sgtemporarily = touchSprite2.SGposition;
                touchSprite2.SGposition = touchSprite.SGposition;
                touchSprite.SGposition = Sgtemporarily;
                change_position.Play();
            }
            else if (touchSprite2.Collides(G17))
            {
                G17.SGposition = new Vector2(2000, 2000);
                t[17] = 0;
                Vector2 Sgtemporarily = touchSprite2.SGposition;
                touchSprite2.SGposition = touchSprite.SGposition;
                touchSprite.SGposition = Sgtemporarily;
                change_position.Play();
            }
            else if (touchSprite2.Collides(G18))
            {
                G18.SGposition = new Vector2(2000, 2000);
                t[18] = 0;
                Vector2 Sgtemporarily = touchSprite2.SGposition;
                touchSprite2.SGposition = touchSprite.SGposition;
                touchSprite.SGposition = Sgtemporarily;
                change_position.Play();
            }
            else if (touchSprite2.Collides(G19))
            {
                G19.SGposition = new Vector2(2000, 2000);
                t[19] = 0;
                // Player 2 taking G19 sets player 1's state; player 1 keeps state 1 until it
                // touches one of the three OrangeRed blocks.
                SG1_state = 1;
                state_change.Play();
            }

            // Runs after both chains, so it uses positions after this frame's moves and swaps.
            // Touching any of these three blocks also reversed the sprite in its chain, unless
            // something earlier in the chain matched first.
            if (SG1_state == 1)
            {
                if ((touchSprite.Collides(BB3x2_1)) || (touchSprite.Collides(BB3x2_2)) || (touchSprite.Collides(BB2x3)))
                {
                    SG1_state = 0;
                }
            }

            // The same reset for player 2. SG1_state and SG2_state only change which texture Draw
            // uses; nothing else in this class reads them.
            if (SG2_state == 1)
            {
                if ((touchSprite2.Collides(BB3x2_1)) || (touchSprite2.Collides(BB3x2_2)) || (touchSprite2.Collides(BB2x3)))
                {
                    SG2_state = 0;
                }
            }

            // Catch rule: a sprite that touches the other while at least 50 points ahead gains
            // 750, and the other sprite is moved out to (2000, 2000). Example: at 100 to 50, 100
            // >= 50 + 50 holds, so player 1 reaches 850 and pf becomes 1. At 100 to 100 neither
            // block fires.
            if ((play1_score >= play2_score + 50) && (touchSprite.Collides(touchSprite2)))
            {
                play1_score += 750;
                total += 750;
                point1 = play1_score;
                touchSprite2.SGposition = new Vector2(2000, 2000);
                pf = 1;

            }

            // At most one of the two catch blocks can fire in a frame, because each player can't
            // be 50 or more ahead of the other at once.
            if ((play2_score >= play1_score + 50) && (touchSprite.Collides(touchSprite2)))
            {
                play2_score += 750;
                total += 750;
                point2 = play2_score;
                touchSprite.SGposition = new Vector2(2000, 2000);
                pf = 2;
            }

            // Reached when all 15 scoring pickups are taken (15 × 50 = 750) or right after any
            // catch, since one catch adds 750. Example: 400 to 350 gives pf 1. With equal points
            // pf keeps its earlier value, which is 0 if no catch happened.
            if (total >= 750)
            {
                if (point1 > point2)
                    pf = 1;
                else if (point2 > point1)
                    pf = 2;

                // Zero velocity freezes both sprites. Update keeps running every frame after this,
                // but Use, Use2 and the negations leave a zero vector at zero.
                touchSprite.SGvelocity = new Vector2(0, 0);
                touchSprite2.SGvelocity = new Vector2(0, 0);
            }

            // Lets the base Game update any added components after this frame's game logic.
            base.Update(gameTime);
        }

        /// <summary>
        /// Draws the whole scene every frame from the score fields, the flags in t and the player
        /// positions. The positions of bricks and pickups are written out here rather than read
        /// from their SpriteClass objects.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            graphics.GraphicsDevice.Clear(Color.CornflowerBlue);

            //Pour les lignes
            string line1 = "P1:" + Convert.ToString(point1) + "point";
            string line2 = "P2:" + Convert.ToString(point2) + "point";
            // Only drawn once total reaches 750. If pf is still 0 at that point, the text reads
            // "P0 Win!!".
            string linef = "P" + pf + " Win!!";
            // Half of the measured size, passed as the origin, centres each string on its position
            // rather than placing its top-left corner there.
            Vector2 fontOrigin1 = Font1.MeasureString(line1) / 2;
            Vector2 fontOrigin2 = Font2.MeasureString(line2) / 2;
            Vector2 fontOriginf = Fontf.MeasureString(linef) / 2;

            //Position des lignes
            Vector2 first_score = new Vector2(270, 450);
            Vector2 second_score = new Vector2(450, 450);
            // Centre of the viewport, raised 20 pixels so the win text sits above the centred end
            // bar.
            Vector2 final = new Vector2((graphics.GraphicsDevice.Viewport.Width / 2), (graphics.GraphicsDevice.Viewport.Height / 2) - 20);

            // Each batch draws only when it is ended. They end in the order main, 1, 2, f, so the
            // final bar and win text are drawn on top of everything.
            spriteBatchf.Begin();
            if (total >= 750)
            {
                // The end bar is centred on the window's client size, while the win text uses the
                // viewport; the two give the same centre when the back buffer fills the window.
                int FBarX = Window.ClientBounds.Width / 2;
                int FBarY = Window.ClientBounds.Height / 2;

                // Gray background first. The 44-pixel source strip is drawn into a 22-pixel-high
                // rectangle, so it is squeezed to half height, and the rectangle's top is offset
                // by half the full texture height.
                spriteBatchf.Draw(FBar, new Rectangle(FBarX - FBar.Width / 2, FBarY - FBar.Height / 2, FBar.Width, 22), new Rectangle(0, 45, FBar.Width, 44), Color.Gray);
                // Fill width is FBar.Width × point1 / 1500, the player bars' scale, so 750 points
                // gives half the width. The d suffix forces floating-point division; with
                // integers, 750 / 1500 would give 0.
                spriteBatchf.Draw(FBar, new Rectangle(FBarX - FBar.Width / 2, FBarY - FBar.Height / 2, (int)(FBar.Width * (point1 / 1500d)), 22), new Rectangle(0, 45, FBar.Width, 44), Color.Green);
                // Frame drawn last so it sits over the fill.
                spriteBatchf.Draw(FBar, new Rectangle(FBarX - FBar.Width / 2, FBarY - FBar.Height / 2, FBar.Width, 22), new Rectangle(0, 0, FBar.Width, 44), Color.White);

                // Scaled 2× and centred on final by using fontOriginf as the origin.
                spriteBatchf.DrawString(Fontf, linef, final, Color.Red, 0, fontOriginf, 2f, SpriteEffects.None, 0.0f);

            }
            // Map, pickups and players go in this batch. With the default Begin, sprites are drawn
            // in call order, so later calls cover earlier ones.
            spriteBatch.Begin();
            //Map
            Vector2 PosBB1x20 = new Vector2(0,  0);
            spriteBatch.Draw(B1x20, PosBB1x20, Color.Red);
            Vector2 PosBB1x202 = new Vector2(770,  0);
            spriteBatch.Draw(B1x20, PosBB1x202, Color.Red);
            Vector2 PosBb3x2 = new Vector2(220,  300);
            spriteBatch.Draw(Bb3x2, PosBb3x2, Color.OrangeRed);
            Vector2 PosBb3x22 = new Vector2(400,  300);
            spriteBatch.Draw(Bb3x2, PosBb3x22, Color.OrangeRed);
            Vector2 PosBb2x3 = new Vector2(280,  135);
            spriteBatch.Draw(Bb2x3, PosBb2x3, Color.OrangeRed);
            Vector2 PosB3x1 = new Vector2(470,  135);
            spriteBatch.Draw(B3x1, PosB3x1, Color.Red);
            Vector2 PosB3x12 = new Vector2(500,  135);
            spriteBatch.Draw(B3x1, PosB3x12, Color.Red);
            Vector2 PosB3x13 = new Vector2(530,  135);
            spriteBatch.Draw(B3x1, PosB3x13, Color.Red);
            Vector2 PosBb1x4 = new Vector2(250,  35);
            spriteBatch.Draw(Bb1x4, PosBb1x4, Color.White);
            Vector2 PosBb = new Vector2(66,  500);
            spriteBatch.Draw(Bb, PosBb, Color.Green);
            Vector2 PosBb2 = new Vector2(66,  436);
            spriteBatch.Draw(Bb, PosBb2, Color.GreenYellow);
            Vector2 PosB1x22 = new Vector2(164,  430);
            spriteBatch.Draw(B1x2, PosB1x22, Color.Red);
            Vector2 PosB1x23 = new Vector2(164,  460);
            spriteBatch.Draw(B1x2, PosB1x23, Color.Red);
            Vector2 PosB1x62 = new Vector2(164,  535);
            spriteBatch.Draw(B1x6, PosB1x62, Color.Orange);
            Vector2 PosB1x52 = new Vector2(30,  360);
            spriteBatch.Draw(B1x5, PosB1x52, Color.Yellow);
            Vector2 PosB = new Vector2(140,  290);
            spriteBatch.Draw(B, PosB, Color.Orange);
            Vector2 PosB3x12a = new Vector2(190,  150);
            spriteBatch.Draw(B3x1, PosB3x12a, Color.Orange);
            Vector2 PosB12 = new Vector2(30,  290);
            spriteBatch.Draw(B1x2, PosB12, Color.Orange);
            Vector2 PosB12a = new Vector2(30,  150);
            spriteBatch.Draw(B1x2, PosB12a, Color.Orange);
            Vector2 PosB1x22a = new Vector2(130,  150);
            spriteBatch.Draw(B1x2, PosB1x22a, Color.Orange);
            Vector2 PosB1x22b = new Vector2(80,  220);
            spriteBatch.Draw(B1x2, PosB1x22b, Color.Orange);
            Vector2 PosBa = new Vector2(140,  50);
            spriteBatch.Draw(Bb, PosBa, Color.Orange);
            Vector2 PosBb0 = new Vector2(30,  0);
            spriteBatch.Draw(Bb, PosBb0, Color.Orange);
            Vector2 PosBb1 = new Vector2(564,  500);
            spriteBatch.Draw(Bb, PosBb1, Color.Green);
            Vector2 PosBb12 = new Vector2(564,  436);
            spriteBatch.Draw(Bb, PosBb12, Color.GreenYellow);
            Vector2 PosBb13 = new Vector2(665,  500);
            spriteBatch.Draw(Bb, PosBb13, Color.Green);
            Vector2 PosBb14 = new Vector2(665,  436);
            spriteBatch.Draw(Bb, PosBb14, Color.GreenYellow);
            Vector2 PosB1x53 = new Vector2(380,  535);
            spriteBatch.Draw(B1x5, PosB1x53, Color.Orange);
            Vector2 PosB1x63 = new Vector2(594,  372);
            spriteBatch.Draw(B1x6, PosB1x63, Color.Plum);
            Vector2 PosBb3x23 = new Vector2(600,  135);
            spriteBatch.Draw(Bb3x2, PosBb3x23, Color.CornflowerBlue);
            Vector2 PosB1x64 = new Vector2(594,  63);
            spriteBatch.Draw(B1x6, PosB1x64, Color.Plum);
            // Each pickup is drawn at a fixed spot equal to its start position. t chooses golden
            // or NG, so a taken pickup leaves an NG mark where it was rather than moving off
            // screen.
            Vector2 PosG1 = new Vector2(132,  450);
            if (t[1] != 0)
                spriteBatch.Draw(golden, PosG1, Color.White);
            else
            {
                spriteBatch.Draw(NG, PosG1, Color.White);
            }
            Vector2 PosG2 = new Vector2(30,  325);
            if (t[2] != 0)
                spriteBatch.Draw(golden, PosG2, Color.White);
            else
            {
                spriteBatch.Draw(NG, PosG2, Color.White);
            }
            Vector2 PosG3 = new Vector2(30,  450);
            if (t[3] != 0)
                spriteBatch.Draw(golden, PosG3, Color.White);
            else
            {
                spriteBatch.Draw(NG, PosG3, Color.White);
            }
            Vector2 PosG4 = new Vector2(200,  20);
            if (t[4] != 0)
                spriteBatch.Draw(golden, PosG4, Color.White);
            else
            {
                spriteBatch.Draw(NG, PosG4, Color.White);
            }
            Vector2 PosG5 = new Vector2(140,  260);
            if (t[5] != 0)
                spriteBatch.Draw(golden, PosG5, Color.White);
            else
            {
                spriteBatch.Draw(NG, PosG5, Color.White);
            }
            Vector2 PosG6 = new Vector2(270,  270);
            if (t[6] != 0)
                spriteBatch.Draw(golden, PosG6, Color.White);
            else
            {
                spriteBatch.Draw(NG, PosG6, Color.White);
            }
            Vector2 PosG7 = new Vector2(500,  100);
            if (t[7] != 0)
                spriteBatch.Draw(golden, PosG7, Color.White);
            else
            {
                spriteBatch.Draw(NG, PosG7, Color.White);
            }
            Vector2 PosG8 = new Vector2(475,  228);
            if (t[8] != 0)
                spriteBatch.Draw(golden, PosG8, Color.White);
            else
            {
                spriteBatch.Draw(NG, PosG8, Color.White);
            }
            Vector2 PosG9 = new Vector2(650,  100);
            if (t[9] != 0)
                spriteBatch.Draw(golden, PosG9, Color.White);
            else
            {
                spriteBatch.Draw(NG, PosG9, Color.White);
            }
            Vector2 PosG10 = new Vector2(620,  335);
            if (t[10] != 0)
                spriteBatch.Draw(golden, PosG10, Color.White);
            else
            {
                spriteBatch.Draw(NG, PosG10, Color.White);
            }
            Vector2 PosG11 = new Vector2(735,  250);
            if (t[11] != 0)
                spriteBatch.Draw(golden, PosG11, Color.White);
            else
            {
                spriteBatch.Draw(NG, PosG11, Color.White);
            }
            Vector2 PosG12 = new Vector2(633,  435);
            if (t[12] != 0)
                spriteBatch.Draw(golden, PosG12, Color.White);
            else
            {
                spriteBatch.Draw(NG, PosG12, Color.White);
            }
            Vector2 PosG13 = new Vector2(270,  500);
            if (t[13] != 0)
                spriteBatch.Draw(golden, PosG13, Color.White);
            else
            {
                spriteBatch.Draw(NG, PosG13, Color.White);
            }
            Vector2 PosG14 = new Vector2(475,  500);
            if (t[14] != 0)
                spriteBatch.Draw(golden, PosG14, Color.White);
            else
            {
                spriteBatch.Draw(NG, PosG14, Color.White);
            }
            Vector2 PosG15 = new Vector2(360,  380);
            if (t[15] != 0)
                spriteBatch.Draw(golden, PosG15, Color.White);
            else
            {
                spriteBatch.Draw(NG, PosG15, Color.White);
            }
            Vector2 PosG16 = new Vector2(240,  180);
            // G16 to G18, the position-swap pickups, are tinted red, and G19 below is tinted
            // PaleVioletRed, so they look different from the white scoring pickups.
            if (t[16] != 0)
                spriteBatch.Draw(golden, PosG16, Color.Red);
            else
            {
                spriteBatch.Draw(NG, PosG16, Color.White);
            }
            Vector2 PosG17 = new Vector2(550,  280);
            if (t[17] != 0)
                spriteBatch.Draw(golden, PosG17, Color.Red);
            else
            {
                spriteBatch.Draw(NG, PosG17, Color.White);
            }
            Vector2 PosG18 = new Vector2(345,  540);
            if (t[18] != 0)
                spriteBatch.Draw(golden, PosG18, Color.Red);
            else
            {
                spriteBatch.Draw(NG, PosG18, Color.White);
            }
            Vector2 PosG19 = new Vector2(360,  300);
            if (t[19] != 0)
                spriteBatch.Draw(golden, PosG19, Color.PaleVioletRed);
            else
            {
                spriteBatch.Draw(NG, PosG19, Color.White);
            }
            // Players are drawn after the pickups and so appear above them. Player 1 uses NG while
            // SG1_state is 1.
            if (SG1_state == 1)
                spriteBatch.Draw(NG, touchSprite.SGposition, Color.White);
            else
                spriteBatch.Draw(SG, touchSprite.SGposition, Color.White);

            if (SG2_state == 1)
                spriteBatch.Draw(NG, touchSprite2.SGposition, Color.White);
            else
                spriteBatch.Draw(SG2, touchSprite2.SGposition, Color.White);


            // Player 1's bar is centred on (270, 500). Like the end bar, it draws background, fill
            // and frame in that order.
            spriteBatch1.Begin();
            spriteBatch1.Draw(pBar, new Rectangle(270 - pBar.Width / 2, 500 - pBar.Height / 2, pBar.Width, 22), new Rectangle(0, 45, pBar.Width, 44), Color.AliceBlue);
            // Fill width is pBar.Width × point1 / 1500. Example: with a 200-pixel-wide texture and
            // 300 points, 300 / 1500d is 0.2, so 40 pixels are filled. Without the d, integer
            // division would give 0 for any score under 1500.
            spriteBatch1.Draw(pBar, new Rectangle(270 - pBar.Width / 2, 500 - pBar.Height / 2, (int)(pBar.Width * (point1 / 1500d)), 22), new Rectangle(0, 45, pBar.Width, 44), Color.Green);
            spriteBatch1.Draw(pBar, new Rectangle(270 - pBar.Width / 2, 500 - pBar.Height / 2, pBar.Width, 22), new Rectangle(0, 0, pBar.Width, 44), Color.White);

            //StrigDraw
            spriteBatch1.DrawString(Font1, line1, first_score, Color.White, 0, fontOrigin1, 1f, SpriteEffects.None, 0.5f);

            // Player 2's bar is centred on (500, 300), apart from player 2's text at (450, 450).
            spriteBatch2.Begin();

            //Draw P2
            spriteBatch2.Draw(pBar, new Rectangle(500 - pBar.Width / 2, 300 - pBar.Height / 2, pBar.Width, 22), new Rectangle(0, 45, pBar.Width, 44), Color.Gray);
            // Same scaling as player 1's bar, using point2.
            spriteBatch2.Draw(pBar, new Rectangle(500 - pBar.Width / 2, 300 - pBar.Height / 2, (int)(pBar.Width * (point2 / 1500d)), 22), new Rectangle(0, 45, pBar.Width, 44), Color.Green);
            spriteBatch2.Draw(pBar, new Rectangle(500 - pBar.Width / 2, 300 - pBar.Height / 2, pBar.Width, 22), new Rectangle(0, 0, pBar.Width, 44), Color.White);
            //StrigDraw
            spriteBatch2.DrawString(Font2, line2, second_score, Color.White, 0, fontOrigin2, 1f, SpriteEffects.None, 0.5f);
            spriteBatch.End();
            spriteBatch1.End();
            spriteBatch2.End();
            spriteBatchf.End();

            // Lets the base Game draw any added components after all four batches have been
            // flushed.
            base.Draw(gameTime);
        }
    }
}
